/*
 * Defines protobuf messages for champion data and a chip request: a list of chips, a season record
 * holding three lists (chips, zone champions, country champions), per-zone and per-country entries
 * that each wrap one ChampionInfo, the ChampionInfo itself, and a two-integer SetChipRequest.
 * Every type follows one contract: the static Parser creates an empty instance and fills it
 * through MergeFrom(CodedInputStream), WriteTo emits fields in field-number order, CalculateSize
 * returns the byte count WriteTo produces, and MergeFrom(other) overlays another instance. Scalars
 * at their default (0, empty string, LUnknown, null message) are never written, hashed or copied
 * by a merge, so an unset field and a default field look the same. Descriptors are looked up by
 * position in AllianceReflection.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace selrizo {

/// <summary>
/// Wraps a single repeated list of Chip messages as field 1 and has no scalar fields, so an empty
/// list serializes to zero bytes.
/// </summary>
public sealed class Chips : pb::IMessage<Chips> {
  /// <summary>
  /// Shared parser whose factory gives each parse a fresh empty Chips, which
  /// MergeFrom(CodedInputStream) then fills.
  /// </summary>
  private static readonly pb::MessageParser<Chips> _parser = new pb::MessageParser<Chips>(() => new Chips());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<Chips> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public Chips() {
  }

  /// <summary>
  /// Used by Clone. chips_ is readonly but may still be assigned in a constructor, so it is
  /// replaced with RepeatedField.Clone of the source list and the two instances do not share one
  /// list.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public Chips(Chips other) : this() {
    chips_ = other.chips_.Clone();
  }

  [System.Diagnostics.DebuggerNonUserCode]
  public Chips Clone() { return new Chips(this); }

  /// <summary>Field number for the "chips" field.</summary>
  public const int Chips_FieldNumber = 1;
  /// <summary>
  /// Codec for field 1 as length-delimited. Tag 10 is (1 &lt;&lt; 3) | 2, meaning field number 1
  /// with wire type 2, and Chip.Parser reads each element.
  /// </summary>
  private static readonly pb::FieldCodec<global::selrizo.Chip> _repeated_chips_codec
      = pb::FieldCodec.ForMessage(10, global::selrizo.Chip.Parser);
  /// <summary>
  /// Readonly, so callers can mutate the list through the property but can never swap it out or set
  /// it to null.
  /// </summary>
  private readonly pbc::RepeatedField<global::selrizo.Chip> chips_ = new pbc::RepeatedField<global::selrizo.Chip>();
  /// <summary>
  /// Named with a trailing underscore because C# does not allow a member to share its enclosing
  /// type's name.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::selrizo.Chip> Chips_ {
    get { return chips_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as Chips);
  }

  /// <summary>
  /// Null is never equal and the same reference short-circuits to true. Otherwise the result rests
  /// on RepeatedField.Equals, which compares count and elements in order.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(Chips other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if(!chips_.Equals(other.chips_)) return false;
    return true;
  }

  /// <summary>
  /// Starts at 1 and XORs in the list hash, so equal lists give equal hashes, consistent with
  /// Equals.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    hash ^= chips_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Writes each Chip as its own tag-10 record with a length prefix; an empty list writes
    // nothing.
    chips_.WriteTo(output, _repeated_chips_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    // Must agree with WriteTo, because an enclosing message uses this size as the length prefix
    // when nesting this one.
    size += chips_.CalculateSize(_repeated_chips_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(Chips other) {
    if (other == null) {
      return;
    }
    // Appends the other list's elements after the existing ones instead of replacing them; a null
    // other is ignored.
    chips_.Add(other.chips_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, or at the end of the current length-limited
    // message, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognised tags are skipped and not stored, so writing the message back drops them.
          input.SkipLastField();
          break;
        case 10: {
          // Tag 10 may repeat. Each occurrence appends one Chip, so entries accumulate in arrival
          // order.
          chips_.AddEntriesFrom(input, _repeated_chips_codec);
          break;
        }
      }
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
    // Picks this type's descriptor by index from AllianceReflection's message list, so the index
    // must match this message's position in that list.
    get { return global::selrizo.AllianceReflection.Descriptor.MessageTypes[16]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  Google.Protobuf.Reflection.MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }
}

/// <summary>
/// Groups three independent lists: chips (field 1), zone champions (field 2) and country champions
/// (field 3). They are compared, hashed, written and merged one list at a time.
/// </summary>
public sealed class SeasonChampions : pb::IMessage<SeasonChampions> {
  private static readonly pb::MessageParser<SeasonChampions> _parser = new pb::MessageParser<SeasonChampions>(() => new SeasonChampions());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<SeasonChampions> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public SeasonChampions() {
  }

  /// <summary>
  /// Clones all three lists so the copy and the source can be edited separately.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public SeasonChampions(SeasonChampions other) : this() {
    chips_ = other.chips_.Clone();
    zoneChampions_ = other.zoneChampions_.Clone();
    countryChampions_ = other.countryChampions_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public SeasonChampions Clone() { return new SeasonChampions(this); }

  /// <summary>Field number for the "chips" field.</summary>
  public const int ChipsFieldNumber = 1;
  private static readonly pb::FieldCodec<global::selrizo.Chip> _repeated_chips_codec
      = pb::FieldCodec.ForMessage(10, global::selrizo.Chip.Parser);
  private readonly pbc::RepeatedField<global::selrizo.Chip> chips_ = new pbc::RepeatedField<global::selrizo.Chip>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::selrizo.Chip> Chips {
    get { return chips_; }
  }

  /// <summary>Field number for the "zone_champions" field.</summary>
  public const int ZoneChampionsFieldNumber = 2;
  /// <summary>
  /// Tag 18 is (2 &lt;&lt; 3) | 2, meaning field 2, length-delimited.
  /// </summary>
  private static readonly pb::FieldCodec<global::selrizo.ZoneChampion> _repeated_zoneChampions_codec
      = pb::FieldCodec.ForMessage(18, global::selrizo.ZoneChampion.Parser);
  private readonly pbc::RepeatedField<global::selrizo.ZoneChampion> zoneChampions_ = new pbc::RepeatedField<global::selrizo.ZoneChampion>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::selrizo.ZoneChampion> ZoneChampions {
    get { return zoneChampions_; }
  }

  /// <summary>Field number for the "country_champions" field.</summary>
  public const int CountryChampionsFieldNumber = 3;
  /// <summary>
  /// Tag 26 is (3 &lt;&lt; 3) | 2, meaning field 3, length-delimited.
  /// </summary>
  private static readonly pb::FieldCodec<global::selrizo.CountryChampion> _repeated_countryChampions_codec
      = pb::FieldCodec.ForMessage(26, global::selrizo.CountryChampion.Parser);
  private readonly pbc::RepeatedField<global::selrizo.CountryChampion> countryChampions_ = new pbc::RepeatedField<global::selrizo.CountryChampion>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::selrizo.CountryChampion> CountryChampions {
    get { return countryChampions_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as SeasonChampions);
  }

  /// <summary>
  /// Lists are compared in field order and the first mismatch returns false. Order inside each list
  /// matters, so the same entries in a different order are unequal.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(SeasonChampions other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if(!chips_.Equals(other.chips_)) return false;
    if(!zoneChampions_.Equals(other.zoneChampions_)) return false;
    if(!countryChampions_.Equals(other.countryChampions_)) return false;
    return true;
  }

  /// <summary>
  /// XORs the three list hashes onto a seed of 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    hash ^= chips_.GetHashCode();
    hash ^= zoneChampions_.GetHashCode();
    hash ^= countryChampions_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    chips_.WriteTo(output, _repeated_chips_codec);
    zoneChampions_.WriteTo(output, _repeated_zoneChampions_codec);
    countryChampions_.WriteTo(output, _repeated_countryChampions_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    size += chips_.CalculateSize(_repeated_chips_codec);
    size += zoneChampions_.CalculateSize(_repeated_zoneChampions_codec);
    size += countryChampions_.CalculateSize(_repeated_countryChampions_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(SeasonChampions other) {
    if (other == null) {
      return;
    }
    chips_.Add(other.chips_);
    zoneChampions_.Add(other.zoneChampions_);
    countryChampions_.Add(other.countryChampions_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          chips_.AddEntriesFrom(input, _repeated_chips_codec);
          break;
        }
        // Each tag-18 record parses into a new ZoneChampion that is appended to zoneChampions_.
        case 18: {
          zoneChampions_.AddEntriesFrom(input, _repeated_zoneChampions_codec);
          break;
        }
        case 26: {
          countryChampions_.AddEntriesFrom(input, _repeated_countryChampions_codec);
          break;
        }
      }
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
    get { return global::selrizo.AllianceReflection.Descriptor.MessageTypes[17]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  Google.Protobuf.Reflection.MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }
}

/// <summary>
/// Pairs a zone string (field 1) with an optional ChampionInfo (field 2). A null Champion means the
/// field is absent, and WriteTo, CalculateSize and GetHashCode skip it.
/// </summary>
public sealed class ZoneChampion : pb::IMessage<ZoneChampion> {
  private static readonly pb::MessageParser<ZoneChampion> _parser = new pb::MessageParser<ZoneChampion>(() => new ZoneChampion());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ZoneChampion> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ZoneChampion() {
  }

  /// <summary>
  /// Copies the string reference, which is safe because strings are immutable, and deep-copies
  /// Champion through ChampionInfo.Clone so the copy owns its own champion. A null champion stays
  /// null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ZoneChampion(ZoneChampion other) : this() {
    zone_ = other.zone_;
    Champion = other.champion_ != null ? other.Champion.Clone() : null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ZoneChampion Clone() { return new ZoneChampion(this); }

  /// <summary>Field number for the "zone" field.</summary>
  public const int ZoneFieldNumber = 1;
  /// <summary>
  /// Starts as empty rather than null, so the Length checks in the other methods never see null.
  /// </summary>
  private string zone_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Zone {
    get { return zone_; }
    set {
      // CheckNotNull throws ArgumentNullException on null, so Zone can be cleared only by
      // assigning an empty string.
      zone_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "champion" field.</summary>
  public const int ChampionFieldNumber = 2;
  private global::selrizo.ChampionInfo champion_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::selrizo.ChampionInfo Champion {
    get { return champion_; }
    set {
      // There is no null check here because null is how the field is cleared.
      champion_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ZoneChampion);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ZoneChampion other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Zone uses ordinal string equality. Champion uses object.Equals, which treats two nulls as
    // equal and otherwise calls ChampionInfo.Equals.
    if (Zone != other.Zone) return false;
    if (!object.Equals(Champion, other.Champion)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // An empty zone or an absent champion adds nothing, which keeps the hash consistent with
    // Equals for default values.
    if (Zone.Length != 0) hash ^= Zone.GetHashCode();
    if (champion_ != null) hash ^= Champion.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Example: Zone "EU" writes tag byte 10, length byte 2, then the two UTF-8 bytes, 4 bytes in
    // all. An empty zone writes nothing.
    if (Zone.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Zone);
    }
    if (champion_ != null) {
      output.WriteRawTag(18);
      // WriteMessage writes Champion's CalculateSize as a length prefix before the body.
      output.WriteMessage(Champion);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Zone.Length != 0) {
      // The leading 1 is the tag byte; every tag here is below 128, so each fits in one varint
      // byte. ComputeStringSize already includes the length prefix.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Zone);
    }
    if (champion_ != null) {
      // ComputeMessageSize counts the nested ChampionInfo body plus its length prefix.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Champion);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ZoneChampion other) {
    if (other == null) {
      return;
    }
    // An empty source zone leaves the current zone untouched, so a merge can never clear it.
    if (other.Zone.Length != 0) {
      Zone = other.Zone;
    }
    if (other.champion_ != null) {
      // Creates an empty target first, so the source's fields are merged into it rather than the
      // source's ChampionInfo instance being shared.
      if (champion_ == null) {
        champion_ = new global::selrizo.ChampionInfo();
      }
      Champion.MergeFrom(other.Champion);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          // A later tag-10 record overwrites an earlier one, so the last zone in the input wins.
          Zone = input.ReadString();
          break;
        }
        case 18: {
          // ReadMessage merges into the existing champion_, so repeated tag-18 records combine
          // field by field instead of replacing each other.
          if (champion_ == null) {
            champion_ = new global::selrizo.ChampionInfo();
          }
          input.ReadMessage(champion_);
          break;
        }
      }
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
    get { return global::selrizo.AllianceReflection.Descriptor.MessageTypes[18]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  Google.Protobuf.Reflection.MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }
}

/// <summary>
/// Works like ZoneChampion but is keyed by an int32 CountryId (field 1, varint, tag 8) instead of a
/// string, with zero acting as unset.
/// </summary>
public sealed class CountryChampion : pb::IMessage<CountryChampion> {
  private static readonly pb::MessageParser<CountryChampion> _parser = new pb::MessageParser<CountryChampion>(() => new CountryChampion());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<CountryChampion> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CountryChampion() {
  }

  /// <summary>
  /// Copies the id by value and deep-clones Champion, so a null champion stays null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CountryChampion(CountryChampion other) : this() {
    countryId_ = other.countryId_;
    Champion = other.champion_ != null ? other.Champion.Clone() : null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CountryChampion Clone() { return new CountryChampion(this); }

  /// <summary>Field number for the "country_id" field.</summary>
  public const int CountryIdFieldNumber = 1;
  private int countryId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CountryId {
    get { return countryId_; }
    set {
      countryId_ = value;
    }
  }

  /// <summary>Field number for the "champion" field.</summary>
  public const int ChampionFieldNumber = 2;
  private global::selrizo.ChampionInfo champion_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::selrizo.ChampionInfo Champion {
    get { return champion_; }
    set {
      champion_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as CountryChampion);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(CountryChampion other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (CountryId != other.CountryId) return false;
    if (!object.Equals(Champion, other.Champion)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // A zero id contributes nothing, matching the fact that a zero id is never written.
    if (CountryId != 0) hash ^= CountryId.GetHashCode();
    if (champion_ != null) hash ^= Champion.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (CountryId != 0) {
      // Tag 8 is (1 << 3) | 0, meaning field 1 as a varint.
      output.WriteRawTag(8);
      output.WriteInt32(CountryId);
    }
    if (champion_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(Champion);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (CountryId != 0) {
      // Example: CountryId 300 needs a 2-byte varint, so 3 bytes with the tag. A negative id is
      // sign-extended to 64 bits and takes 10 varint bytes, 11 in all.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CountryId);
    }
    if (champion_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Champion);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(CountryChampion other) {
    if (other == null) {
      return;
    }
    // A zero id in the source cannot be told apart from unset, so it never overwrites a nonzero id
    // here.
    if (other.CountryId != 0) {
      CountryId = other.CountryId;
    }
    if (other.champion_ != null) {
      if (champion_ == null) {
        champion_ = new global::selrizo.ChampionInfo();
      }
      Champion.MergeFrom(other.Champion);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          // A repeated tag 8 overwrites the earlier value, so the last id wins.
          CountryId = input.ReadInt32();
          break;
        }
        case 18: {
          // Repeated tag-18 records merge into one champion rather than replacing it.
          if (champion_ == null) {
            champion_ = new global::selrizo.ChampionInfo();
          }
          input.ReadMessage(champion_);
          break;
        }
      }
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
    get { return global::selrizo.AllianceReflection.Descriptor.MessageTypes[19]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  Google.Protobuf.Reflection.MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }
}

/// <summary>
/// Holds four fields: an int64 AllianceId (field 1), a Title string (field 2), an optional
/// AllianceEmblem message (field 3) and a Language enum (field 4) whose default is LUnknown.
/// </summary>
public sealed class ChampionInfo : pb::IMessage<ChampionInfo> {
  private static readonly pb::MessageParser<ChampionInfo> _parser = new pb::MessageParser<ChampionInfo>(() => new ChampionInfo());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ChampionInfo> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ChampionInfo() {
  }

  /// <summary>
  /// Title is copied by reference because strings are immutable. Emblem is copied through its own
  /// Clone, and a null emblem stays null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ChampionInfo(ChampionInfo other) : this() {
    allianceId_ = other.allianceId_;
    title_ = other.title_;
    Emblem = other.emblem_ != null ? other.Emblem.Clone() : null;
    language_ = other.language_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ChampionInfo Clone() { return new ChampionInfo(this); }

  /// <summary>Field number for the "alliance_id" field.</summary>
  public const int AllianceIdFieldNumber = 1;
  private long allianceId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long AllianceId {
    get { return allianceId_; }
    set {
      allianceId_ = value;
    }
  }

  /// <summary>Field number for the "title" field.</summary>
  public const int TitleFieldNumber = 2;
  /// <summary>
  /// The empty default keeps Title non-null, and the setter below rejects null with
  /// ArgumentNullException.
  /// </summary>
  private string title_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Title {
    get { return title_; }
    set {
      title_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "emblem" field.</summary>
  public const int EmblemFieldNumber = 3;
  private global::selrizo.AllianceEmblem emblem_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::selrizo.AllianceEmblem Emblem {
    get { return emblem_; }
    set {
      emblem_ = value;
    }
  }

  /// <summary>Field number for the "language" field.</summary>
  public const int LanguageFieldNumber = 4;
  /// <summary>
  /// LUnknown is the unset value, so WriteTo, CalculateSize, GetHashCode and MergeFrom(other) all
  /// skip it.
  /// </summary>
  private global::selrizo.Language language_ = global::selrizo.Language.LUnknown;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::selrizo.Language Language {
    get { return language_; }
    set {
      language_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ChampionInfo);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ChampionInfo other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (AllianceId != other.AllianceId) return false;
    if (Title != other.Title) return false;
    if (!object.Equals(Emblem, other.Emblem)) return false;
    // Fields are compared in field order. The emblem goes through object.Equals, so two absent
    // emblems compare equal.
    if (Language != other.Language) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Each default-valued field is left out, so an instance with only defaults hashes to 1.
    if (AllianceId != 0L) hash ^= AllianceId.GetHashCode();
    if (Title.Length != 0) hash ^= Title.GetHashCode();
    if (emblem_ != null) hash ^= Emblem.GetHashCode();
    if (Language != global::selrizo.Language.LUnknown) hash ^= Language.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (AllianceId != 0L) {
      output.WriteRawTag(8);
      // Tag 8 carries the id as a plain varint without zigzag encoding, so a negative id takes the
      // full 10 bytes.
      output.WriteInt64(AllianceId);
    }
    if (Title.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Title);
    }
    if (emblem_ != null) {
      // Tag 26 is field 3, length-delimited, with the emblem's size written before its body.
      output.WriteRawTag(26);
      output.WriteMessage(Emblem);
    }
    if (Language != global::selrizo.Language.LUnknown) {
      // Tag 32 is (4 << 3) | 0, meaning field 4 as a varint holding the enum's integer value.
      output.WriteRawTag(32);
      output.WriteEnum((int) Language);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (AllianceId != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(AllianceId);
    }
    if (Title.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Title);
    }
    if (emblem_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Emblem);
    }
    if (Language != global::selrizo.Language.LUnknown) {
      // ComputeEnumSize sizes the enum as an int32 varint. A nonnegative value below 128 costs 1
      // byte, so the field costs 2 bytes with its tag.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Language);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ChampionInfo other) {
    if (other == null) {
      return;
    }
    if (other.AllianceId != 0L) {
      AllianceId = other.AllianceId;
    }
    if (other.Title.Length != 0) {
      Title = other.Title;
    }
    if (other.emblem_ != null) {
      // Creates an empty emblem first so the source emblem's fields are merged into it instead of
      // the instance being shared.
      if (emblem_ == null) {
        emblem_ = new global::selrizo.AllianceEmblem();
      }
      Emblem.MergeFrom(other.Emblem);
    }
    // LUnknown in the source leaves the current language in place, so a merge cannot reset it to
    // LUnknown.
    if (other.Language != global::selrizo.Language.LUnknown) {
      Language = other.Language;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          AllianceId = input.ReadInt64();
          break;
        }
        case 18: {
          Title = input.ReadString();
          break;
        }
        case 26: {
          if (emblem_ == null) {
            emblem_ = new global::selrizo.AllianceEmblem();
          }
          // Repeated tag-26 records merge into one emblem instead of replacing it.
          input.ReadMessage(emblem_);
          break;
        }
        case 32: {
          // The integer is cast without a range check. A number with no named Language member is
          // kept as that raw value and WriteTo writes it back unchanged.
          language_ = (global::selrizo.Language) input.ReadEnum();
          break;
        }
      }
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
    get { return global::selrizo.AllianceReflection.Descriptor.MessageTypes[20]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  Google.Protobuf.Reflection.MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }
}

/// <summary>
/// Carries two int32 values, ChipId (field 1, tag 8) and CountryId (field 2, tag 16), both as
/// varints. When both are zero the message serializes to zero bytes.
/// </summary>
public sealed class SetChipRequest : pb::IMessage<SetChipRequest> {
  private static readonly pb::MessageParser<SetChipRequest> _parser = new pb::MessageParser<SetChipRequest>(() => new SetChipRequest());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<SetChipRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public SetChipRequest() {
  }

  /// <summary>
  /// Both fields are value types, so a field-by-field copy is a complete independent copy.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public SetChipRequest(SetChipRequest other) : this() {
    chipId_ = other.chipId_;
    countryId_ = other.countryId_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public SetChipRequest Clone() { return new SetChipRequest(this); }

  /// <summary>Field number for the "chip_id" field.</summary>
  public const int ChipIdFieldNumber = 1;
  private int chipId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int ChipId {
    get { return chipId_; }
    set {
      chipId_ = value;
    }
  }

  /// <summary>Field number for the "country_id" field.</summary>
  public const int CountryIdFieldNumber = 2;
  private int countryId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CountryId {
    get { return countryId_; }
    set {
      countryId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as SetChipRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(SetChipRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Both ids must match; the comparison stops at the first difference.
    if (ChipId != other.ChipId) return false;
    if (CountryId != other.CountryId) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (ChipId != 0) hash ^= ChipId.GetHashCode();
    if (CountryId != 0) hash ^= CountryId.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (ChipId != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(ChipId);
    }
    if (CountryId != 0) {
      // Tag 16 is (2 << 3) | 0, meaning field 2 as a varint.
      output.WriteRawTag(16);
      output.WriteInt32(CountryId);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (ChipId != 0) {
      // Example: ChipId 5 with CountryId 0 gives 1 + 1 = 2 bytes, and the zero CountryId adds
      // nothing.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChipId);
    }
    if (CountryId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CountryId);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(SetChipRequest other) {
    if (other == null) {
      return;
    }
    // Zero in the source means unset, so it never overwrites a nonzero value here; the same holds
    // for CountryId.
    if (other.ChipId != 0) {
      ChipId = other.ChipId;
    }
    if (other.CountryId != 0) {
      CountryId = other.CountryId;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          ChipId = input.ReadInt32();
          break;
        }
        // For each of the two tags, the last occurrence in the input wins.
        case 16: {
          CountryId = input.ReadInt32();
          break;
        }
      }
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
    // Looks up this type's descriptor by its position in AllianceReflection's message list, which
    // must match the order there.
    get { return global::selrizo.AllianceReflection.Descriptor.MessageTypes[21]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  Google.Protobuf.Reflection.MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }
}

}

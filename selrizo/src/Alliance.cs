/*
 * Defines four protobuf message types for alliance data: a rating with two lists of
 * AllianceRatingMember and an offset, a list of Alliance records, a full-info record wrapping one
 * Alliance with member and anticipant lists, and the Alliance record itself. Each type can clone,
 * compare, size, write and read itself in protobuf binary form. Writing goes through CalculateSize
 * and WriteTo, which must agree field by field. Reading goes through MergeFrom(CodedInputStream),
 * which switches on the same wire tags the writers emit. AllianceList and FullAllianceInfo hold
 * Alliance values and hand that part to Alliance's own parser and MergeFrom.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

#region Messages
/// <summary>
/// Message holding two ordered lists of AllianceRatingMember (top and extra) and an int32 offset;
/// the offset follows the proto3 rule that 0 is the default and is neither written nor merged.
/// </summary>
public sealed class AllianceRating : pb::IMessage<AllianceRating> {
  /// <summary>
  /// Shared parser whose factory hands each parse a fresh empty instance, which is then filled
  /// through MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<AllianceRating> _parser = new pb::MessageParser<AllianceRating>(() => new AllianceRating());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<AllianceRating> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Looked up by position 0 in AllianceReflection's message list, so the order of types there
    // must match the indexes used here and below.
    get { return global::selrizo.AllianceReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AllianceRating() {
  }

  /// <summary>
  /// Both lists are cloned so the copy's lists can be edited without changing the source, and
  /// offset is copied by value.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AllianceRating(AllianceRating other) : this() {
    top_ = other.top_.Clone();
    extra_ = other.extra_.Clone();
    offset_ = other.offset_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AllianceRating Clone() {
    return new AllianceRating(this);
  }

  /// <summary>Field number for the "top" field.</summary>
  public const int TopFieldNumber = 1;
  /// <summary>
  /// Element codec for field 1; tag 10 is (1 &lt;&lt; 3) | 2, field number 1 with the
  /// length-delimited wire type, so each member is written as a length-prefixed nested message.
  /// </summary>
  private static readonly pb::FieldCodec<global::selrizo.AllianceRatingMember> _repeated_top_codec
      = pb::FieldCodec.ForMessage(10, global::selrizo.AllianceRatingMember.Parser);
  private readonly pbc::RepeatedField<global::selrizo.AllianceRatingMember> top_ = new pbc::RepeatedField<global::selrizo.AllianceRatingMember>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::selrizo.AllianceRatingMember> Top {
    get { return top_; }
  }

  /// <summary>Field number for the "extra" field.</summary>
  public const int ExtraFieldNumber = 2;
  /// <summary>
  /// Element codec for field 2; tag 18 is (2 &lt;&lt; 3) | 2, the same length-delimited form as top
  /// but with field number 2.
  /// </summary>
  private static readonly pb::FieldCodec<global::selrizo.AllianceRatingMember> _repeated_extra_codec
      = pb::FieldCodec.ForMessage(18, global::selrizo.AllianceRatingMember.Parser);
  private readonly pbc::RepeatedField<global::selrizo.AllianceRatingMember> extra_ = new pbc::RepeatedField<global::selrizo.AllianceRatingMember>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::selrizo.AllianceRatingMember> Extra {
    get { return extra_; }
  }

  /// <summary>Field number for the "offset" field.</summary>
  public const int OffsetFieldNumber = 3;
  /// <summary>
  /// Zero here means unset: WriteTo, CalculateSize, GetHashCode and the message MergeFrom all skip
  /// it.
  /// </summary>
  private int offset_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Offset {
    get { return offset_; }
    set {
      offset_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as AllianceRating);
  }

  /// <summary>
  /// Null is never equal and the same reference is equal at once; otherwise both lists must match
  /// element by element in order, then offset must match.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(AllianceRating other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if(!top_.Equals(other.top_)) return false;
    if(!extra_.Equals(other.extra_)) return false;
    if (Offset != other.Offset) return false;
    return true;
  }

  /// <summary>
  /// Starts from 1 and XORs in each list's hash, adding offset only when nonzero, so messages equal
  /// under Equals get the same hash.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    hash ^= top_.GetHashCode();
    hash ^= extra_.GetHashCode();
    if (Offset != 0) hash ^= Offset.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Emits fields in number order: every element of top, then every element of extra, then offset
  /// under raw tag 24, which is (3 &lt;&lt; 3) | 0, field 3 as a varint, only when nonzero.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    top_.WriteTo(output, _repeated_top_codec);
    extra_.WriteTo(output, _repeated_extra_codec);
    if (Offset != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Offset);
    }
  }

  /// <summary>
  /// Must count exactly the bytes WriteTo emits. Example: empty lists and offset 300 give 1 tag
  /// byte plus 2 varint bytes, so 3; offset 0 gives 0.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    size += top_.CalculateSize(_repeated_top_codec);
    size += extra_.CalculateSize(_repeated_extra_codec);
    if (Offset != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Offset);
    }
    return size;
  }

  /// <summary>
  /// A null other leaves this unchanged. Lists are appended, not replaced, and offset is taken only
  /// when other's is nonzero, so merging in a message with offset 0 keeps the current one.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(AllianceRating other) {
    if (other == null) {
      return;
    }
    top_.Add(other.top_);
    extra_.Add(other.extra_);
    if (other.Offset != 0) {
      Offset = other.Offset;
    }
  }

  /// <summary>
  /// Reads until ReadTag returns 0 at end of input. Unrecognised tags are skipped and not kept, so
  /// re-serializing keeps only these three fields. List entries from repeated occurrences
  /// accumulate.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          top_.AddEntriesFrom(input, _repeated_top_codec);
          break;
        }
        case 18: {
          extra_.AddEntriesFrom(input, _repeated_extra_codec);
          break;
        }
        case 24: {
          // Assigns whatever value is on the wire, including an explicit 0, and a later occurrence
          // of tag 24 overwrites an earlier one.
          Offset = input.ReadInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Message with a single ordered list of Alliance records in field 1.
/// </summary>
public sealed class AllianceList : pb::IMessage<AllianceList> {
  private static readonly pb::MessageParser<AllianceList> _parser = new pb::MessageParser<AllianceList>(() => new AllianceList());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<AllianceList> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Position 1 in AllianceReflection's message list.
    get { return global::selrizo.AllianceReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AllianceList() {
  }

  /// <summary>
  /// The list is cloned so the copy's list can change independently of the source.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AllianceList(AllianceList other) : this() {
    alliances_ = other.alliances_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AllianceList Clone() {
    return new AllianceList(this);
  }

  /// <summary>Field number for the "alliances" field.</summary>
  public const int AlliancesFieldNumber = 1;
  /// <summary>
  /// Tag 10 is (1 &lt;&lt; 3) | 2, so each Alliance is written as its own length-prefixed nested
  /// message and parsed with Alliance.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::selrizo.Alliance> _repeated_alliances_codec
      = pb::FieldCodec.ForMessage(10, global::selrizo.Alliance.Parser);
  private readonly pbc::RepeatedField<global::selrizo.Alliance> alliances_ = new pbc::RepeatedField<global::selrizo.Alliance>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::selrizo.Alliance> Alliances {
    get { return alliances_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as AllianceList);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(AllianceList other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Lists are equal only with the same count and pairwise-equal Alliance values in the same
    // order.
    if(!alliances_.Equals(other.alliances_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    hash ^= alliances_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // An empty list writes nothing, so an empty AllianceList serializes to zero bytes.
    alliances_.WriteTo(output, _repeated_alliances_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    size += alliances_.CalculateSize(_repeated_alliances_codec);
    return size;
  }

  /// <summary>
  /// Appends other's alliances after the existing ones; a null other is ignored.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(AllianceList other) {
    if (other == null) {
      return;
    }
    alliances_.Add(other.alliances_);
  }

  /// <summary>
  /// Each tag 10 yields one more Alliance appended to the list; every other tag is skipped and
  /// dropped.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          alliances_.AddEntriesFrom(input, _repeated_alliances_codec);
          break;
        }
      }
    }
  }

}

/// <summary>
/// Message pairing one optional Alliance (field 1) with ordered lists of AllianceMemberInfo (field
/// 2) and AllianceAnticipantInfo (field 3).
/// </summary>
public sealed class FullAllianceInfo : pb::IMessage<FullAllianceInfo> {
  private static readonly pb::MessageParser<FullAllianceInfo> _parser = new pb::MessageParser<FullAllianceInfo>(() => new FullAllianceInfo());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<FullAllianceInfo> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Position 2 in AllianceReflection's message list.
    get { return global::selrizo.AllianceReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FullAllianceInfo() {
  }

  /// <summary>
  /// The nested Alliance is cloned when present and stays null otherwise; both lists are cloned.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FullAllianceInfo(FullAllianceInfo other) : this() {
    Alliance = other.alliance_ != null ? other.Alliance.Clone() : null;
    members_ = other.members_.Clone();
    anticipants_ = other.anticipants_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FullAllianceInfo Clone() {
    return new FullAllianceInfo(this);
  }

  /// <summary>Field number for the "alliance" field.</summary>
  public const int AllianceFieldNumber = 1;
  /// <summary>
  /// Null means field 1 is absent; WriteTo, CalculateSize and GetHashCode test for null to leave it
  /// out.
  /// </summary>
  private global::selrizo.Alliance alliance_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::selrizo.Alliance Alliance {
    get { return alliance_; }
    set {
      alliance_ = value;
    }
  }

  /// <summary>Field number for the "members" field.</summary>
  public const int MembersFieldNumber = 2;
  /// <summary>
  /// Tag 18 is (2 &lt;&lt; 3) | 2, field 2 as a length-delimited nested message for each member.
  /// </summary>
  private static readonly pb::FieldCodec<global::selrizo.AllianceMemberInfo> _repeated_members_codec
      = pb::FieldCodec.ForMessage(18, global::selrizo.AllianceMemberInfo.Parser);
  private readonly pbc::RepeatedField<global::selrizo.AllianceMemberInfo> members_ = new pbc::RepeatedField<global::selrizo.AllianceMemberInfo>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::selrizo.AllianceMemberInfo> Members {
    get { return members_; }
  }

  /// <summary>Field number for the "anticipants" field.</summary>
  public const int AnticipantsFieldNumber = 3;
  /// <summary>
  /// Tag 26 is (3 &lt;&lt; 3) | 2, field 3 as a length-delimited nested message for each
  /// anticipant.
  /// </summary>
  private static readonly pb::FieldCodec<global::selrizo.AllianceAnticipantInfo> _repeated_anticipants_codec
      = pb::FieldCodec.ForMessage(26, global::selrizo.AllianceAnticipantInfo.Parser);
  private readonly pbc::RepeatedField<global::selrizo.AllianceAnticipantInfo> anticipants_ = new pbc::RepeatedField<global::selrizo.AllianceAnticipantInfo>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::selrizo.AllianceAnticipantInfo> Anticipants {
    get { return anticipants_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as FullAllianceInfo);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(FullAllianceInfo other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two nulls as equal and one null as unequal, and otherwise calls
    // Alliance.Equals.
    if (!object.Equals(Alliance, other.Alliance)) return false;
    if(!members_.Equals(other.members_)) return false;
    if(!anticipants_.Equals(other.anticipants_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // An absent Alliance adds nothing, while the lists always join the XOR.
    if (alliance_ != null) hash ^= Alliance.GetHashCode();
    hash ^= members_.GetHashCode();
    hash ^= anticipants_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tests for null, not for emptiness, so an empty but non-null Alliance is still written, as
    // tag 10 followed by length 0.
    if (alliance_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Alliance);
    }
    members_.WriteTo(output, _repeated_members_codec);
    anticipants_.WriteTo(output, _repeated_anticipants_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (alliance_ != null) {
      // One byte for tag 10 plus ComputeMessageSize, which counts the length prefix and the body.
      // Example: an empty Alliance adds 1 + 1 = 2.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Alliance);
    }
    size += members_.CalculateSize(_repeated_members_codec);
    size += anticipants_.CalculateSize(_repeated_anticipants_codec);
    return size;
  }

  /// <summary>
  /// The nested Alliance is merged field by field, not replaced: an empty one is created if needed,
  /// then Alliance.MergeFrom copies only other's non-default fields. Both lists are appended.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(FullAllianceInfo other) {
    if (other == null) {
      return;
    }
    if (other.alliance_ != null) {
      if (alliance_ == null) {
        alliance_ = new global::selrizo.Alliance();
      }
      Alliance.MergeFrom(other.Alliance);
    }
    members_.Add(other.members_);
    anticipants_.Add(other.anticipants_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        // If field 1 occurs more than once, each occurrence merges into the same Alliance
        // instance, so values set earlier survive unless a later occurrence carries them again.
        case 10: {
          if (alliance_ == null) {
            alliance_ = new global::selrizo.Alliance();
          }
          input.ReadMessage(alliance_);
          break;
        }
        // Each occurrence of tag 18 appends one parsed AllianceMemberInfo.
        case 18: {
          members_.AddEntriesFrom(input, _repeated_members_codec);
          break;
        }
        // Each occurrence of tag 26 appends one parsed AllianceAnticipantInfo.
        case 26: {
          anticipants_.AddEntriesFrom(input, _repeated_anticipants_codec);
          break;
        }
      }
    }
  }

}

/// <summary>
/// Flat record with two optional nested messages (AllianceShort in field 1, AllianceAds in field
/// 11) and int32 and int64 scalars in fields 2 to 9, 12 and 13; field number 10 is unused, so its
/// tags reach the default branch and are skipped.
/// </summary>
public sealed class Alliance : pb::IMessage<Alliance> {
  private static readonly pb::MessageParser<Alliance> _parser = new pb::MessageParser<Alliance>(() => new Alliance());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<Alliance> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Position 3 in AllianceReflection's message list.
    get { return global::selrizo.AllianceReflection.Descriptor.MessageTypes[3]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public Alliance() {
  }

  /// <summary>
  /// Nested AllianceShort and AllianceAds are cloned when present and stay null otherwise; all
  /// scalars are copied by value.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public Alliance(Alliance other) : this() {
    AllianceShort = other.allianceShort_ != null ? other.AllianceShort.Clone() : null;
    level_ = other.level_;
    points_ = other.points_;
    todayPoints_ = other.todayPoints_;
    yesterdayPoints_ = other.yesterdayPoints_;
    prevSeasonPoints_ = other.prevSeasonPoints_;
    members_ = other.members_;
    creationDate_ = other.creationDate_;
    alianceId_ = other.alianceId_;
    Ads = other.ads_ != null ? other.Ads.Clone() : null;
    place_ = other.place_;
    boosters_ = other.boosters_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public Alliance Clone() {
    return new Alliance(this);
  }

  /// <summary>Field number for the "allianceShort" field.</summary>
  public const int AllianceShortFieldNumber = 1;
  /// <summary>
  /// Null means field 1 is absent and is left out of writing, sizing and hashing.
  /// </summary>
  private global::selrizo.AllianceShort allianceShort_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::selrizo.AllianceShort AllianceShort {
    get { return allianceShort_; }
    set {
      allianceShort_ = value;
    }
  }

  /// <summary>Field number for the "level" field.</summary>
  public const int LevelFieldNumber = 2;
  /// <summary>
  /// This and the other scalar fields below share one rule: 0 means unset, so it is not written,
  /// not hashed and not taken by the message MergeFrom.
  /// </summary>
  private int level_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Level {
    get { return level_; }
    set {
      level_ = value;
    }
  }

  /// <summary>Field number for the "points" field.</summary>
  public const int PointsFieldNumber = 3;
  private int points_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Points {
    get { return points_; }
    set {
      points_ = value;
    }
  }

  /// <summary>Field number for the "todayPoints" field.</summary>
  public const int TodayPointsFieldNumber = 4;
  private int todayPoints_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int TodayPoints {
    get { return todayPoints_; }
    set {
      todayPoints_ = value;
    }
  }

  /// <summary>Field number for the "yesterdayPoints" field.</summary>
  public const int YesterdayPointsFieldNumber = 5;
  private int yesterdayPoints_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int YesterdayPoints {
    get { return yesterdayPoints_; }
    set {
      yesterdayPoints_ = value;
    }
  }

  /// <summary>Field number for the "prevSeasonPoints" field.</summary>
  public const int PrevSeasonPointsFieldNumber = 6;
  private int prevSeasonPoints_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int PrevSeasonPoints {
    get { return prevSeasonPoints_; }
    set {
      prevSeasonPoints_ = value;
    }
  }

  /// <summary>Field number for the "members" field.</summary>
  public const int MembersFieldNumber = 7;
  /// <summary>
  /// An int32 scalar, not a list, unlike the Members list of FullAllianceInfo.
  /// </summary>
  private int members_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Members {
    get { return members_; }
    set {
      members_ = value;
    }
  }

  /// <summary>Field number for the "creationDate" field.</summary>
  public const int CreationDateFieldNumber = 8;
  /// <summary>
  /// Stored as int64 and written as a varint with WriteInt64; the code gives it no unit.
  /// </summary>
  private long creationDate_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long CreationDate {
    get { return creationDate_; }
    set {
      creationDate_ = value;
    }
  }

  /// <summary>Field number for the "alianceId" field.</summary>
  public const int AlianceIdFieldNumber = 9;
  /// <summary>
  /// Field 9, tag 72, which is (9 &lt;&lt; 3) | 0, an int64 varint.
  /// </summary>
  private long alianceId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long AlianceId {
    get { return alianceId_; }
    set {
      alianceId_ = value;
    }
  }

  /// <summary>Field number for the "ads" field.</summary>
  public const int AdsFieldNumber = 11;
  /// <summary>
  /// Field number 11, so its tag is 90, which is (11 &lt;&lt; 3) | 2, a length-delimited nested
  /// message.
  /// </summary>
  private global::selrizo.AllianceAds ads_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::selrizo.AllianceAds Ads {
    get { return ads_; }
    set {
      ads_ = value;
    }
  }

  /// <summary>Field number for the "place" field.</summary>
  public const int PlaceFieldNumber = 12;
  /// <summary>
  /// Field 12, tag 96, which is (12 &lt;&lt; 3) | 0, an int64 varint.
  /// </summary>
  private long place_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long Place {
    get { return place_; }
    set {
      place_ = value;
    }
  }

  /// <summary>Field number for the "boosters" field.</summary>
  public const int BoostersFieldNumber = 13;
  /// <summary>
  /// Field 13, tag 104, which is (13 &lt;&lt; 3) | 0, an int64 varint.
  /// </summary>
  private long boosters_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long Boosters {
    get { return boosters_; }
    set {
      boosters_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as Alliance);
  }

  /// <summary>
  /// Compares every field in field-number order and stops at the first difference; the nested
  /// messages go through object.Equals, so null matches only null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(Alliance other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(AllianceShort, other.AllianceShort)) return false;
    if (Level != other.Level) return false;
    if (Points != other.Points) return false;
    if (TodayPoints != other.TodayPoints) return false;
    if (YesterdayPoints != other.YesterdayPoints) return false;
    if (PrevSeasonPoints != other.PrevSeasonPoints) return false;
    if (Members != other.Members) return false;
    if (CreationDate != other.CreationDate) return false;
    if (AlianceId != other.AlianceId) return false;
    if (!object.Equals(Ads, other.Ads)) return false;
    if (Place != other.Place) return false;
    if (Boosters != other.Boosters) return false;
    return true;
  }

  /// <summary>
  /// XORs in each non-default field's hash, starting from 1, so unset fields leave the hash
  /// unchanged.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (allianceShort_ != null) hash ^= AllianceShort.GetHashCode();
    if (Level != 0) hash ^= Level.GetHashCode();
    if (Points != 0) hash ^= Points.GetHashCode();
    if (TodayPoints != 0) hash ^= TodayPoints.GetHashCode();
    if (YesterdayPoints != 0) hash ^= YesterdayPoints.GetHashCode();
    if (PrevSeasonPoints != 0) hash ^= PrevSeasonPoints.GetHashCode();
    if (Members != 0) hash ^= Members.GetHashCode();
    if (CreationDate != 0L) hash ^= CreationDate.GetHashCode();
    if (AlianceId != 0L) hash ^= AlianceId.GetHashCode();
    if (ads_ != null) hash ^= Ads.GetHashCode();
    if (Place != 0L) hash ^= Place.GetHashCode();
    if (Boosters != 0L) hash ^= Boosters.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes in field-number order, one tag byte then the value, only for non-default fields.
  /// Example: Level 5 alone gives the bytes 16 and 5, where 16 is (2 &lt;&lt; 3) | 0.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (allianceShort_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(AllianceShort);
    }
    if (Level != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Level);
    }
    if (Points != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Points);
    }
    if (TodayPoints != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(TodayPoints);
    }
    if (YesterdayPoints != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(YesterdayPoints);
    }
    if (PrevSeasonPoints != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(PrevSeasonPoints);
    }
    if (Members != 0) {
      output.WriteRawTag(56);
      output.WriteInt32(Members);
    }
    if (CreationDate != 0L) {
      output.WriteRawTag(64);
      output.WriteInt64(CreationDate);
    }
    if (AlianceId != 0L) {
      output.WriteRawTag(72);
      output.WriteInt64(AlianceId);
    }
    if (ads_ != null) {
      output.WriteRawTag(90);
      output.WriteMessage(Ads);
    }
    if (Place != 0L) {
      output.WriteRawTag(96);
      output.WriteInt64(Place);
    }
    if (Boosters != 0L) {
      output.WriteRawTag(104);
      output.WriteInt64(Boosters);
    }
  }

  /// <summary>
  /// Must match WriteTo: each present field costs 1 tag byte plus its encoded size. Example: Level
  /// 5 and Points 300 give (1 + 1) + (1 + 2) = 5. A negative int32 is encoded in 10 varint bytes,
  /// so 11 in all.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (allianceShort_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(AllianceShort);
    }
    if (Level != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
    }
    if (Points != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Points);
    }
    if (TodayPoints != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TodayPoints);
    }
    if (YesterdayPoints != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(YesterdayPoints);
    }
    if (PrevSeasonPoints != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(PrevSeasonPoints);
    }
    if (Members != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Members);
    }
    if (CreationDate != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(CreationDate);
    }
    if (AlianceId != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(AlianceId);
    }
    if (ads_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Ads);
    }
    if (Place != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Place);
    }
    if (Boosters != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Boosters);
    }
    return size;
  }

  /// <summary>
  /// Null other is ignored. Nested messages are created if missing and merged recursively; each
  /// scalar is overwritten only when other's value is nonzero, so a zero in other never clears a
  /// value set here.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(Alliance other) {
    if (other == null) {
      return;
    }
    if (other.allianceShort_ != null) {
      if (allianceShort_ == null) {
        allianceShort_ = new global::selrizo.AllianceShort();
      }
      AllianceShort.MergeFrom(other.AllianceShort);
    }
    if (other.Level != 0) {
      Level = other.Level;
    }
    if (other.Points != 0) {
      Points = other.Points;
    }
    if (other.TodayPoints != 0) {
      TodayPoints = other.TodayPoints;
    }
    if (other.YesterdayPoints != 0) {
      YesterdayPoints = other.YesterdayPoints;
    }
    if (other.PrevSeasonPoints != 0) {
      PrevSeasonPoints = other.PrevSeasonPoints;
    }
    if (other.Members != 0) {
      Members = other.Members;
    }
    if (other.CreationDate != 0L) {
      CreationDate = other.CreationDate;
    }
    if (other.AlianceId != 0L) {
      AlianceId = other.AlianceId;
    }
    if (other.ads_ != null) {
      if (ads_ == null) {
        ads_ = new global::selrizo.AllianceAds();
      }
      Ads.MergeFrom(other.Ads);
    }
    if (other.Place != 0L) {
      Place = other.Place;
    }
    if (other.Boosters != 0L) {
      Boosters = other.Boosters;
    }
  }

  /// <summary>
  /// Loops until ReadTag returns 0, dispatching on tag. Scalars take the wire value even when it is
  /// 0, and a later occurrence of a tag replaces an earlier one. Unknown tags, including any for
  /// field 10, are skipped and not kept.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        // Reads into the existing AllianceShort if there is one, so repeated occurrences of tag 10
        // merge rather than replace.
        case 10: {
          if (allianceShort_ == null) {
            allianceShort_ = new global::selrizo.AllianceShort();
          }
          input.ReadMessage(allianceShort_);
          break;
        }
        case 16: {
          Level = input.ReadInt32();
          break;
        }
        case 24: {
          Points = input.ReadInt32();
          break;
        }
        case 32: {
          TodayPoints = input.ReadInt32();
          break;
        }
        case 40: {
          YesterdayPoints = input.ReadInt32();
          break;
        }
        case 48: {
          PrevSeasonPoints = input.ReadInt32();
          break;
        }
        case 56: {
          Members = input.ReadInt32();
          break;
        }
        case 64: {
          CreationDate = input.ReadInt64();
          break;
        }
        case 72: {
          AlianceId = input.ReadInt64();
          break;
        }
        // Same merge-in-place handling as AllianceShort, for field 11 under tag 90.
        case 90: {
          if (ads_ == null) {
            ads_ = new global::selrizo.AllianceAds();
          }
          input.ReadMessage(ads_);
          break;
        }
        case 96: {
          Place = input.ReadInt64();
          break;
        }
        case 104: {
          Boosters = input.ReadInt64();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code

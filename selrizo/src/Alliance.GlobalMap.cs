/*
 * Defines three protobuf messages. GlobalMapAward holds five int totals, a repeated list of
 * CountrySeasonResult entries, a SeasonStatus, two long values and an optional nested
 * ResourceUpdate. CountrySeasonResult holds four ints, and UpdateGlobalMapStatus holds a single
 * SeasonStatus. In each type, MergeFrom(CodedInputStream) fills fields from tagged bytes, WriteTo
 * emits them in field-number order, and CalculateSize predicts exactly how many bytes WriteTo will
 * produce. GlobalMapAward reads and writes its CountrySeasonResult list through one shared static
 * codec. A zero or null field counts as unset, so it is skipped when writing, sizing, hashing and
 * merging.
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
/// Message with ten fields, numbered 1 to 10; the tenth, ResourceUpdate, is a nested message that
/// is null when absent.
/// </summary>
public sealed class GlobalMapAward : pb::IMessage<GlobalMapAward> {
  /// <summary>
  /// The factory lambda gives every parse a fresh empty instance, so parsed messages never share
  /// state with each other.
  /// </summary>
  private static readonly pb::MessageParser<GlobalMapAward> _parser = new pb::MessageParser<GlobalMapAward>(() => new GlobalMapAward());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<GlobalMapAward> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is looked up by position, so it depends on the order of message types inside
    // the AllianceReflection descriptor.
    get { return global::selrizo.AllianceReflection.Descriptor.MessageTypes[26]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GlobalMapAward() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GlobalMapAward(GlobalMapAward other) : this() {
    playerTotalBoosters_ = other.playerTotalBoosters_;
    allMembersTotalBoosters_ = other.allMembersTotalBoosters_;
    allianceBoosters_ = other.allianceBoosters_;
    playerPoints_ = other.playerPoints_;
    alliancePoints_ = other.alliancePoints_;
    countryResults_ = other.countryResults_.Clone();
    globalMapStatus_ = other.globalMapStatus_;
    seasonEndDate_ = other.seasonEndDate_;
    seasonFinishPreparatoryStageDate_ = other.seasonFinishPreparatoryStageDate_;
    // A null ResourceUpdate stays null; otherwise the copy holds the result of that message's own
    // Clone rather than the same reference.
    ResourceUpdate = other.resourceUpdate_ != null ? other.ResourceUpdate.Clone() : null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public GlobalMapAward Clone() {
    return new GlobalMapAward(this);
  }

  /// <summary>Field number for the "playerTotalBoosters" field.</summary>
  public const int PlayerTotalBoostersFieldNumber = 1;
  private int playerTotalBoosters_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int PlayerTotalBoosters {
    get { return playerTotalBoosters_; }
    set {
      playerTotalBoosters_ = value;
    }
  }

  /// <summary>Field number for the "allMembersTotalBoosters" field.</summary>
  public const int AllMembersTotalBoostersFieldNumber = 2;
  private int allMembersTotalBoosters_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int AllMembersTotalBoosters {
    get { return allMembersTotalBoosters_; }
    set {
      allMembersTotalBoosters_ = value;
    }
  }

  /// <summary>Field number for the "allianceBoosters" field.</summary>
  public const int AllianceBoostersFieldNumber = 3;
  private int allianceBoosters_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int AllianceBoosters {
    get { return allianceBoosters_; }
    set {
      allianceBoosters_ = value;
    }
  }

  /// <summary>Field number for the "playerPoints" field.</summary>
  public const int PlayerPointsFieldNumber = 4;
  private int playerPoints_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int PlayerPoints {
    get { return playerPoints_; }
    set {
      playerPoints_ = value;
    }
  }

  /// <summary>Field number for the "alliancePoints" field.</summary>
  public const int AlliancePointsFieldNumber = 5;
  private int alliancePoints_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int AlliancePoints {
    get { return alliancePoints_; }
    set {
      alliancePoints_ = value;
    }
  }

  /// <summary>Field number for the "countryResults" field.</summary>
  public const int CountryResultsFieldNumber = 6;
  /// <summary>
  /// Tag 50 encodes field 6 with wire type 2 (6 &lt;&lt; 3 | 2 = 50), the length-delimited form
  /// used for each embedded CountrySeasonResult.
  /// </summary>
  private static readonly pb::FieldCodec<global::selrizo.CountrySeasonResult> _repeated_countryResults_codec
      = pb::FieldCodec.ForMessage(50, global::selrizo.CountrySeasonResult.Parser);
  /// <summary>
  /// This field is readonly and the property has no setter, so the list is never null and callers
  /// change it in place.
  /// </summary>
  private readonly pbc::RepeatedField<global::selrizo.CountrySeasonResult> countryResults_ = new pbc::RepeatedField<global::selrizo.CountrySeasonResult>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::selrizo.CountrySeasonResult> CountryResults {
    get { return countryResults_; }
  }

  /// <summary>Field number for the "globalMapStatus" field.</summary>
  public const int GlobalMapStatusFieldNumber = 7;
  /// <summary>
  /// Zero is the enum's default; at zero the field is treated as unset and is never written.
  /// </summary>
  private global::selrizo.SeasonStatus globalMapStatus_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::selrizo.SeasonStatus GlobalMapStatus {
    get { return globalMapStatus_; }
    set {
      globalMapStatus_ = value;
    }
  }

  /// <summary>Field number for the "seasonEndDate" field.</summary>
  public const int SeasonEndDateFieldNumber = 8;
  private long seasonEndDate_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long SeasonEndDate {
    get { return seasonEndDate_; }
    set {
      seasonEndDate_ = value;
    }
  }

  /// <summary>Field number for the "seasonFinishPreparatoryStageDate" field.</summary>
  public const int SeasonFinishPreparatoryStageDateFieldNumber = 9;
  private long seasonFinishPreparatoryStageDate_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long SeasonFinishPreparatoryStageDate {
    get { return seasonFinishPreparatoryStageDate_; }
    set {
      seasonFinishPreparatoryStageDate_ = value;
    }
  }

  /// <summary>Field number for the "resourceUpdate" field.</summary>
  public const int ResourceUpdateFieldNumber = 10;
  /// <summary>
  /// Null marks the field as absent; both WriteTo and CalculateSize skip it in that case.
  /// </summary>
  private global::selrizo.ResourceUpdate resourceUpdate_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::selrizo.ResourceUpdate ResourceUpdate {
    get { return resourceUpdate_; }
    set {
      resourceUpdate_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // Any object that is not a GlobalMapAward turns into null through the cast, so this returns
    // false for it.
    return Equals(other as GlobalMapAward);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(GlobalMapAward other) {
    // The null check must come first, because the field comparisons below read from other.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (PlayerTotalBoosters != other.PlayerTotalBoosters) return false;
    if (AllMembersTotalBoosters != other.AllMembersTotalBoosters) return false;
    if (AllianceBoosters != other.AllianceBoosters) return false;
    if (PlayerPoints != other.PlayerPoints) return false;
    if (AlliancePoints != other.AlliancePoints) return false;
    // RepeatedField equality compares the two lists element by element in order, so the same
    // entries in a different order count as unequal.
    if(!countryResults_.Equals(other.countryResults_)) return false;
    if (GlobalMapStatus != other.GlobalMapStatus) return false;
    if (SeasonEndDate != other.SeasonEndDate) return false;
    if (SeasonFinishPreparatoryStageDate != other.SeasonFinishPreparatoryStageDate) return false;
    // object.Equals treats two nulls as equal and one null as unequal, so an absent ResourceUpdate
    // matches only another absent one.
    if (!object.Equals(ResourceUpdate, other.ResourceUpdate)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Int32.GetHashCode returns the value itself, so equal values can cancel out under XOR:
    // PlayerPoints 5 and AlliancePoints 5 give 1 ^ 5 ^ 5 = 1, the same as an empty message.
    int hash = 1;
    if (PlayerTotalBoosters != 0) hash ^= PlayerTotalBoosters.GetHashCode();
    if (AllMembersTotalBoosters != 0) hash ^= AllMembersTotalBoosters.GetHashCode();
    if (AllianceBoosters != 0) hash ^= AllianceBoosters.GetHashCode();
    if (PlayerPoints != 0) hash ^= PlayerPoints.GetHashCode();
    if (AlliancePoints != 0) hash ^= AlliancePoints.GetHashCode();
    // The list hash is always mixed in, even when the list is empty.
    hash ^= countryResults_.GetHashCode();
    if (GlobalMapStatus != 0) hash ^= GlobalMapStatus.GetHashCode();
    if (SeasonEndDate != 0L) hash ^= SeasonEndDate.GetHashCode();
    if (SeasonFinishPreparatoryStageDate != 0L) hash ^= SeasonFinishPreparatoryStageDate.GetHashCode();
    if (resourceUpdate_ != null) hash ^= ResourceUpdate.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Produces the JSON diagnostic form of the message.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (PlayerTotalBoosters != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(PlayerTotalBoosters);
    }
    if (AllMembersTotalBoosters != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(AllMembersTotalBoosters);
    }
    if (AllianceBoosters != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(AllianceBoosters);
    }
    if (PlayerPoints != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(PlayerPoints);
    }
    if (AlliancePoints != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(AlliancePoints);
    }
    // Writes one tag-50 record per element; an empty list writes nothing.
    countryResults_.WriteTo(output, _repeated_countryResults_codec);
    if (GlobalMapStatus != 0) {
      output.WriteRawTag(56);
      // The enum goes on the wire as its integer value in varint form, so any value cast into
      // SeasonStatus gets written.
      output.WriteEnum((int) GlobalMapStatus);
    }
    if (SeasonEndDate != 0L) {
      output.WriteRawTag(64);
      output.WriteInt64(SeasonEndDate);
    }
    if (SeasonFinishPreparatoryStageDate != 0L) {
      output.WriteRawTag(72);
      output.WriteInt64(SeasonFinishPreparatoryStageDate);
    }
    if (resourceUpdate_ != null) {
      // Tag 82 is field 10 with wire type 2 ((10 << 3) | 2 = 82); WriteMessage puts a length
      // prefix before the nested bytes.
      output.WriteRawTag(82);
      output.WriteMessage(ResourceUpdate);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (PlayerTotalBoosters != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayerTotalBoosters);
    }
    if (AllMembersTotalBoosters != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(AllMembersTotalBoosters);
    }
    if (AllianceBoosters != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(AllianceBoosters);
    }
    if (PlayerPoints != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayerPoints);
    }
    if (AlliancePoints != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(AlliancePoints);
    }
    // The codec adds each element's tag, length prefix and body; an empty list adds 0.
    size += countryResults_.CalculateSize(_repeated_countryResults_codec);
    if (GlobalMapStatus != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) GlobalMapStatus);
    }
    if (SeasonEndDate != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(SeasonEndDate);
    }
    if (SeasonFinishPreparatoryStageDate != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(SeasonFinishPreparatoryStageDate);
    }
    if (resourceUpdate_ != null) {
      // ComputeMessageSize covers both the nested body and its length prefix; the tag byte is the
      // extra 1.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResourceUpdate);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(GlobalMapAward other) {
    if (other == null) {
      return;
    }
    if (other.PlayerTotalBoosters != 0) {
      PlayerTotalBoosters = other.PlayerTotalBoosters;
    }
    if (other.AllMembersTotalBoosters != 0) {
      AllMembersTotalBoosters = other.AllMembersTotalBoosters;
    }
    if (other.AllianceBoosters != 0) {
      AllianceBoosters = other.AllianceBoosters;
    }
    if (other.PlayerPoints != 0) {
      PlayerPoints = other.PlayerPoints;
    }
    if (other.AlliancePoints != 0) {
      AlliancePoints = other.AlliancePoints;
    }
    // Entries from other are appended after the existing ones, with no removal of duplicates.
    countryResults_.Add(other.countryResults_);
    if (other.GlobalMapStatus != 0) {
      GlobalMapStatus = other.GlobalMapStatus;
    }
    if (other.SeasonEndDate != 0L) {
      SeasonEndDate = other.SeasonEndDate;
    }
    if (other.SeasonFinishPreparatoryStageDate != 0L) {
      SeasonFinishPreparatoryStageDate = other.SeasonFinishPreparatoryStageDate;
    }
    // A present nested message is merged field by field into this one instead of replacing it; an
    // empty instance is created first if this side has none.
    if (other.resourceUpdate_ != null) {
      if (resourceUpdate_ == null) {
        resourceUpdate_ = new global::selrizo.ResourceUpdate();
      }
      ResourceUpdate.MergeFrom(other.ResourceUpdate);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Unknown tags, and known field numbers arriving with another wire type, are skipped
        // rather than rejected; the skipped data is not kept.
        default:
          input.SkipLastField();
          break;
        case 8: {
          PlayerTotalBoosters = input.ReadInt32();
          break;
        }
        case 16: {
          AllMembersTotalBoosters = input.ReadInt32();
          break;
        }
        case 24: {
          AllianceBoosters = input.ReadInt32();
          break;
        }
        case 32: {
          PlayerPoints = input.ReadInt32();
          break;
        }
        case 40: {
          AlliancePoints = input.ReadInt32();
          break;
        }
        // Each tag-50 record parses one CountrySeasonResult and appends it to the list already
        // present.
        case 50: {
          countryResults_.AddEntriesFrom(input, _repeated_countryResults_codec);
          break;
        }
        case 56: {
          // The integer is cast without checking, so a number that SeasonStatus does not name is
          // stored as-is and written back out unchanged.
          globalMapStatus_ = (global::selrizo.SeasonStatus) input.ReadEnum();
          break;
        }
        case 64: {
          SeasonEndDate = input.ReadInt64();
          break;
        }
        case 72: {
          SeasonFinishPreparatoryStageDate = input.ReadInt64();
          break;
        }
        // Several field-10 records merge into the same instance instead of the later one replacing
        // the earlier.
        case 82: {
          if (resourceUpdate_ == null) {
            resourceUpdate_ = new global::selrizo.ResourceUpdate();
          }
          input.ReadMessage(resourceUpdate_);
          break;
        }
      }
    }
  }

}

/// <summary>
/// Message of four int fields, numbered 1 to 4, that GlobalMapAward carries as repeated field 6.
/// </summary>
public sealed class CountrySeasonResult : pb::IMessage<CountrySeasonResult> {
  private static readonly pb::MessageParser<CountrySeasonResult> _parser = new pb::MessageParser<CountrySeasonResult>(() => new CountrySeasonResult());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<CountrySeasonResult> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Position 27 in the AllianceReflection message list, right after GlobalMapAward at 26.
    get { return global::selrizo.AllianceReflection.Descriptor.MessageTypes[27]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CountrySeasonResult() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CountrySeasonResult(CountrySeasonResult other) : this() {
    countryId_ = other.countryId_;
    chipId_ = other.chipId_;
    place_ = other.place_;
    rating_ = other.rating_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CountrySeasonResult Clone() {
    return new CountrySeasonResult(this);
  }

  /// <summary>Field number for the "countryId" field.</summary>
  public const int CountryIdFieldNumber = 1;
  private int countryId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CountryId {
    get { return countryId_; }
    set {
      countryId_ = value;
    }
  }

  /// <summary>Field number for the "chipId" field.</summary>
  public const int ChipIdFieldNumber = 2;
  private int chipId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int ChipId {
    get { return chipId_; }
    set {
      chipId_ = value;
    }
  }

  /// <summary>Field number for the "place" field.</summary>
  public const int PlaceFieldNumber = 3;
  private int place_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Place {
    get { return place_; }
    set {
      place_ = value;
    }
  }

  /// <summary>Field number for the "rating" field.</summary>
  public const int RatingFieldNumber = 4;
  private int rating_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Rating {
    get { return rating_; }
    set {
      rating_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // A non-CountrySeasonResult argument becomes null and so compares unequal.
    return Equals(other as CountrySeasonResult);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(CountrySeasonResult other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (CountryId != other.CountryId) return false;
    if (ChipId != other.ChipId) return false;
    if (Place != other.Place) return false;
    if (Rating != other.Rating) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Zero fields are skipped and the rest are XORed into 1; for example CountryId 3 and Place 2
    // give 1 ^ 3 ^ 2 = 0.
    int hash = 1;
    if (CountryId != 0) hash ^= CountryId.GetHashCode();
    if (ChipId != 0) hash ^= ChipId.GetHashCode();
    if (Place != 0) hash ^= Place.GetHashCode();
    if (Rating != 0) hash ^= Rating.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (CountryId != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(CountryId);
    }
    if (ChipId != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(ChipId);
    }
    if (Place != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Place);
    }
    if (Rating != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(Rating);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (CountryId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CountryId);
    }
    if (ChipId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChipId);
    }
    if (Place != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Place);
    }
    if (Rating != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rating);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(CountrySeasonResult other) {
    if (other == null) {
      return;
    }
    if (other.CountryId != 0) {
      CountryId = other.CountryId;
    }
    if (other.ChipId != 0) {
      ChipId = other.ChipId;
    }
    if (other.Place != 0) {
      Place = other.Place;
    }
    if (other.Rating != 0) {
      Rating = other.Rating;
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
          CountryId = input.ReadInt32();
          break;
        }
        case 16: {
          ChipId = input.ReadInt32();
          break;
        }
        case 24: {
          Place = input.ReadInt32();
          break;
        }
        case 32: {
          Rating = input.ReadInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Message with one enum field, Status, field number 1.
/// </summary>
public sealed class UpdateGlobalMapStatus : pb::IMessage<UpdateGlobalMapStatus> {
  private static readonly pb::MessageParser<UpdateGlobalMapStatus> _parser = new pb::MessageParser<UpdateGlobalMapStatus>(() => new UpdateGlobalMapStatus());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<UpdateGlobalMapStatus> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Position 28 in the AllianceReflection message list.
    get { return global::selrizo.AllianceReflection.Descriptor.MessageTypes[28]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UpdateGlobalMapStatus() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UpdateGlobalMapStatus(UpdateGlobalMapStatus other) : this() {
    // The single enum field is copied by value.
    status_ = other.status_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UpdateGlobalMapStatus Clone() {
    return new UpdateGlobalMapStatus(this);
  }

  /// <summary>Field number for the "status" field.</summary>
  public const int StatusFieldNumber = 1;
  private global::selrizo.SeasonStatus status_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::selrizo.SeasonStatus Status {
    get { return status_; }
    set {
      status_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as UpdateGlobalMapStatus);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(UpdateGlobalMapStatus other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Status != other.Status) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // With Status at zero the hash stays 1, the same as a freshly constructed message.
    if (Status != 0) hash ^= Status.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // A zero Status writes nothing, so the default message encodes to an empty byte sequence.
    if (Status != 0) {
      output.WriteRawTag(8);
      output.WriteEnum((int) Status);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    // Returns 0 for the default status; otherwise one tag byte plus the varint length of the
    // enum's integer.
    if (Status != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(UpdateGlobalMapStatus other) {
    if (other == null) {
      return;
    }
    // A zero Status in other cannot clear a non-zero Status here.
    if (other.Status != 0) {
      Status = other.Status;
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
          // Assigns the field directly; the cast accepts any integer, including values that
          // SeasonStatus does not name.
          status_ = (global::selrizo.SeasonStatus) input.ReadEnum();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code

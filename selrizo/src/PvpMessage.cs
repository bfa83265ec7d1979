/*
 * Defines four protobuf message types: a bot summary record, a pair of opponent id and message id,
 * a match start request and a debug request. Each type serializes the same way. CalculateSize
 * totals the encoded length, and WriteTo emits the fields in ascending field-number order, each
 * after its one-byte tag. MergeFrom(CodedInputStream) reads tags until the input is exhausted,
 * dispatches on each tag and skips unknown ones. Plain scalar fields at their default value are
 * neither written nor merged, so on the wire they look the same as absent fields. The nullable
 * wrapper fields instead keep null (unset) apart from zero or false.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {
  public sealed partial class PvpBotShortInfo : pb::IMessage<PvpBotShortInfo> {
    /// <summary>
    /// One shared parser for all parses; the factory lambda gives each parse a fresh, empty
    /// instance to merge bytes into.
    /// </summary>
    private static readonly pb::MessageParser<PvpBotShortInfo> _parser = new pb::MessageParser<PvpBotShortInfo>(() => new PvpBotShortInfo());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PvpBotShortInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The index refers to this type's position in the PvpReflection file descriptor, so it must
      // follow the message declaration order there.
      get { return global::selrizo.PvpReflection.Descriptor.MessageTypes[13]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PvpBotShortInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PvpBotShortInfo(PvpBotShortInfo other) : this() {
      // Scalars and immutable strings can be copied as they are; the three nested messages further
      // down are cloned instead.
      id_ = other.id_;
      teamName_ = other.teamName_;
      countryId_ = other.countryId_;
      allianceId_ = other.allianceId_;
      allianceTitle_ = other.allianceTitle_;
      // Nested messages are deep-cloned so the copy and the source never share a mutable
      // sub-object; a null source field stays null (absent).
      AllianceEmblem = other.allianceEmblem_ != null ? other.AllianceEmblem.Clone() : null;
      top11_ = other.top11_;
      pro11_ = other.pro11_;
      Tshirt = other.tshirt_ != null ? other.Tshirt.Clone() : null;
      elo_ = other.elo_;
      shortFormation_ = other.shortFormation_;
      Strategy = other.strategy_ != null ? other.Strategy.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PvpBotShortInfo Clone() {
      return new PvpBotShortInfo(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private long id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "team_name" field.</summary>
    public const int TeamNameFieldNumber = 2;
    /// <summary>
    /// Strings start empty rather than null, which is what lets WriteTo, CalculateSize and
    /// GetHashCode test Length without a null check.
    /// </summary>
    private string teamName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TeamName {
      get { return teamName_; }
      set {
        // Assigning null throws ArgumentNullException; use "" to clear the field.
        teamName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "country_id" field.</summary>
    public const int CountryIdFieldNumber = 3;
    private int countryId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CountryId {
      get { return countryId_; }
      set {
        countryId_ = value;
      }
    }

    /// <summary>Field number for the "alliance_id" field.</summary>
    public const int AllianceIdFieldNumber = 4;
    private long allianceId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long AllianceId {
      get { return allianceId_; }
      set {
        allianceId_ = value;
      }
    }

    /// <summary>Field number for the "alliance_title" field.</summary>
    public const int AllianceTitleFieldNumber = 5;
    private string allianceTitle_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string AllianceTitle {
      get { return allianceTitle_; }
      set {
        allianceTitle_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "alliance_emblem" field.</summary>
    public const int AllianceEmblemFieldNumber = 6;
    /// <summary>
    /// Null means the emblem is absent; unlike the string setters, this setter accepts null.
    /// </summary>
    private global::selrizo.AllianceEmblem allianceEmblem_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.AllianceEmblem AllianceEmblem {
      get { return allianceEmblem_; }
      set {
        allianceEmblem_ = value;
      }
    }

    /// <summary>Field number for the "top_11" field.</summary>
    public const int Top11FieldNumber = 7;
    private int top11_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Top11 {
      get { return top11_; }
      set {
        top11_ = value;
      }
    }

    /// <summary>Field number for the "pro_11" field.</summary>
    public const int Pro11FieldNumber = 8;
    private int pro11_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Pro11 {
      get { return pro11_; }
      set {
        pro11_ = value;
      }
    }

    /// <summary>Field number for the "tshirt" field.</summary>
    public const int TshirtFieldNumber = 9;
    private global::selrizo.Tshirt tshirt_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Tshirt Tshirt {
      get { return tshirt_; }
      set {
        tshirt_ = value;
      }
    }

    /// <summary>Field number for the "elo" field.</summary>
    public const int EloFieldNumber = 10;
    /// <summary>
    /// A negative Elo is legal, but as int32 it is sign-extended to a 10-byte varint on the wire.
    /// </summary>
    private int elo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Elo {
      get { return elo_; }
      set {
        elo_ = value;
      }
    }

    /// <summary>Field number for the "short_formation" field.</summary>
    public const int ShortFormationFieldNumber = 11;
    private string shortFormation_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ShortFormation {
      get { return shortFormation_; }
      set {
        shortFormation_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "strategy" field.</summary>
    public const int StrategyFieldNumber = 12;
    private global::selrizo.Strategy strategy_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Strategy Strategy {
      get { return strategy_; }
      set {
        strategy_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PvpBotShortInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PvpBotShortInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (TeamName != other.TeamName) return false;
      if (CountryId != other.CountryId) return false;
      if (AllianceId != other.AllianceId) return false;
      if (AllianceTitle != other.AllianceTitle) return false;
      if (!object.Equals(AllianceEmblem, other.AllianceEmblem)) return false;
      if (Top11 != other.Top11) return false;
      if (Pro11 != other.Pro11) return false;
      if (!object.Equals(Tshirt, other.Tshirt)) return false;
      if (Elo != other.Elo) return false;
      if (ShortFormation != other.ShortFormation) return false;
      if (!object.Equals(Strategy, other.Strategy)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Begins at 1 and XORs in the hash of each non-default field. Equal messages therefore
      // always hash equal, because defaults are skipped on both sides.
      int hash = 1;
      if (Id != 0L) hash ^= Id.GetHashCode();
      if (TeamName.Length != 0) hash ^= TeamName.GetHashCode();
      if (CountryId != 0) hash ^= CountryId.GetHashCode();
      if (AllianceId != 0L) hash ^= AllianceId.GetHashCode();
      if (AllianceTitle.Length != 0) hash ^= AllianceTitle.GetHashCode();
      if (allianceEmblem_ != null) hash ^= AllianceEmblem.GetHashCode();
      if (Top11 != 0) hash ^= Top11.GetHashCode();
      if (Pro11 != 0) hash ^= Pro11.GetHashCode();
      if (tshirt_ != null) hash ^= Tshirt.GetHashCode();
      if (Elo != 0) hash ^= Elo.GetHashCode();
      if (ShortFormation.Length != 0) hash ^= ShortFormation.GetHashCode();
      if (strategy_ != null) hash ^= Strategy.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces the JSON form for debugging and logging, not the binary wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(Id);
      }
      if (TeamName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(TeamName);
      }
      if (CountryId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(CountryId);
      }
      if (AllianceId != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(AllianceId);
      }
      if (AllianceTitle.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(AllianceTitle);
      }
      if (allianceEmblem_ != null) {
        // Tag 50 = 6<<3|2; WriteMessage writes the nested message's length prefix before its
        // bytes.
        output.WriteRawTag(50);
        output.WriteMessage(AllianceEmblem);
      }
      if (Top11 != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Top11);
      }
      if (Pro11 != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(Pro11);
      }
      if (tshirt_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(Tshirt);
      }
      if (Elo != 0) {
        // Tag 80 = 10<<3|0. It needs only one byte because every tag in this type is below 128.
        output.WriteRawTag(80);
        output.WriteInt32(Elo);
      }
      if (ShortFormation.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(ShortFormation);
      }
      if (strategy_ != null) {
        output.WriteRawTag(98);
        output.WriteMessage(Strategy);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0L) {
        // For example, Id = 300 takes a 2-byte varint, so this field adds 3 bytes. A negative Id
        // takes 10 bytes, so it adds 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Id);
      }
      if (TeamName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TeamName);
      }
      if (CountryId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CountryId);
      }
      if (AllianceId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AllianceId);
      }
      if (AllianceTitle.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AllianceTitle);
      }
      if (allianceEmblem_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AllianceEmblem);
      }
      if (Top11 != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Top11);
      }
      if (Pro11 != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pro11);
      }
      if (tshirt_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Tshirt);
      }
      if (Elo != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Elo);
      }
      if (ShortFormation.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ShortFormation);
      }
      if (strategy_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Strategy);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PvpBotShortInfo other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0L) {
        Id = other.Id;
      }
      if (other.TeamName.Length != 0) {
        TeamName = other.TeamName;
      }
      if (other.CountryId != 0) {
        CountryId = other.CountryId;
      }
      if (other.AllianceId != 0L) {
        AllianceId = other.AllianceId;
      }
      if (other.AllianceTitle.Length != 0) {
        AllianceTitle = other.AllianceTitle;
      }
      // Nested messages merge recursively instead of being replaced. An empty instance is created
      // first if needed, so fields of the existing emblem that other leaves unset survive.
      if (other.allianceEmblem_ != null) {
        if (allianceEmblem_ == null) {
          allianceEmblem_ = new global::selrizo.AllianceEmblem();
        }
        AllianceEmblem.MergeFrom(other.AllianceEmblem);
      }
      if (other.Top11 != 0) {
        Top11 = other.Top11;
      }
      if (other.Pro11 != 0) {
        Pro11 = other.Pro11;
      }
      if (other.tshirt_ != null) {
        if (tshirt_ == null) {
          tshirt_ = new global::selrizo.Tshirt();
        }
        Tshirt.MergeFrom(other.Tshirt);
      }
      if (other.Elo != 0) {
        Elo = other.Elo;
      }
      if (other.ShortFormation.Length != 0) {
        ShortFormation = other.ShortFormation;
      }
      if (other.strategy_ != null) {
        if (strategy_ == null) {
          strategy_ = new global::selrizo.Strategy();
        }
        Strategy.MergeFrom(other.Strategy);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are consumed and dropped, so fields this type does not define are lost
            // on a parse-and-reserialize round trip.
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadInt64();
            break;
          }
          case 18: {
            TeamName = input.ReadString();
            break;
          }
          case 24: {
            CountryId = input.ReadInt32();
            break;
          }
          case 32: {
            AllianceId = input.ReadInt64();
            break;
          }
          case 42: {
            AllianceTitle = input.ReadString();
            break;
          }
          case 50: {
            if (allianceEmblem_ == null) {
              allianceEmblem_ = new global::selrizo.AllianceEmblem();
            }
            // ReadMessage merges into the existing instance, so repeated occurrences of field 6
            // combine rather than replace each other.
            input.ReadMessage(allianceEmblem_);
            break;
          }
          case 56: {
            Top11 = input.ReadInt32();
            break;
          }
          case 64: {
            Pro11 = input.ReadInt32();
            break;
          }
          case 74: {
            if (tshirt_ == null) {
              tshirt_ = new global::selrizo.Tshirt();
            }
            input.ReadMessage(tshirt_);
            break;
          }
          case 80: {
            Elo = input.ReadInt32();
            break;
          }
          case 90: {
            ShortFormation = input.ReadString();
            break;
          }
          case 98: {
            if (strategy_ == null) {
              strategy_ = new global::selrizo.Strategy();
            }
            input.ReadMessage(strategy_);
            break;
          }
        }
      }
    }
  }

  public sealed partial class PvpMessage : pb::IMessage<PvpMessage> {
    /// <summary>
    /// Parser for PvpMessage; each parse starts from a new empty instance.
    /// </summary>
    private static readonly pb::MessageParser<PvpMessage> _parser = new pb::MessageParser<PvpMessage>(() => new PvpMessage());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PvpMessage> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.PvpReflection.Descriptor.MessageTypes[14]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PvpMessage() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PvpMessage(PvpMessage other) : this() {
      opponentId_ = other.opponentId_;
      messageId_ = other.messageId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PvpMessage Clone() {
      return new PvpMessage(this);
    }

    /// <summary>Field number for the "opponent_id" field.</summary>
    public const int OpponentIdFieldNumber = 1;
    private long opponentId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long OpponentId {
      get { return opponentId_; }
      set {
        opponentId_ = value;
      }
    }

    /// <summary>Field number for the "message_id" field.</summary>
    public const int MessageIdFieldNumber = 2;
    private int messageId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MessageId {
      get { return messageId_; }
      set {
        messageId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PvpMessage);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PvpMessage other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (OpponentId != other.OpponentId) return false;
      if (MessageId != other.MessageId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (OpponentId != 0L) hash ^= OpponentId.GetHashCode();
      if (MessageId != 0) hash ^= MessageId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (OpponentId != 0L) {
        // Tag 8 = field 1 varint. A zero OpponentId is not written, so the receiver cannot tell
        // zero from absent.
        output.WriteRawTag(8);
        output.WriteInt64(OpponentId);
      }
      if (MessageId != 0) {
        // Tag 16 = 2<<3|0.
        output.WriteRawTag(16);
        output.WriteInt32(MessageId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (OpponentId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OpponentId);
      }
      if (MessageId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MessageId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PvpMessage other) {
      if (other == null) {
        return;
      }
      if (other.OpponentId != 0L) {
        OpponentId = other.OpponentId;
      }
      if (other.MessageId != 0) {
        MessageId = other.MessageId;
      }
    }

    /// <summary>
    /// Same tag loop as the other types: 8 reads OpponentId, 16 reads MessageId, and anything else
    /// is skipped.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            OpponentId = input.ReadInt64();
            break;
          }
          case 16: {
            MessageId = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public sealed partial class StartMatchRequest : pb::IMessage<StartMatchRequest> {
    private static readonly pb::MessageParser<StartMatchRequest> _parser = new pb::MessageParser<StartMatchRequest>(() => new StartMatchRequest());
    /// <summary>
    /// Tag 18 = 2&lt;&lt;3|2: the optional int64 travels as a length-delimited wrapper message, not
    /// as a bare varint, so a present 0 is still sent.
    /// </summary>
    private static readonly pb::FieldCodec<long?> _single_opponentId_codec = pb::FieldCodec.ForStructWrapper<long>(18);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StartMatchRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.PvpReflection.Descriptor.MessageTypes[15]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StartMatchRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StartMatchRequest(StartMatchRequest other) : this() {
      matchType_ = other.matchType_;
      // Going through the property copies the nullable value, including null.
      OpponentId = other.OpponentId;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StartMatchRequest Clone() {
      return new StartMatchRequest(this);
    }

    /// <summary>Field number for the "match_type" field.</summary>
    public const int MatchTypeFieldNumber = 1;
    /// <summary>
    /// UndefinedMatchType serves as the unset value: it is never written and never merged over an
    /// existing type.
    /// </summary>
    private global::selrizo.MatchType matchType_ = global::selrizo.MatchType.UndefinedMatchType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.MatchType MatchType {
      get { return matchType_; }
      set {
        matchType_ = value;
      }
    }

    /// <summary>Field number for the "opponent_id" field.</summary>
    public const int OpponentIdFieldNumber = 2;
    /// <summary>
    /// Null means no opponent was given, and 0 is a distinct value that is still sent.
    /// </summary>
    private long? opponentId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long? OpponentId {
      get { return opponentId_; }
      set {
        opponentId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as StartMatchRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StartMatchRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (MatchType != other.MatchType) return false;
      // Nullable comparison: null against 0 is unequal, and null against null is equal.
      if (OpponentId != other.OpponentId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (MatchType != global::selrizo.MatchType.UndefinedMatchType) hash ^= MatchType.GetHashCode();
      // The hash includes OpponentId only when it is set, which mirrors the null rule in Equals.
      if (opponentId_ != null) hash ^= OpponentId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 = field 1 varint; the enum goes out as its integer value.
      if (MatchType != global::selrizo.MatchType.UndefinedMatchType) {
        output.WriteRawTag(8);
        output.WriteEnum((int) MatchType);
      }
      if (opponentId_ != null) {
        // The codec writes tag 18 and then the wrapper holding the value.
        _single_opponentId_codec.WriteTagAndValue(output, OpponentId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (MatchType != global::selrizo.MatchType.UndefinedMatchType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) MatchType);
      }
      if (opponentId_ != null) {
        // Includes the tag and the wrapper's length prefix, so it is larger than a plain int64
        // field with the same value.
        size += _single_opponentId_codec.CalculateSizeWithTag(OpponentId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StartMatchRequest other) {
      if (other == null) {
        return;
      }
      if (other.MatchType != global::selrizo.MatchType.UndefinedMatchType) {
        MatchType = other.MatchType;
      }
      if (other.opponentId_ != null) {
        // A set value in other is taken if this one is unset or the incoming value is nonzero. For
        // example, 5 merged with 0 stays 5, while null merged with 0 becomes 0.
        if (opponentId_ == null || other.OpponentId != 0L) {
          OpponentId = other.OpponentId;
        }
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
            // The cast accepts any integer, so numbers with no named MatchType member are stored
            // as they are.
            matchType_ = (global::selrizo.MatchType) input.ReadEnum();
            break;
          }
          case 18: {
            long? value = _single_opponentId_codec.Read(input);
            // Same rule as merging from a message. A later 0 does not replace an earlier nonzero
            // value, while it does fill an unset field.
            if (opponentId_ == null || value != 0L) {
              OpponentId = value;
            }
            break;
          }
        }
      }
    }
  }

  public sealed partial class DebugPvpRequest : pb::IMessage<DebugPvpRequest> {
    private static readonly pb::MessageParser<DebugPvpRequest> _parser = new pb::MessageParser<DebugPvpRequest>(() => new DebugPvpRequest());
    /// <summary>
    /// Tag 10 = 1&lt;&lt;3|2: the optional bool is sent as a length-delimited wrapper, so false can
    /// be told apart from unset.
    /// </summary>
    private static readonly pb::FieldCodec<bool?> _single_resetSuggestedOpponentsTimeout_codec = pb::FieldCodec.ForStructWrapper<bool>(10);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DebugPvpRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.PvpReflection.Descriptor.MessageTypes[16]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DebugPvpRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DebugPvpRequest(DebugPvpRequest other) : this() {
      // Copies the nullable flag, including null.
      ResetSuggestedOpponentsTimeout = other.ResetSuggestedOpponentsTimeout;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DebugPvpRequest Clone() {
      return new DebugPvpRequest(this);
    }

    /// <summary>Field number for the "reset_suggested_opponents_timeout" field.</summary>
    public const int ResetSuggestedOpponentsTimeoutFieldNumber = 1;
    /// <summary>
    /// There are three states: null (not sent), false and true.
    /// </summary>
    private bool? resetSuggestedOpponentsTimeout_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool? ResetSuggestedOpponentsTimeout {
      get { return resetSuggestedOpponentsTimeout_; }
      set {
        resetSuggestedOpponentsTimeout_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DebugPvpRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DebugPvpRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Nullable comparison, so null and false are unequal.
      if (ResetSuggestedOpponentsTimeout != other.ResetSuggestedOpponentsTimeout) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (resetSuggestedOpponentsTimeout_ != null) hash ^= ResetSuggestedOpponentsTimeout.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (resetSuggestedOpponentsTimeout_ != null) {
        // Written only when set; a false value is still sent inside its wrapper.
        _single_resetSuggestedOpponentsTimeout_codec.WriteTagAndValue(output, ResetSuggestedOpponentsTimeout);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (resetSuggestedOpponentsTimeout_ != null) {
        size += _single_resetSuggestedOpponentsTimeout_codec.CalculateSizeWithTag(ResetSuggestedOpponentsTimeout);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DebugPvpRequest other) {
      if (other == null) {
        return;
      }
      if (other.resetSuggestedOpponentsTimeout_ != null) {
        // An incoming false fills an unset field but never clears an existing true. For example,
        // true merged with false stays true, while null merged with false becomes false.
        if (resetSuggestedOpponentsTimeout_ == null || other.ResetSuggestedOpponentsTimeout != false) {
          ResetSuggestedOpponentsTimeout = other.ResetSuggestedOpponentsTimeout;
        }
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
            bool? value = _single_resetSuggestedOpponentsTimeout_codec.Read(input);
            // The parser applies the same rule: a later false in the stream does not overwrite an
            // earlier true.
            if (resetSuggestedOpponentsTimeout_ == null || value != false) {
              ResetSuggestedOpponentsTimeout = value;
            }
            break;
          }
        }
      }
    }
  }
}

#endregion Designer generated code

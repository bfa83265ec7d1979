/*
 * Holds two protobuf message types: one alliance's row in a rating list with seven fields, and the
 * result of creating an alliance, which pairs full alliance info with a resource update. Each type
 * reads itself tag by tag from a CodedInputStream in MergeFrom and writes its non-default fields
 * in field order in WriteTo. CalculateSize must match WriteTo field for field, because it reports
 * the byte count of that same output. Nested message fields are created lazily on read or merge
 * and deep-copied on clone, while scalars are copied by value.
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
  /// Each of the seven fields sits in a private backing field next to its wire field number. Zero,
  /// the empty string and null all count as unset, so such values are never written, hashed or
  /// merged.
  /// </summary>
  public sealed class AllianceRatingMember : pb::IMessage<AllianceRatingMember> {
    /// <summary>
    /// Shared parser that builds each instance with the parameterless constructor and then fills it
    /// through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<AllianceRatingMember> _parser = new pb::MessageParser<AllianceRatingMember>(() => new AllianceRatingMember());
    public const int AllianceIdFieldNumber = 1;
    private long allianceId_;
    public const int TitleFieldNumber = 2;
    /// <summary>
    /// Starts as empty rather than null, so the Title.Length checks in the size, write, hash and
    /// merge paths never meet null. The setter keeps this rule by rejecting null.
    /// </summary>
    private string title_ = "";
    public const int EmblemFieldNumber = 3;
    /// <summary>
    /// Null means the emblem is absent; an instance is created only when a read or merge brings one
    /// in.
    /// </summary>
    private AllianceEmblem emblem_;
    public const int LanguageFieldNumber = 4;
    /// <summary>
    /// Enum number 0 is the default and is treated as unset everywhere below.
    /// </summary>
    private Language language_ = 0;
    public const int PointsFieldNumber = 5;
    private int points_;
    public const int LevelFieldNumber = 6;
    private int level_;
    public const int MembersFieldNumber = 7;
    private int members_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AllianceRatingMember> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up entry 29 of AllianceReflection's message list, so this index must stay in step
      // with where the message sits in that descriptor.
      get { return global::selrizo.AllianceReflection.Descriptor.MessageTypes[29]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceRatingMember() {
    }

    /// <summary>
    /// Scalars and the string reference are copied directly, which is enough because strings are
    /// immutable. Emblem is cloned, so the copy and the source never share a mutable nested
    /// message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceRatingMember(AllianceRatingMember other) : this() {
      allianceId_ = other.allianceId_;
      title_ = other.title_;
      Emblem = other.emblem_ != null ? other.Emblem.Clone() : null;
      language_ = other.language_;
      points_ = other.points_;
      level_ = other.level_;
      members_ = other.members_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceRatingMember Clone() {
      return new AllianceRatingMember(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long AllianceId {
      get { return allianceId_; }
      set {
        allianceId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Title {
      get { return title_; }
      set {
        // ProtoPreconditions.CheckNotNull throws ArgumentNullException on null, so Title can be
        // empty but never null.
        title_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceEmblem Emblem {
      get { return emblem_; }
      set {
        emblem_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Language Language {
      get { return language_; }
      set {
        language_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Points {
      get { return points_; }
      set {
        points_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Members {
      get { return members_; }
      set {
        members_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AllianceRatingMember);
    }

    /// <summary>
    /// Compares field by field after the null and same-reference shortcuts. Emblem goes through
    /// object.Equals, which is true when both are null and otherwise defers to the emblem's own
    /// Equals.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AllianceRatingMember other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (AllianceId != other.AllianceId) return false;
      if (Title != other.Title) return false;
      if (!object.Equals(Emblem, other.Emblem)) return false;
      if (Language != other.Language) return false;
      if (Points != other.Points) return false;
      if (Level != other.Level) return false;
      if (Members != other.Members) return false;
      return true;
    }

    /// <summary>
    /// Starts from 1 and XORs in the hash of each non-default field, skipping defaults just as the
    /// write path does. For example, Points 7 with everything else unset gives 1 ^ 7 = 6, because
    /// an int hashes to its own value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (AllianceId != 0L) hash ^= AllianceId.GetHashCode();
      if (Title.Length != 0) hash ^= Title.GetHashCode();
      if (emblem_ != null) hash ^= Emblem.GetHashCode();
      if (Language != 0) hash ^= Language.GetHashCode();
      if (Points != 0) hash ^= Points.GetHashCode();
      if (Level != 0) hash ^= Level.GetHashCode();
      if (Members != 0) hash ^= Members.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Each raw tag is the field number shifted left three bits plus the wire type. So 8 is field 1
    /// as a varint, 18 and 26 are fields 2 and 3 length-delimited, and 32, 40, 48 and 56 are fields
    /// 4 to 7 as varints. An all-default message writes no bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (AllianceId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(AllianceId);
      }
      if (Title.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Title);
      }
      if (emblem_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Emblem);
      }
      if (Language != 0) {
        output.WriteRawTag(32);
        output.WriteEnum((int) Language);
      }
      if (Points != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Points);
      }
      if (Level != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Level);
      }
      if (Members != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Members);
      }
    }

    /// <summary>
    /// Each present field adds one tag byte, since every field number here is below 16, plus its
    /// encoded value. For example, AllianceId 300 needs a two-byte varint and contributes 3. A
    /// negative Points costs 1 + 10, because int32 values are sign-extended to ten bytes.
    /// </summary>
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
      if (Language != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Language);
      }
      if (Points != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Points);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (Members != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Members);
      }
      return size;
    }

    /// <summary>
    /// A scalar is overwritten only when the source holds a non-default value, so merging can set
    /// fields but never reset one to zero or empty. Emblem is merged into the existing instance, or
    /// into a fresh one, rather than replaced.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AllianceRatingMember other) {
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
        if (emblem_ == null) {
          emblem_ = new global::selrizo.AllianceEmblem();
        }
        Emblem.MergeFrom(other.Emblem);
      }
      if (other.Language != 0) {
        Language = other.Language;
      }
      if (other.Points != 0) {
        Points = other.Points;
      }
      if (other.Level != 0) {
        Level = other.Level;
      }
      if (other.Members != 0) {
        Members = other.Members;
      }
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of input. Any tag not listed is skipped with
    /// SkipLastField, so unknown fields are dropped instead of causing a failure. A scalar seen
    /// twice keeps the last value read, while a repeated emblem is merged into the one already
    /// read.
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
            input.ReadMessage(emblem_);
            break;
          }
          case 32: {
            // Assigns the backing field directly from the cast raw number, so an enum number with
            // no named member is kept as that number.
            language_ = (global::selrizo.Language) input.ReadEnum();
            break;
          }
          case 40: {
            Points = input.ReadInt32();
            break;
          }
          case 48: {
            Level = input.ReadInt32();
            break;
          }
          case 56: {
            Members = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Two nested message fields, both null until they are set, read or merged. A null field is left
  /// out of the output, the size, the hash and the merge.
  /// </summary>
  public sealed class CreateAllianceResult : pb::IMessage<CreateAllianceResult> {
    private static readonly pb::MessageParser<CreateAllianceResult> _parser = new pb::MessageParser<CreateAllianceResult>(() => new CreateAllianceResult());
    public const int AllianceInfoFieldNumber = 1;
    private global::selrizo.FullAllianceInfo allianceInfo_;
    public const int ResourceUpdateFieldNumber = 2;
    private global::selrizo.ResourceUpdate resourceUpdate_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CreateAllianceResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 30 of AllianceReflection's list, the position right after AllianceRatingMember's
      // entry 29.
      get { return global::selrizo.AllianceReflection.Descriptor.MessageTypes[30]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CreateAllianceResult() {
    }

    /// <summary>
    /// Clones each present nested message so the copy owns its own instances; absent ones stay
    /// null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CreateAllianceResult(CreateAllianceResult other) : this() {
      AllianceInfo = other.allianceInfo_ != null ? other.AllianceInfo.Clone() : null;
      ResourceUpdate = other.resourceUpdate_ != null ? other.ResourceUpdate.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CreateAllianceResult Clone() {
      return new CreateAllianceResult(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.FullAllianceInfo AllianceInfo {
      get { return allianceInfo_; }
      set {
        allianceInfo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ResourceUpdate ResourceUpdate {
      get { return resourceUpdate_; }
      set {
        resourceUpdate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CreateAllianceResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CreateAllianceResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(AllianceInfo, other.AllianceInfo)) return false;
      if (!object.Equals(ResourceUpdate, other.ResourceUpdate)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (allianceInfo_ != null) hash ^= AllianceInfo.GetHashCode();
      if (resourceUpdate_ != null) hash ^= ResourceUpdate.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 10 is field 1 and tag 18 is field 2, both length-delimited. WriteMessage puts each
    /// message's length ahead of its bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (allianceInfo_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(AllianceInfo);
      }
      if (resourceUpdate_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(ResourceUpdate);
      }
    }

    /// <summary>
    /// ComputeMessageSize counts the nested message's length prefix plus its body, and the added 1
    /// is the tag byte.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (allianceInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AllianceInfo);
      }
      if (resourceUpdate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResourceUpdate);
      }
      return size;
    }

    /// <summary>
    /// Each present source message is merged into the local one, which is created first when null.
    /// Fields that are set locally but unset in the source therefore survive.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CreateAllianceResult other) {
      if (other == null) {
        return;
      }
      if (other.allianceInfo_ != null) {
        if (allianceInfo_ == null) {
          allianceInfo_ = new global::selrizo.FullAllianceInfo();
        }
        AllianceInfo.MergeFrom(other.AllianceInfo);
      }
      if (other.resourceUpdate_ != null) {
        if (resourceUpdate_ == null) {
          resourceUpdate_ = new global::selrizo.ResourceUpdate();
        }
        ResourceUpdate.MergeFrom(other.ResourceUpdate);
      }
    }

    /// <summary>
    /// Uses the same read loop as AllianceRatingMember, except that each occurrence of tag 10 or 18
    /// merges into the existing nested instance.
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
            if (allianceInfo_ == null) {
              allianceInfo_ = new global::selrizo.FullAllianceInfo();
            }
            input.ReadMessage(allianceInfo_);
            break;
          }
          case 18: {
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

  #endregion
}

#endregion Designer generated code

#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  #region Messages
  public sealed partial class Quest : pb::IMessage<Quest> {
    /// <summary>
    /// Shared parser whose factory lambda builds a fresh Quest for every parse, so parsed instances
    /// never share state.
    /// </summary>
    private static readonly pb::MessageParser<Quest> _parser = new pb::MessageParser<Quest>(() => new Quest());
    /// <summary>
    /// Codec for the repeated description_param strings, keyed by tag 50, which is field 6 shifted
    /// left three bits plus wire type 2 (length-delimited). WriteTo, CalculateSize and the stream
    /// MergeFrom all pass this same codec so framing, sizing and parsing agree.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_descriptionParam_codec
        = pb::FieldCodec.ForString(50);

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private int id_;

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 2;
    /// <summary>
    /// Starts at UndefinedQuestType, which is also the value WriteTo, CalculateSize and MergeFrom
    /// treat as absent.
    /// </summary>
    private global::selrizo.QuestType type_ = global::selrizo.QuestType.UndefinedQuestType;

    /// <summary>Field number for the "complete" field.</summary>
    public const int CompleteFieldNumber = 3;
    private bool complete_;

    /// <summary>Field number for the "show" field.</summary>
    public const int ShowFieldNumber = 4;
    private bool show_;

    /// <summary>Field number for the "reward" field.</summary>
    public const int RewardFieldNumber = 5;
    /// <summary>
    /// Null means no reward. The copy constructor, both merges, WriteTo and CalculateSize check for
    /// null before touching it.
    /// </summary>
    private global::selrizo.Reward reward_;

    /// <summary>Field number for the "description_param" field.</summary>
    public const int DescriptionParamFieldNumber = 6;
    /// <summary>
    /// Readonly with no property setter: callers add or clear entries in place, and MergeFrom
    /// appends to this list rather than swapping it.
    /// </summary>
    private readonly pbc::RepeatedField<string> descriptionParam_ = new pbc::RepeatedField<string>();

    /// <summary>Field number for the "current_progress" field.</summary>
    public const int CurrentProgressFieldNumber = 7;
    private long currentProgress_;

    /// <summary>Field number for the "total_progress" field.</summary>
    public const int TotalProgressFieldNumber = 8;
    private long totalProgress_;

    /// <summary>Field number for the "vip" field.</summary>
    public const int VipFieldNumber = 9;
    private bool vip_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Quest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 24 in the file descriptor's message list; it has to match this message's position in
      // the schema or reflection and JSON formatting get another type's descriptor.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[24]; }
    }

    /// <summary>
    /// Explicit interface member that forwards to the static Descriptor, so code holding only an
    /// IMessage sees the same schema.
    /// </summary>
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Quest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Quest(Quest other) : this() {
      // Scalars copy by value, Reward is cloned or left null, and the string list is cloned, so
      // later edits to the copy do not reach the source's Reward or list.
      id_ = other.id_;
      type_ = other.type_;
      complete_ = other.complete_;
      show_ = other.show_;
      Reward = other.reward_ != null ? other.Reward.Clone() : null;
      descriptionParam_ = other.descriptionParam_.Clone();
      currentProgress_ = other.currentProgress_;
      totalProgress_ = other.totalProgress_;
      vip_ = other.vip_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Quest Clone() {
      return new Quest(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.QuestType Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Complete {
      get { return complete_; }
      set {
        complete_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Show {
      get { return show_; }
      set {
        show_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Reward Reward {
      get { return reward_; }
      set {
        reward_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<string> DescriptionParam {
      get { return descriptionParam_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long CurrentProgress {
      get { return currentProgress_; }
      set {
        currentProgress_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TotalProgress {
      get { return totalProgress_; }
      set {
        totalProgress_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Vip {
      get { return vip_; }
      set {
        vip_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for anything that is not a Quest, which the typed overload turns
      // into false.
      return Equals(other as Quest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Quest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares field by field; Reward goes through object.Equals so two null rewards count as
      // equal, and the string lists compare element by element in order.
      if (Id != other.Id) return false;
      if (Type != other.Type) return false;
      if (Complete != other.Complete) return false;
      if (Show != other.Show) return false;
      if (!object.Equals(Reward, other.Reward)) return false;
      if(!descriptionParam_.Equals(other.descriptionParam_)) return false;
      if (CurrentProgress != other.CurrentProgress) return false;
      if (TotalProgress != other.TotalProgress) return false;
      if (Vip != other.Vip) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default scalars, plus the list's hash every time, even
      // when empty, so messages that Equals calls equal get equal hashes.
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Type != global::selrizo.QuestType.UndefinedQuestType) hash ^= Type.GetHashCode();
      if (Complete != false) hash ^= Complete.GetHashCode();
      if (Show != false) hash ^= Show.GetHashCode();
      if (reward_ != null) hash ^= Reward.GetHashCode();
      hash ^= descriptionParam_.GetHashCode();
      if (CurrentProgress != 0L) hash ^= CurrentProgress.GetHashCode();
      if (TotalProgress != 0L) hash ^= TotalProgress.GetHashCode();
      if (Vip != false) hash ^= Vip.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON for logs and debugging, not for storage.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in field-number order, each after its tag of field number shifted left
      // three bits OR wire type. Id is field 1 as a varint: (1 << 3) | 0 = 8. Type (16), Complete
      // (24) and Show (32) follow the same pattern.
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (Type != global::selrizo.QuestType.UndefinedQuestType) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Type);
      }
      if (Complete != false) {
        output.WriteRawTag(24);
        output.WriteBool(Complete);
      }
      if (Show != false) {
        output.WriteRawTag(32);
        output.WriteBool(Show);
      }
      // Tag 42 is (5 << 3) | 2. WriteMessage puts the nested Reward's length before its bytes,
      // which is why CalculateSize must be right for Reward as well.
      if (reward_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(Reward);
      }
      // Writes one tag-50 entry per string, in list order; an empty list writes nothing.
      descriptionParam_.WriteTo(output, _repeated_descriptionParam_codec);
      // Tags 56, 64 and 72 are fields 7, 8 and 9 as varints.
      if (CurrentProgress != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(CurrentProgress);
      }
      if (TotalProgress != 0L) {
        output.WriteRawTag(64);
        output.WriteInt64(TotalProgress);
      }
      if (Vip != false) {
        output.WriteRawTag(72);
        output.WriteBool(Vip);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must add up exactly the bytes WriteTo emits. Each leading 1 is a one-byte tag, which holds
      // because every field number here is below 16.
      int size = 0;
      if (Id != 0) {
        // Varint length of Id. For example, Id = 300 needs two varint bytes, so this adds 3. A
        // negative Int32 is sign-extended and always costs 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (Type != global::selrizo.QuestType.UndefinedQuestType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (Complete != false) {
        // One tag byte plus one byte for the bool.
        size += 1 + 1;
      }
      if (Show != false) {
        size += 1 + 1;
      }
      if (reward_ != null) {
        // ComputeMessageSize counts the length prefix as well as the nested message's own size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Reward);
      }
      size += descriptionParam_.CalculateSize(_repeated_descriptionParam_codec);
      if (CurrentProgress != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(CurrentProgress);
      }
      if (TotalProgress != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TotalProgress);
      }
      if (Vip != false) {
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Quest other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Type != global::selrizo.QuestType.UndefinedQuestType) {
        Type = other.Type;
      }
      if (other.Complete != false) {
        Complete = other.Complete;
      }
      if (other.Show != false) {
        Show = other.Show;
      }
      if (other.reward_ != null) {
        // An empty Reward is created and merged into, so other's Reward object is not assigned to
        // this message.
        if (reward_ == null) {
          reward_ = new global::selrizo.Reward();
        }
        Reward.MergeFrom(other.Reward);
      }
      // Appends without removing duplicates. Two params here plus two in other gives four.
      descriptionParam_.Add(other.descriptionParam_);
      if (other.CurrentProgress != 0L) {
        CurrentProgress = other.CurrentProgress;
      }
      if (other.TotalProgress != 0L) {
        TotalProgress = other.TotalProgress;
      }
      if (other.Vip != false) {
        Vip = other.Vip;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Unknown or mismatched tags are skipped and their data is discarded, so it is lost on
          // re-serialization.
          default:
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadInt32();
            break;
          }
          case 16: {
            // The number is cast with no range check, so a value outside QuestType is kept as its
            // raw number and written back unchanged.
            type_ = (global::selrizo.QuestType) input.ReadEnum();
            break;
          }
          case 24: {
            Complete = input.ReadBool();
            break;
          }
          case 32: {
            Show = input.ReadBool();
            break;
          }
          case 42: {
            // If tag 42 appears more than once, each occurrence merges into the same Reward
            // instead of replacing it.
            if (reward_ == null) {
              reward_ = new global::selrizo.Reward();
            }
            input.ReadMessage(reward_);
            break;
          }
          case 50: {
            // Appends each string for tag 50 in arrival order, so repeated occurrences accumulate.
            descriptionParam_.AddEntriesFrom(input, _repeated_descriptionParam_codec);
            break;
          }
          case 56: {
            // For scalar tags a later occurrence overwrites an earlier one.
            CurrentProgress = input.ReadInt64();
            break;
          }
          case 64: {
            TotalProgress = input.ReadInt64();
            break;
          }
          case 72: {
            Vip = input.ReadBool();
            break;
          }
        }
      }
    }
  }
  public sealed partial class QuestUpdateReward : pb::IMessage<QuestUpdateReward> {
    /// <summary>
    /// Shared parser whose factory builds a new QuestUpdateReward for every parse.
    /// </summary>
    private static readonly pb::MessageParser<QuestUpdateReward> _parser = new pb::MessageParser<QuestUpdateReward>(() => new QuestUpdateReward());
    private int dailyCurrent_;
    private int dailyTotal_;
    /// <summary>
    /// Nested resource update list; null until it is set, merged or parsed.
    /// </summary>
    private global::selrizo.ResourceUpdateList resourceUpdate_;
    private int achievementsReached_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<QuestUpdateReward> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 25 in SelrizoReflection's message list; must match this message's schema position.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[25]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QuestUpdateReward() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QuestUpdateReward(QuestUpdateReward other) : this() {
      // Copies the three ints and clones ResourceUpdate, so the copy does not share the nested
      // list object.
      dailyCurrent_ = other.dailyCurrent_;
      dailyTotal_ = other.dailyTotal_;
      ResourceUpdate = other.resourceUpdate_ != null ? other.ResourceUpdate.Clone() : null;
      achievementsReached_ = other.achievementsReached_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public QuestUpdateReward Clone() {
      return new QuestUpdateReward(this);
    }

    /// <summary>Field number for the "daily_current" field.</summary>
    public const int DailyCurrentFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DailyCurrent {
      get { return dailyCurrent_; }
      set {
        dailyCurrent_ = value;
      }
    }

    /// <summary>Field number for the "daily_total" field.</summary>
    public const int DailyTotalFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DailyTotal {
      get { return dailyTotal_; }
      set {
        dailyTotal_ = value;
      }
    }

    /// <summary>Field number for the "resource_update" field.</summary>
    public const int ResourceUpdateFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ResourceUpdateList ResourceUpdate {
      get { return resourceUpdate_; }
      set {
        resourceUpdate_ = value;
      }
    }

    /// <summary>Field number for the "achievements_reached" field.</summary>
    public const int AchievementsReachedFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AchievementsReached {
      get { return achievementsReached_; }
      set {
        achievementsReached_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Non-QuestUpdateReward arguments become null and so compare unequal.
      return Equals(other as QuestUpdateReward);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(QuestUpdateReward other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (DailyCurrent != other.DailyCurrent) return false;
      if (DailyTotal != other.DailyTotal) return false;
      // object.Equals makes two null ResourceUpdate values equal and otherwise defers to the
      // nested message's Equals.
      if (!object.Equals(ResourceUpdate, other.ResourceUpdate)) return false;
      if (AchievementsReached != other.AchievementsReached) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Same scheme as Quest: start at 1 and XOR only non-default fields.
      int hash = 1;
      if (DailyCurrent != 0) hash ^= DailyCurrent.GetHashCode();
      if (DailyTotal != 0) hash ^= DailyTotal.GetHashCode();
      if (resourceUpdate_ != null) hash ^= ResourceUpdate.GetHashCode();
      if (AchievementsReached != 0) hash ^= AchievementsReached.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tags 8, 16 and 32 are fields 1, 2 and 4 as varints; 26 is (3 << 3) | 2 for the
      // length-delimited ResourceUpdate.
      if (DailyCurrent != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(DailyCurrent);
      }
      if (DailyTotal != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(DailyTotal);
      }
      if (resourceUpdate_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ResourceUpdate);
      }
      if (AchievementsReached != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(AchievementsReached);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must match WriteTo byte for byte. For example, DailyCurrent = 5 and DailyTotal = 10 each
      // cost 1 + 1, giving 4 with the other fields unset.
      int size = 0;
      if (DailyCurrent != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DailyCurrent);
      }
      if (DailyTotal != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DailyTotal);
      }
      if (resourceUpdate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResourceUpdate);
      }
      if (AchievementsReached != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AchievementsReached);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(QuestUpdateReward other) {
      if (other == null) {
        return;
      }
      if (other.DailyCurrent != 0) {
        DailyCurrent = other.DailyCurrent;
      }
      if (other.DailyTotal != 0) {
        DailyTotal = other.DailyTotal;
      }
      if (other.resourceUpdate_ != null) {
        if (resourceUpdate_ == null) {
          resourceUpdate_ = new global::selrizo.ResourceUpdateList();
        }
        ResourceUpdate.MergeFrom(other.ResourceUpdate);
      }
      if (other.AchievementsReached != 0) {
        AchievementsReached = other.AchievementsReached;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Same tag loop as Quest: unknown tags are skipped, scalars take the last value seen, and
      // repeated tag 26 merges into one ResourceUpdate.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            DailyCurrent = input.ReadInt32();
            break;
          }
          case 16: {
            DailyTotal = input.ReadInt32();
            break;
          }
          case 26: {
            if (resourceUpdate_ == null) {
              resourceUpdate_ = new global::selrizo.ResourceUpdateList();
            }
            input.ReadMessage(resourceUpdate_);
            break;
          }
          case 32: {
            AchievementsReached = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
  public sealed partial class PurchaseQuest : pb::IMessage<PurchaseQuest> {
    /// <summary>
    /// Shared parser with a fresh-instance factory for PurchaseQuest.
    /// </summary>
    private static readonly pb::MessageParser<PurchaseQuest> _parser = new pb::MessageParser<PurchaseQuest>(() => new PurchaseQuest());
    private int id_;
    /// <summary>
    /// Boosters as a nested Int64ValueAndDelta; null means absent and nothing is written for it.
    /// </summary>
    private global::selrizo.Int64ValueAndDelta boosters_;

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;

    /// <summary>Field number for the "boosters" field.</summary>
    public const int BoostersFieldNumber = 2;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PurchaseQuest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 26 in SelrizoReflection's message list; must match this message's schema position.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[26]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PurchaseQuest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PurchaseQuest(PurchaseQuest other) : this() {
      id_ = other.id_;
      // Boosters is cloned, not shared, when present.
      Boosters = other.boosters_ != null ? other.Boosters.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PurchaseQuest Clone() {
      return new PurchaseQuest(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Int64ValueAndDelta Boosters {
      get { return boosters_; }
      set {
        boosters_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PurchaseQuest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PurchaseQuest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      // Two null Boosters compare equal through object.Equals.
      if (!object.Equals(Boosters, other.Boosters)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (boosters_ != null) hash ^= Boosters.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 carries Id as a varint; tag 18 is (2 << 3) | 2 for the length-delimited Boosters.
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (boosters_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Boosters);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // For example, Id = 1 with Boosters null gives a size of 2: one tag byte and one varint
      // byte.
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (boosters_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Boosters);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PurchaseQuest other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.boosters_ != null) {
        if (boosters_ == null) {
          boosters_ = new global::selrizo.Int64ValueAndDelta();
        }
        Boosters.MergeFrom(other.Boosters);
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
            Id = input.ReadInt32();
            break;
          }
          case 18: {
            // The nested message is created on first sight of tag 18, and later occurrences merge
            // into it.
            if (boosters_ == null) {
              boosters_ = new global::selrizo.Int64ValueAndDelta();
            }
            input.ReadMessage(boosters_);
            break;
          }
        }
      }
    }
  }
  public sealed partial class Transfer : pb::IMessage<Transfer> {
    private static readonly pb::MessageParser<Transfer> _parser = new pb::MessageParser<Transfer>(() => new Transfer());
    /// <summary>
    /// Codec for kickers under tag 10, (1 &lt;&lt; 3) | 2. Each kicker is framed as its own
    /// length-delimited entry and parsed with TransferKicker.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.TransferKicker> _repeated_kickers_codec
        = pb::FieldCodec.ForMessage(10, global::selrizo.TransferKicker.Parser);
    /// <summary>
    /// Readonly list owned by this message; callers change it in place and merges append to it.
    /// </summary>
    private readonly pbc::RepeatedField<global::selrizo.TransferKicker> kickers_ = new pbc::RepeatedField<global::selrizo.TransferKicker>();

    /// <summary>Field number for the "kickers" field.</summary>
    public const int KickersFieldNumber = 1;

    /// <summary>Field number for the "update_time" field.</summary>
    public const int UpdateTimeFieldNumber = 2;
    /// <summary>
    /// Written as an Int64 varint under tag 16 and omitted when 0.
    /// </summary>
    private long updateTime_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Transfer> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 27 in SelrizoReflection's message list; must match this message's schema position.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[27]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Transfer() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Transfer(Transfer other) : this() {
      // Clones the list, and since the elements are messages each kicker is cloned too, so the
      // copy is independent.
      kickers_ = other.kickers_.Clone();
      updateTime_ = other.updateTime_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Transfer Clone() {
      return new Transfer(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.TransferKicker> Kickers {
      get { return kickers_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long UpdateTime {
      get { return updateTime_; }
      set {
        updateTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Transfer);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Transfer other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Lists are equal only with the same kickers in the same order; reordering makes them
      // unequal.
      if(!kickers_.Equals(other.kickers_)) return false;
      if (UpdateTime != other.UpdateTime) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The list's hash is always mixed in, while UpdateTime counts only when it is non-zero.
      hash ^= kickers_.GetHashCode();
      if (UpdateTime != 0L) hash ^= UpdateTime.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Kickers are written first because they are field 1; an empty list adds no bytes.
      kickers_.WriteTo(output, _repeated_kickers_codec);
      if (UpdateTime != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(UpdateTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // The list's size includes one tag and one length prefix for every kicker.
      size += kickers_.CalculateSize(_repeated_kickers_codec);
      if (UpdateTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(UpdateTime);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Transfer other) {
      if (other == null) {
        return;
      }
      // Appends other's kickers after these ones, so three kickers merged with two gives five, in
      // that order.
      kickers_.Add(other.kickers_);
      if (other.UpdateTime != 0L) {
        UpdateTime = other.UpdateTime;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Tag 10 appends one kicker per occurrence, tag 16 keeps the last UpdateTime seen, and
      // anything else is skipped.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            kickers_.AddEntriesFrom(input, _repeated_kickers_codec);
            break;
          }
          case 16: {
            UpdateTime = input.ReadInt64();
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code

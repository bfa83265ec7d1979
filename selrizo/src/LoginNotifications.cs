/*
 * Holds one message of scalar fields, two enums, two sub-messages, a string and an optional 64-bit
 * id, and converts it to and from the Protocol Buffers binary wire format. Parser creates an empty
 * instance and fills it through MergeFrom(CodedInputStream), which dispatches on each wire tag.
 * WriteTo and CalculateSize walk the same fields in the same order and must agree byte for byte,
 * because a message's length prefix comes from CalculateSize before WriteTo emits its bytes.
 * Scalar fields follow proto3 rules: a value equal to its default is never written, hashed or
 * merged over another value. The two sub-messages and the nullable match id instead track presence
 * by null.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  /// <summary>
  /// Mutable message with no internal locking. Every setter assigns directly, and only
  /// AllianceTitle checks its value, so code that shares an instance sees every change made through
  /// it.
  /// </summary>
  public sealed class LoginNotifications : pb::IMessage<LoginNotifications> {
    /// <summary>
    /// Shared parser whose factory gives each parse a fresh default instance, so any field missing
    /// from the input keeps its default after parsing.
    /// </summary>
    private static readonly pb::MessageParser<LoginNotifications> _parser = new pb::MessageParser<LoginNotifications>(() => new LoginNotifications());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LoginNotifications> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up the schema descriptor by position in the file's list of message types, so the
      // index must match this message's place in that list.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoginNotifications() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoginNotifications(LoginNotifications other) : this() {
      serverTimestamp_ = other.serverTimestamp_;
      seasonStatus_ = other.seasonStatus_;
      globalMapStatus_ = other.globalMapStatus_;
      seasonEndDate_ = other.seasonEndDate_;
      seasonFinishPreparatoryStageDate_ = other.seasonFinishPreparatoryStageDate_;
      promoNotification_ = other.promoNotification_ != null ? other.promoNotification_.Clone() : null;
      transfersUpdated_ = other.transfersUpdated_;
      appsFlyerConfirm_ = other.appsFlyerConfirm_;
      PvpMatchIdToRestore = other.PvpMatchIdToRestore;
      allianceTitle_ = other.allianceTitle_;
      allianceEmblem_ = other.allianceEmblem_ != null ? other.allianceEmblem_.Clone() : null;
      allianceLevel_ = other.allianceLevel_;
      hasWorldTourMatchToRestore_ = other.hasWorldTourMatchToRestore_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoginNotifications Clone() {
      return new LoginNotifications(this);
    }

    /// <summary>Field number for the "server_timestamp" field.</summary>
    public const int ServerTimestampFieldNumber = 1;
    private long serverTimestamp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ServerTimestamp {
      get { return serverTimestamp_; }
      set {
        serverTimestamp_ = value;
      }
    }

    /// <summary>Field number for the "season_status" field.</summary>
    public const int SeasonStatusFieldNumber = 2;
    /// <summary>
    /// UnknownSeasonStatus counts as the default in every method below: it is never written or
    /// hashed, and it never overwrites a value during a merge.
    /// </summary>
    private global::selrizo.SeasonStatus seasonStatus_ = global::selrizo.SeasonStatus.UnknownSeasonStatus;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.SeasonStatus SeasonStatus {
      get { return seasonStatus_; }
      set {
        seasonStatus_ = value;
      }
    }

    /// <summary>Field number for the "global_map_status" field.</summary>
    public const int GlobalMapStatusFieldNumber = 3;
    private global::selrizo.SeasonStatus globalMapStatus_ = global::selrizo.SeasonStatus.UnknownSeasonStatus;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.SeasonStatus GlobalMapStatus {
      get { return globalMapStatus_; }
      set {
        globalMapStatus_ = value;
      }
    }

    /// <summary>Field number for the "season_end_date" field.</summary>
    public const int SeasonEndDateFieldNumber = 4;
    private long seasonEndDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long SeasonEndDate {
      get { return seasonEndDate_; }
      set {
        seasonEndDate_ = value;
      }
    }

    /// <summary>Field number for the "season_finish_preparatory_stage_date" field.</summary>
    public const int SeasonFinishPreparatoryStageDateFieldNumber = 5;
    private long seasonFinishPreparatoryStageDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long SeasonFinishPreparatoryStageDate {
      get { return seasonFinishPreparatoryStageDate_; }
      set {
        seasonFinishPreparatoryStageDate_ = value;
      }
    }

    /// <summary>Field number for the "promo_notification" field.</summary>
    public const int PromoNotificationFieldNumber = 11;
    private global::selrizo.PromoNotification promoNotification_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.PromoNotification PromoNotification {
      get { return promoNotification_; }
      set {
        promoNotification_ = value;
      }
    }

    /// <summary>Field number for the "transfers_updated" field.</summary>
    public const int TransfersUpdatedFieldNumber = 13;
    private bool transfersUpdated_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool TransfersUpdated {
      get { return transfersUpdated_; }
      set {
        transfersUpdated_ = value;
      }
    }

    /// <summary>Field number for the "apps_flyer_confirm" field.</summary>
    public const int AppsFlyerConfirmFieldNumber = 14;
    private bool appsFlyerConfirm_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool AppsFlyerConfirm {
      get { return appsFlyerConfirm_; }
      set {
        appsFlyerConfirm_ = value;
      }
    }

    /// <summary>Field number for the "pvp_match_id_to_restore" field.</summary>
    public const int PvpMatchIdToRestoreFieldNumber = 15;
    /// <summary>
    /// Codec for field 15. Tag 122 is (15 &lt;&lt; 3) | 2, a length-delimited wrapper message,
    /// which lets the wire tell an absent value (null) apart from an explicit 0.
    /// </summary>
    private static readonly pb::FieldCodec<long?> _single_pvpMatchIdToRestore_codec = pb::FieldCodec.ForStructWrapper<long>(122);
    private long? pvpMatchIdToRestore_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long? PvpMatchIdToRestore {
      get { return pvpMatchIdToRestore_; }
      set {
        pvpMatchIdToRestore_ = value;
      }
    }

    /// <summary>Field number for the "alliance_title" field.</summary>
    public const int AllianceTitleFieldNumber = 16;
    /// <summary>
    /// Starts as an empty string rather than null, so the Length checks in the methods below never
    /// dereference null.
    /// </summary>
    private string allianceTitle_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string AllianceTitle {
      get { return allianceTitle_; }
      set {
        // Rejects null with an ArgumentNullException, which keeps the title non-null at all times.
        // Clear it by assigning "".
        allianceTitle_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "alliance_emblem" field.</summary>
    public const int AllianceEmblemFieldNumber = 17;
    private global::selrizo.AllianceEmblem allianceEmblem_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.AllianceEmblem AllianceEmblem {
      get { return allianceEmblem_; }
      set {
        allianceEmblem_ = value;
      }
    }

    /// <summary>Field number for the "alliance_level" field.</summary>
    public const int AllianceLevelFieldNumber = 18;
    private int allianceLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AllianceLevel {
      get { return allianceLevel_; }
      set {
        allianceLevel_ = value;
      }
    }

    /// <summary>Field number for the "has_world_tour_match_to_restore" field.</summary>
    public const int HasWorldTourMatchToRestoreFieldNumber = 19;
    private bool hasWorldTourMatchToRestore_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasWorldTourMatchToRestore {
      get { return hasWorldTourMatchToRestore_; }
      set {
        hasWorldTourMatchToRestore_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LoginNotifications);
    }

    /// <summary>
    /// Compares field by field in field order and returns at the first difference. Sub-messages go
    /// through object.Equals, so two nulls match, but null and an empty message do not. The
    /// nullable id treats null and 0 as different, and the title is compared ordinally.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LoginNotifications other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ServerTimestamp != other.ServerTimestamp) return false;
      if (SeasonStatus != other.SeasonStatus) return false;
      if (GlobalMapStatus != other.GlobalMapStatus) return false;
      if (SeasonEndDate != other.SeasonEndDate) return false;
      if (SeasonFinishPreparatoryStageDate != other.SeasonFinishPreparatoryStageDate) return false;
      if (!object.Equals(PromoNotification, other.PromoNotification)) return false;
      if (TransfersUpdated != other.TransfersUpdated) return false;
      if (AppsFlyerConfirm != other.AppsFlyerConfirm) return false;
      if (PvpMatchIdToRestore != other.PvpMatchIdToRestore) return false;
      if (AllianceTitle != other.AllianceTitle) return false;
      if (!object.Equals(AllianceEmblem, other.AllianceEmblem)) return false;
      if (AllianceLevel != other.AllianceLevel) return false;
      if (HasWorldTourMatchToRestore != other.HasWorldTourMatchToRestore) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field that differs from its default, so equal
      // messages always hash alike. Equal hashes cancel out: with hash 1, TransfersUpdated true
      // gives 1 ^ 1 = 0, and field 14 also true gives 0 ^ 1 = 1 again.
      int hash = 1;
      if (ServerTimestamp != 0L) hash ^= ServerTimestamp.GetHashCode();
      if (SeasonStatus != global::selrizo.SeasonStatus.UnknownSeasonStatus) hash ^= SeasonStatus.GetHashCode();
      if (GlobalMapStatus != global::selrizo.SeasonStatus.UnknownSeasonStatus) hash ^= GlobalMapStatus.GetHashCode();
      if (SeasonEndDate != 0L) hash ^= SeasonEndDate.GetHashCode();
      if (SeasonFinishPreparatoryStageDate != 0L) hash ^= SeasonFinishPreparatoryStageDate.GetHashCode();
      if (promoNotification_ != null) hash ^= PromoNotification.GetHashCode();
      if (TransfersUpdated != false) hash ^= TransfersUpdated.GetHashCode();
      if (AppsFlyerConfirm != false) hash ^= AppsFlyerConfirm.GetHashCode();
      if (pvpMatchIdToRestore_ != null) hash ^= PvpMatchIdToRestore.GetHashCode();
      if (AllianceTitle.Length != 0) hash ^= AllianceTitle.GetHashCode();
      if (allianceEmblem_ != null) hash ^= AllianceEmblem.GetHashCode();
      if (AllianceLevel != 0) hash ^= AllianceLevel.GetHashCode();
      if (HasWorldTourMatchToRestore != false) hash ^= HasWorldTourMatchToRestore.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON for diagnostics only; this is not the wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes each non-default field as a fixed tag followed by its value, in ascending field
    /// number. Each tag is (field number &lt;&lt; 3) | wire type: 8 is field 1 as a varint, and 90
    /// is field 11 as length-delimited. An omitted default can't be told apart from a field that
    /// was never set.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ServerTimestamp != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(ServerTimestamp);
      }
      if (SeasonStatus != global::selrizo.SeasonStatus.UnknownSeasonStatus) {
        output.WriteRawTag(16);
        output.WriteEnum((int) SeasonStatus);
      }
      if (GlobalMapStatus != global::selrizo.SeasonStatus.UnknownSeasonStatus) {
        output.WriteRawTag(24);
        output.WriteEnum((int) GlobalMapStatus);
      }
      if (SeasonEndDate != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(SeasonEndDate);
      }
      if (SeasonFinishPreparatoryStageDate != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(SeasonFinishPreparatoryStageDate);
      }
      if (promoNotification_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(PromoNotification);
      }
      if (TransfersUpdated != false) {
        output.WriteRawTag(104);
        output.WriteBool(TransfersUpdated);
      }
      if (AppsFlyerConfirm != false) {
        output.WriteRawTag(112);
        output.WriteBool(AppsFlyerConfirm);
      }
      // Written whenever the id is non-null. The codec emits tag 122, then the wrapper's length
      // and inner value, so an explicit 0 still reaches the wire.
      if (pvpMatchIdToRestore_ != null) {
        _single_pvpMatchIdToRestore_codec.WriteTagAndValue(output, PvpMatchIdToRestore);
      }
      if (AllianceTitle.Length != 0) {
        // Fields numbered above 15 need a two-byte varint tag. Here 16 << 3 | 2 = 130 is encoded
        // as bytes 0x82 0x01.
        output.WriteRawTag(130, 1);
        output.WriteString(AllianceTitle);
      }
      if (allianceEmblem_ != null) {
        output.WriteRawTag(138, 1);
        output.WriteMessage(AllianceEmblem);
      }
      if (AllianceLevel != 0) {
        output.WriteRawTag(144, 1);
        output.WriteInt32(AllianceLevel);
      }
      if (HasWorldTourMatchToRestore != false) {
        output.WriteRawTag(152, 1);
        output.WriteBool(HasWorldTourMatchToRestore);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Mirrors WriteTo field for field, counting one tag byte for fields 1 to 15 and two for
      // fields 16 and up. For example, ServerTimestamp = 300 adds 1 + 2 = 3 bytes, because 300
      // needs two varint bytes. Any change to WriteTo has to be repeated here.
      int size = 0;
      if (ServerTimestamp != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ServerTimestamp);
      }
      if (SeasonStatus != global::selrizo.SeasonStatus.UnknownSeasonStatus) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SeasonStatus);
      }
      if (GlobalMapStatus != global::selrizo.SeasonStatus.UnknownSeasonStatus) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) GlobalMapStatus);
      }
      if (SeasonEndDate != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SeasonEndDate);
      }
      if (SeasonFinishPreparatoryStageDate != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SeasonFinishPreparatoryStageDate);
      }
      if (promoNotification_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PromoNotification);
      }
      if (TransfersUpdated != false) {
        // A tag byte plus one byte, because a true bool always encodes as the single varint byte
        // 1.
        size += 1 + 1;
      }
      if (AppsFlyerConfirm != false) {
        size += 1 + 1;
      }
      if (pvpMatchIdToRestore_ != null) {
        size += _single_pvpMatchIdToRestore_codec.CalculateSizeWithTag(PvpMatchIdToRestore);
      }
      if (AllianceTitle.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(AllianceTitle);
      }
      if (allianceEmblem_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AllianceEmblem);
      }
      if (AllianceLevel != 0) {
        // A negative AllianceLevel is sign-extended to a 10-byte varint, so -1 adds 2 + 10 = 12
        // bytes.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(AllianceLevel);
      }
      if (HasWorldTourMatchToRestore != false) {
        size += 2 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LoginNotifications other) {
      if (other == null) {
        return;
      }
      if (other.ServerTimestamp != 0L) {
        ServerTimestamp = other.ServerTimestamp;
      }
      if (other.SeasonStatus != global::selrizo.SeasonStatus.UnknownSeasonStatus) {
        SeasonStatus = other.SeasonStatus;
      }
      if (other.GlobalMapStatus != global::selrizo.SeasonStatus.UnknownSeasonStatus) {
        GlobalMapStatus = other.GlobalMapStatus;
      }
      if (other.SeasonEndDate != 0L) {
        SeasonEndDate = other.SeasonEndDate;
      }
      if (other.SeasonFinishPreparatoryStageDate != 0L) {
        SeasonFinishPreparatoryStageDate = other.SeasonFinishPreparatoryStageDate;
      }
      if (other.promoNotification_ != null) {
        if (promoNotification_ == null) {
          PromoNotification = new global::selrizo.PromoNotification();
        }
        // Merges recursively, so fields of this sub-message that other's sub-message leaves at
        // their defaults keep their current values.
        PromoNotification.MergeFrom(other.PromoNotification);
      }
      if (other.TransfersUpdated != false) {
        TransfersUpdated = other.TransfersUpdated;
      }
      if (other.AppsFlyerConfirm != false) {
        AppsFlyerConfirm = other.AppsFlyerConfirm;
      }
      if (other.pvpMatchIdToRestore_ != null) {
        // An incoming 0 replaces only a null. If this holds 5 and other holds 0, the result stays
        // 5; if this holds null and other holds 0, it becomes 0.
        if (pvpMatchIdToRestore_ == null || other.PvpMatchIdToRestore != 0L) {
          PvpMatchIdToRestore = other.PvpMatchIdToRestore;
        }
      }
      if (other.AllianceTitle.Length != 0) {
        AllianceTitle = other.AllianceTitle;
      }
      if (other.allianceEmblem_ != null) {
        if (allianceEmblem_ == null) {
          AllianceEmblem = new global::selrizo.AllianceEmblem();
        }
        AllianceEmblem.MergeFrom(other.AllianceEmblem);
      }
      if (other.AllianceLevel != 0) {
        AllianceLevel = other.AllianceLevel;
      }
      if (other.HasWorldTourMatchToRestore != false) {
        HasWorldTourMatchToRestore = other.HasWorldTourMatchToRestore;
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
            ServerTimestamp = input.ReadInt64();
            break;
          }
          case 16: {
            // The cast does not check the number against the enum's defined members, so an
            // unrecognized value is kept as that raw number.
            SeasonStatus = (global::selrizo.SeasonStatus) input.ReadEnum();
            break;
          }
          case 24: {
            GlobalMapStatus = (global::selrizo.SeasonStatus) input.ReadEnum();
            break;
          }
          case 32: {
            SeasonEndDate = input.ReadInt64();
            break;
          }
          case 40: {
            SeasonFinishPreparatoryStageDate = input.ReadInt64();
            break;
          }
          case 90: {
            // Bytes are merged into any instance already present, so a second occurrence of field
            // 11 combines with the first rather than replacing it.
            if (promoNotification_ == null) {
              PromoNotification = new global::selrizo.PromoNotification();
            }
            input.ReadMessage(PromoNotification);
            break;
          }
          case 104: {
            TransfersUpdated = input.ReadBool();
            break;
          }
          case 112: {
            AppsFlyerConfirm = input.ReadBool();
            break;
          }
          case 122: {
            long? value = _single_pvpMatchIdToRestore_codec.Read(input);
            // The same zero rule as the object merge: a decoded 0 replaces only a null id, and any
            // nonzero value always replaces the current one.
            if (pvpMatchIdToRestore_ == null || value != 0L) {
              PvpMatchIdToRestore = value;
            }
            break;
          }
          // 130 is the tag value that ReadTag returns after decoding the two bytes 0x82 0x01. It
          // is not the first raw byte.
          case 130: {
            AllianceTitle = input.ReadString();
            break;
          }
          case 138: {
            if (allianceEmblem_ == null) {
              AllianceEmblem = new global::selrizo.AllianceEmblem();
            }
            input.ReadMessage(AllianceEmblem);
            break;
          }
          case 144: {
            // Read as a varint, so the 10-byte form of a negative number decodes back to the
            // original value.
            AllianceLevel = input.ReadInt32();
            break;
          }
          case 152: {
            HasWorldTourMatchToRestore = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

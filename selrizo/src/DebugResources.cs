/*
 * Holds a flat set of numeric and boolean debug settings as a protocol buffers message, and
 * converts it to and from the binary wire format. Plain scalar fields follow proto3 rules: zero or
 * false means unset, WriteTo and CalculateSize leave it out, and MergeFrom never copies it. Speed,
 * SponsorPackLeague and SetBuildingResourcePercent are nullable and travel as Int32 wrapper
 * messages through three static codecs, so null and 0 are different states. WriteTo and
 * CalculateSize must agree field by field, because the library sizes its output with CalculateSize
 * before WriteTo fills it. MergeFrom(CodedInputStream) reads tags until the input ends and maps
 * each one back to the same property.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
namespace selrizo {

  #region Messages
  public sealed class DebugResources : pb::IMessage<DebugResources> {
    /// <summary>
    /// The parser's factory builds a fresh empty instance for each parse, and the parser then fills
    /// that instance through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<DebugResources> _parser = new pb::MessageParser<DebugResources>(() => new DebugResources());
    /// <summary>
    /// Codec for the nullable Speed field, sent as an Int32 wrapper message. Its tag 74 is (9
    /// &lt;&lt; 3) | 2: field 9 with the length-delimited wire type. It must match the case 74
    /// label in MergeFrom(CodedInputStream), or reads and writes will no longer pair up.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_speed_codec = pb::FieldCodec.ForStructWrapper<int>(74);
    /// <summary>
    /// Wrapper codec for SponsorPackLeague; tag 146 is (18 &lt;&lt; 3) | 2, field 18 as a
    /// length-delimited wrapper, matching case 146 when reading.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_sponsorPackLeague_codec = pb::FieldCodec.ForStructWrapper<int>(146);
    /// <summary>
    /// Wrapper codec for SetBuildingResourcePercent; tag 234 is (29 &lt;&lt; 3) | 2, field 29 as a
    /// length-delimited wrapper, matching case 234 when reading.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_setBuildingResourcePercent_codec = pb::FieldCodec.ForStructWrapper<int>(234);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DebugResources> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message by its position in the ResourceReflection file descriptor. The index
      // follows the order of message types there, so if that order changes, this index must change
      // with it.
      get { return global::selrizo.ResourceReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface implementation, so code that holds the message as a plain IMessage gets
      // the same static descriptor.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DebugResources() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DebugResources(DebugResources other) : this() {
      // Copies every field one by one. All fields are value types or nullable value types, so the
      // new instance shares no state with the source, and later changes to either one leave the
      // other untouched.
      boosters_ = other.boosters_;
      xp_ = other.xp_;
      money_ = other.money_;
      reset_ = other.reset_;
      delete_ = other.delete_;
      finishWorldTour_ = other.finishWorldTour_;
      resetDailyQuests_ = other.resetDailyQuests_;
      vipLevel_ = other.vipLevel_;
      // The nullable fields are copied through their properties. The setters only store the value,
      // so the effect is the same as copying the backing field.
      Speed = other.Speed;
      managerLvl_ = other.managerLvl_;
      cooldownChampionship_ = other.cooldownChampionship_;
      proPoints_ = other.proPoints_;
      ratingPoints_ = other.ratingPoints_;
      resetPvpMulct_ = other.resetPvpMulct_;
      resetWonTournaments_ = other.resetWonTournaments_;
      SponsorPackLeague = other.SponsorPackLeague;
      actualElo_ = other.actualElo_;
      completeDailyUiQuests_ = other.completeDailyUiQuests_;
      updateTransfer_ = other.updateTransfer_;
      rareContracts_ = other.rareContracts_;
      uniqueContracts_ = other.uniqueContracts_;
      legendaryContracts_ = other.legendaryContracts_;
      superiorContracts_ = other.superiorContracts_;
      resetDailyQuestsMinutes_ = other.resetDailyQuestsMinutes_;
      medkit_ = other.medkit_;
      refreshMedkitMinutes_ = other.refreshMedkitMinutes_;
      SetBuildingResourcePercent = other.SetBuildingResourcePercent;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DebugResources Clone() {
      // Deep copy through the copy constructor; because no field holds a reference, this is the
      // whole cloning logic.
      return new DebugResources(this);
    }

    /// <summary>Field number for the "Boosters" field.</summary>
    public const int BoostersFieldNumber = 1;
    private long boosters_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Boosters {
      get { return boosters_; }
      set {
        boosters_ = value;
      }
    }

    /// <summary>Field number for the "Xp" field.</summary>
    public const int XpFieldNumber = 2;
    private long xp_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Xp {
      get { return xp_; }
      set {
        xp_ = value;
      }
    }

    /// <summary>Field number for the "Money" field.</summary>
    public const int MoneyFieldNumber = 3;
    private long money_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Money {
      get { return money_; }
      set {
        money_ = value;
      }
    }

    /// <summary>Field number for the "Reset" field.</summary>
    public const int ResetFieldNumber = 4;
    private bool reset_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Reset {
      get { return reset_; }
      set {
        reset_ = value;
      }
    }

    /// <summary>Field number for the "Delete" field.</summary>
    public const int DeleteFieldNumber = 5;
    private bool delete_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Delete {
      get { return delete_; }
      set {
        delete_ = value;
      }
    }

    /// <summary>Field number for the "FinishWorldTour" field.</summary>
    public const int FinishWorldTourFieldNumber = 6;
    private bool finishWorldTour_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool FinishWorldTour {
      get { return finishWorldTour_; }
      set {
        finishWorldTour_ = value;
      }
    }

    /// <summary>Field number for the "ResetDailyQuests" field.</summary>
    public const int ResetDailyQuestsFieldNumber = 7;
    private bool resetDailyQuests_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ResetDailyQuests {
      get { return resetDailyQuests_; }
      set {
        resetDailyQuests_ = value;
      }
    }

    /// <summary>Field number for the "VipLevel" field.</summary>
    public const int VipLevelFieldNumber = 8;
    private int vipLevel_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int VipLevel {
      get { return vipLevel_; }
      set {
        vipLevel_ = value;
      }
    }

    /// <summary>Field number for the "Speed" field.</summary>
    public const int SpeedFieldNumber = 9;
    /// <summary>
    /// Null means the wrapper was absent on the wire, while 0 means it was present with a zero
    /// value; serialization and merging treat the two differently.
    /// </summary>
    private int? speed_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int? Speed {
      get { return speed_; }
      set {
        speed_ = value;
      }
    }

    /// <summary>Field number for the "ManagerLvl" field.</summary>
    public const int ManagerLvlFieldNumber = 10;
    private int managerLvl_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ManagerLvl {
      get { return managerLvl_; }
      set {
        managerLvl_ = value;
      }
    }

    /// <summary>Field number for the "CooldownChampionship" field.</summary>
    public const int CooldownChampionshipFieldNumber = 11;
    private bool cooldownChampionship_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool CooldownChampionship {
      get { return cooldownChampionship_; }
      set {
        cooldownChampionship_ = value;
      }
    }

    /// <summary>Field number for the "ProPoints" field.</summary>
    public const int ProPointsFieldNumber = 13;
    private long proPoints_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ProPoints {
      get { return proPoints_; }
      set {
        proPoints_ = value;
      }
    }

    /// <summary>Field number for the "RatingPoints" field.</summary>
    public const int RatingPointsFieldNumber = 14;
    private int ratingPoints_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RatingPoints {
      get { return ratingPoints_; }
      set {
        ratingPoints_ = value;
      }
    }

    /// <summary>Field number for the "ResetPvpMulct" field.</summary>
    public const int ResetPvpMulctFieldNumber = 15;
    private bool resetPvpMulct_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ResetPvpMulct {
      get { return resetPvpMulct_; }
      set {
        resetPvpMulct_ = value;
      }
    }

    /// <summary>Field number for the "ResetWonTournaments" field.</summary>
    public const int ResetWonTournamentsFieldNumber = 16;
    private bool resetWonTournaments_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ResetWonTournaments {
      get { return resetWonTournaments_; }
      set {
        resetWonTournaments_ = value;
      }
    }

    /// <summary>Field number for the "SponsorPackLeague" field.</summary>
    public const int SponsorPackLeagueFieldNumber = 18;
    /// <summary>
    /// Nullable like speed_: null means not sent, and any number, including 0, is written as a
    /// wrapper message.
    /// </summary>
    private int? sponsorPackLeague_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int? SponsorPackLeague {
      get { return sponsorPackLeague_; }
      set {
        sponsorPackLeague_ = value;
      }
    }

    /// <summary>Field number for the "ActualElo" field.</summary>
    public const int ActualEloFieldNumber = 19;
    private int actualElo_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ActualElo {
      get { return actualElo_; }
      set {
        actualElo_ = value;
      }
    }

    /// <summary>Field number for the "CompleteDailyUiQuests" field.</summary>
    public const int CompleteDailyUiQuestsFieldNumber = 20;
    private bool completeDailyUiQuests_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool CompleteDailyUiQuests {
      get { return completeDailyUiQuests_; }
      set {
        completeDailyUiQuests_ = value;
      }
    }

    /// <summary>Field number for the "UpdateTransfer" field.</summary>
    public const int UpdateTransferFieldNumber = 21;
    private bool updateTransfer_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool UpdateTransfer {
      get { return updateTransfer_; }
      set {
        updateTransfer_ = value;
      }
    }

    /// <summary>Field number for the "RareContracts" field.</summary>
    public const int RareContractsFieldNumber = 22;
    private int rareContracts_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RareContracts {
      get { return rareContracts_; }
      set {
        rareContracts_ = value;
      }
    }

    /// <summary>Field number for the "UniqueContracts" field.</summary>
    public const int UniqueContractsFieldNumber = 23;
    private int uniqueContracts_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UniqueContracts {
      get { return uniqueContracts_; }
      set {
        uniqueContracts_ = value;
      }
    }

    /// <summary>Field number for the "LegendaryContracts" field.</summary>
    public const int LegendaryContractsFieldNumber = 24;
    private int legendaryContracts_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LegendaryContracts {
      get { return legendaryContracts_; }
      set {
        legendaryContracts_ = value;
      }
    }

    /// <summary>Field number for the "SuperiorContracts" field.</summary>
    public const int SuperiorContractsFieldNumber = 25;
    private int superiorContracts_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SuperiorContracts {
      get { return superiorContracts_; }
      set {
        superiorContracts_ = value;
      }
    }

    /// <summary>Field number for the "ResetDailyQuestsMinutes" field.</summary>
    public const int ResetDailyQuestsMinutesFieldNumber = 26;
    private int resetDailyQuestsMinutes_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ResetDailyQuestsMinutes {
      get { return resetDailyQuestsMinutes_; }
      set {
        resetDailyQuestsMinutes_ = value;
      }
    }

    /// <summary>Field number for the "Medkit" field.</summary>
    public const int MedkitFieldNumber = 27;
    private int medkit_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Medkit {
      get { return medkit_; }
      set {
        medkit_ = value;
      }
    }

    /// <summary>Field number for the "RefreshMedkitMinutes" field.</summary>
    public const int RefreshMedkitMinutesFieldNumber = 28;
    private int refreshMedkitMinutes_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RefreshMedkitMinutes {
      get { return refreshMedkitMinutes_; }
      set {
        refreshMedkitMinutes_ = value;
      }
    }

    /// <summary>Field number for the "SetBuildingResourcePercent" field.</summary>
    public const int SetBuildingResourcePercentFieldNumber = 29;
    /// <summary>
    /// Third nullable wrapper field; null leaves field 29 out of the output, and 0 still writes an
    /// empty wrapper.
    /// </summary>
    private int? setBuildingResourcePercent_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int? SetBuildingResourcePercent {
      get { return setBuildingResourcePercent_; }
      set {
        setBuildingResourcePercent_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns null, or any object of another type, into null, and the typed overload
      // returns false for that.
      return Equals(other as DebugResources);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DebugResources other) {
      // A null argument is never equal, which keeps Equals(null) false without throwing.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Same reference short-circuits to true without comparing the 27 fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares every field by value and returns false at the first difference. Adding a field
      // means adding it here as well, or two messages that differ only in that field will compare
      // equal.
      if (Boosters != other.Boosters) return false;
      if (Xp != other.Xp) return false;
      if (Money != other.Money) return false;
      if (Reset != other.Reset) return false;
      if (Delete != other.Delete) return false;
      if (FinishWorldTour != other.FinishWorldTour) return false;
      if (ResetDailyQuests != other.ResetDailyQuests) return false;
      if (VipLevel != other.VipLevel) return false;
      // Lifted comparison on int?: null against null is equal, but null against 0 is not, so a
      // message with Speed = 0 does not equal a message without Speed.
      if (Speed != other.Speed) return false;
      if (ManagerLvl != other.ManagerLvl) return false;
      if (CooldownChampionship != other.CooldownChampionship) return false;
      if (ProPoints != other.ProPoints) return false;
      if (RatingPoints != other.RatingPoints) return false;
      if (ResetPvpMulct != other.ResetPvpMulct) return false;
      if (ResetWonTournaments != other.ResetWonTournaments) return false;
      if (SponsorPackLeague != other.SponsorPackLeague) return false;
      if (ActualElo != other.ActualElo) return false;
      if (CompleteDailyUiQuests != other.CompleteDailyUiQuests) return false;
      if (UpdateTransfer != other.UpdateTransfer) return false;
      if (RareContracts != other.RareContracts) return false;
      if (UniqueContracts != other.UniqueContracts) return false;
      if (LegendaryContracts != other.LegendaryContracts) return false;
      if (SuperiorContracts != other.SuperiorContracts) return false;
      if (ResetDailyQuestsMinutes != other.ResetDailyQuestsMinutes) return false;
      if (Medkit != other.Medkit) return false;
      if (RefreshMedkitMinutes != other.RefreshMedkitMinutes) return false;
      if (SetBuildingResourcePercent != other.SetBuildingResourcePercent) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only fields that differ from their default, so a default instance
      // hashes to 1. Equal messages have equal fields and so equal hashes. XOR can let values
      // cancel: bool true hashes to 1, so Reset alone gives 0, and Reset plus Delete gives 1
      // again, the same as an empty message.
      int hash = 1;
      if (Boosters != 0L) hash ^= Boosters.GetHashCode();
      if (Xp != 0L) hash ^= Xp.GetHashCode();
      if (Money != 0L) hash ^= Money.GetHashCode();
      if (Reset != false) hash ^= Reset.GetHashCode();
      if (Delete != false) hash ^= Delete.GetHashCode();
      if (FinishWorldTour != false) hash ^= FinishWorldTour.GetHashCode();
      if (ResetDailyQuests != false) hash ^= ResetDailyQuests.GetHashCode();
      if (VipLevel != 0) hash ^= VipLevel.GetHashCode();
      // Tests the backing field for null rather than the value. Because int 0 hashes to 0, Speed =
      // 0 leaves the hash unchanged even though Equals tells it apart from null.
      if (speed_ != null) hash ^= Speed.GetHashCode();
      if (ManagerLvl != 0) hash ^= ManagerLvl.GetHashCode();
      if (CooldownChampionship != false) hash ^= CooldownChampionship.GetHashCode();
      if (ProPoints != 0L) hash ^= ProPoints.GetHashCode();
      if (RatingPoints != 0) hash ^= RatingPoints.GetHashCode();
      if (ResetPvpMulct != false) hash ^= ResetPvpMulct.GetHashCode();
      if (ResetWonTournaments != false) hash ^= ResetWonTournaments.GetHashCode();
      if (sponsorPackLeague_ != null) hash ^= SponsorPackLeague.GetHashCode();
      if (ActualElo != 0) hash ^= ActualElo.GetHashCode();
      if (CompleteDailyUiQuests != false) hash ^= CompleteDailyUiQuests.GetHashCode();
      if (UpdateTransfer != false) hash ^= UpdateTransfer.GetHashCode();
      if (RareContracts != 0) hash ^= RareContracts.GetHashCode();
      if (UniqueContracts != 0) hash ^= UniqueContracts.GetHashCode();
      if (LegendaryContracts != 0) hash ^= LegendaryContracts.GetHashCode();
      if (SuperiorContracts != 0) hash ^= SuperiorContracts.GetHashCode();
      if (ResetDailyQuestsMinutes != 0) hash ^= ResetDailyQuestsMinutes.GetHashCode();
      if (Medkit != 0) hash ^= Medkit.GetHashCode();
      if (RefreshMedkitMinutes != 0) hash ^= RefreshMedkitMinutes.GetHashCode();
      if (setBuildingResourcePercent_ != null) hash ^= SetBuildingResourcePercent.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces the diagnostic JSON form of the message, which is meant for logs and debugging
      // rather than for a wire protocol.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes fields in ascending field-number order and skips each default value. An all-default
      // message therefore writes zero bytes, which must stay in step with CalculateSize returning
      // 0.
      if (Boosters != 0L) {
        // Tag 8 is (1 << 3) | 0: field 1 with varint wire type, followed by the value as a varint.
        output.WriteRawTag(8);
        output.WriteInt64(Boosters);
      }
      if (Xp != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(Xp);
      }
      if (Money != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(Money);
      }
      if (Reset != false) {
        // Tag 32 is field 4 as a varint; a bool always takes one payload byte, and the check above
        // means only true reaches here.
        output.WriteRawTag(32);
        output.WriteBool(Reset);
      }
      if (Delete != false) {
        output.WriteRawTag(40);
        output.WriteBool(Delete);
      }
      if (FinishWorldTour != false) {
        output.WriteRawTag(48);
        output.WriteBool(FinishWorldTour);
      }
      if (ResetDailyQuests != false) {
        output.WriteRawTag(56);
        output.WriteBool(ResetDailyQuests);
      }
      if (VipLevel != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(VipLevel);
      }
      if (speed_ != null) {
        // The codec writes tag 74, a length prefix and the wrapper body. An inner value of 0 is
        // left out of the body, so Speed = 0 becomes just tag plus a zero length.
        _single_speed_codec.WriteTagAndValue(output, Speed);
      }
      if (ManagerLvl != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(ManagerLvl);
      }
      if (CooldownChampionship != false) {
        output.WriteRawTag(88);
        output.WriteBool(CooldownChampionship);
      }
      if (ProPoints != 0L) {
        output.WriteRawTag(104);
        output.WriteInt64(ProPoints);
      }
      if (RatingPoints != 0) {
        output.WriteRawTag(112);
        output.WriteInt32(RatingPoints);
      }
      if (ResetPvpMulct != false) {
        output.WriteRawTag(120);
        output.WriteBool(ResetPvpMulct);
      }
      if (ResetWonTournaments != false) {
        // Field 16 shifted by three is 128, which no longer fits in one varint byte, so the tag is
        // written as the two bytes 128, 1. Every field from 16 on uses a two-byte tag.
        output.WriteRawTag(128, 1);
        output.WriteBool(ResetWonTournaments);
      }
      if (sponsorPackLeague_ != null) {
        _single_sponsorPackLeague_codec.WriteTagAndValue(output, SponsorPackLeague);
      }
      if (ActualElo != 0) {
        // 152 + 128 * 1 decodes to 152 = (19 << 3) | 0, field 19 as a varint.
        output.WriteRawTag(152, 1);
        output.WriteInt32(ActualElo);
      }
      if (CompleteDailyUiQuests != false) {
        output.WriteRawTag(160, 1);
        output.WriteBool(CompleteDailyUiQuests);
      }
      if (UpdateTransfer != false) {
        output.WriteRawTag(168, 1);
        output.WriteBool(UpdateTransfer);
      }
      if (RareContracts != 0) {
        output.WriteRawTag(176, 1);
        output.WriteInt32(RareContracts);
      }
      if (UniqueContracts != 0) {
        output.WriteRawTag(184, 1);
        output.WriteInt32(UniqueContracts);
      }
      if (LegendaryContracts != 0) {
        output.WriteRawTag(192, 1);
        output.WriteInt32(LegendaryContracts);
      }
      if (SuperiorContracts != 0) {
        output.WriteRawTag(200, 1);
        output.WriteInt32(SuperiorContracts);
      }
      if (ResetDailyQuestsMinutes != 0) {
        output.WriteRawTag(208, 1);
        output.WriteInt32(ResetDailyQuestsMinutes);
      }
      if (Medkit != 0) {
        output.WriteRawTag(216, 1);
        output.WriteInt32(Medkit);
      }
      if (RefreshMedkitMinutes != 0) {
        output.WriteRawTag(224, 1);
        output.WriteInt32(RefreshMedkitMinutes);
      }
      if (setBuildingResourcePercent_ != null) {
        // Last field written; any new field must be inserted at its position by field number so
        // that the output order stays ascending.
        _single_setBuildingResourcePercent_codec.WriteTagAndValue(output, SetBuildingResourcePercent);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Mirrors WriteTo exactly: each field adds its tag length plus its payload length, under the
      // same default checks.
      int size = 0;
      if (Boosters != 0L) {
        // One byte of tag for fields 1–15 plus the varint length. For example, Boosters = 300
        // encodes as a two-byte varint, so this adds 3.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Boosters);
      }
      if (Xp != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Xp);
      }
      if (Money != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Money);
      }
      if (Reset != false) {
        // A true bool costs one tag byte plus one payload byte, whatever the value.
        size += 1 + 1;
      }
      if (Delete != false) {
        size += 1 + 1;
      }
      if (FinishWorldTour != false) {
        size += 1 + 1;
      }
      if (ResetDailyQuests != false) {
        size += 1 + 1;
      }
      if (VipLevel != 0) {
        // ComputeInt32Size sign-extends negative values, so a negative VipLevel takes 10 payload
        // bytes, while 1 to 127 takes one.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VipLevel);
      }
      if (speed_ != null) {
        // The codec counts the tag, the length prefix and the wrapper body. For Speed = 0 the body
        // is empty, so this adds 2 bytes.
        size += _single_speed_codec.CalculateSizeWithTag(Speed);
      }
      if (ManagerLvl != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ManagerLvl);
      }
      if (CooldownChampionship != false) {
        size += 1 + 1;
      }
      if (ProPoints != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ProPoints);
      }
      if (RatingPoints != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RatingPoints);
      }
      if (ResetPvpMulct != false) {
        size += 1 + 1;
      }
      if (ResetWonTournaments != false) {
        // Two tag bytes from field 16 up, plus one byte for the bool payload.
        size += 2 + 1;
      }
      if (sponsorPackLeague_ != null) {
        size += _single_sponsorPackLeague_codec.CalculateSizeWithTag(SponsorPackLeague);
      }
      if (ActualElo != 0) {
        // Same two-byte tag for field 19; the payload size follows the same int32 varint rule,
        // including 10 bytes when the value is negative.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(ActualElo);
      }
      if (CompleteDailyUiQuests != false) {
        size += 2 + 1;
      }
      if (UpdateTransfer != false) {
        size += 2 + 1;
      }
      if (RareContracts != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RareContracts);
      }
      if (UniqueContracts != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(UniqueContracts);
      }
      if (LegendaryContracts != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(LegendaryContracts);
      }
      if (SuperiorContracts != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SuperiorContracts);
      }
      if (ResetDailyQuestsMinutes != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(ResetDailyQuestsMinutes);
      }
      if (Medkit != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Medkit);
      }
      if (RefreshMedkitMinutes != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RefreshMedkitMinutes);
      }
      if (setBuildingResourcePercent_ != null) {
        // Size of the field-29 wrapper: a two-byte tag, a length prefix and the body.
        size += _single_setBuildingResourcePercent_codec.CalculateSizeWithTag(SetBuildingResourcePercent);
      }
      // An all-default message returns 0, which matches WriteTo producing no bytes.
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DebugResources other) {
      // Merging from null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge can never clear a field. For example, if
      // this.Money is 5 and other.Money is 0, Money stays 5; if other.Money is 9, it becomes 9.
      if (other.Boosters != 0L) {
        Boosters = other.Boosters;
      }
      if (other.Xp != 0L) {
        Xp = other.Xp;
      }
      if (other.Money != 0L) {
        Money = other.Money;
      }
      if (other.Reset != false) {
        Reset = other.Reset;
      }
      if (other.Delete != false) {
        Delete = other.Delete;
      }
      if (other.FinishWorldTour != false) {
        FinishWorldTour = other.FinishWorldTour;
      }
      if (other.ResetDailyQuests != false) {
        ResetDailyQuests = other.ResetDailyQuests;
      }
      if (other.VipLevel != 0) {
        VipLevel = other.VipLevel;
      }
      if (other.speed_ != null) {
        // Copies a present wrapper when ours is absent, or when the incoming value is nonzero. If
        // ours is 7 and the incoming value is 0, ours stays 7; if ours is null and the incoming
        // value is 0, ours becomes 0.
        if (speed_ == null || other.Speed != 0) {
          Speed = other.Speed;
        }
      }
      if (other.ManagerLvl != 0) {
        ManagerLvl = other.ManagerLvl;
      }
      if (other.CooldownChampionship != false) {
        CooldownChampionship = other.CooldownChampionship;
      }
      if (other.ProPoints != 0L) {
        ProPoints = other.ProPoints;
      }
      if (other.RatingPoints != 0) {
        RatingPoints = other.RatingPoints;
      }
      if (other.ResetPvpMulct != false) {
        ResetPvpMulct = other.ResetPvpMulct;
      }
      if (other.ResetWonTournaments != false) {
        ResetWonTournaments = other.ResetWonTournaments;
      }
      if (other.sponsorPackLeague_ != null) {
        // Same wrapper rule as Speed: a zero from the other message only fills an absent value and
        // never replaces an existing one.
        if (sponsorPackLeague_ == null || other.SponsorPackLeague != 0) {
          SponsorPackLeague = other.SponsorPackLeague;
        }
      }
      if (other.ActualElo != 0) {
        ActualElo = other.ActualElo;
      }
      if (other.CompleteDailyUiQuests != false) {
        CompleteDailyUiQuests = other.CompleteDailyUiQuests;
      }
      if (other.UpdateTransfer != false) {
        UpdateTransfer = other.UpdateTransfer;
      }
      if (other.RareContracts != 0) {
        RareContracts = other.RareContracts;
      }
      if (other.UniqueContracts != 0) {
        UniqueContracts = other.UniqueContracts;
      }
      if (other.LegendaryContracts != 0) {
        LegendaryContracts = other.LegendaryContracts;
      }
      if (other.SuperiorContracts != 0) {
        SuperiorContracts = other.SuperiorContracts;
      }
      if (other.ResetDailyQuestsMinutes != 0) {
        ResetDailyQuestsMinutes = other.ResetDailyQuestsMinutes;
      }
      if (other.Medkit != 0) {
        Medkit = other.Medkit;
      }
      if (other.RefreshMedkitMinutes != 0) {
        RefreshMedkitMinutes = other.RefreshMedkitMinutes;
      }
      if (other.setBuildingResourcePercent_ != null) {
        // Same wrapper rule for field 29.
        if (setBuildingResourcePercent_ == null || other.SetBuildingResourcePercent != 0) {
          SetBuildingResourcePercent = other.SetBuildingResourcePercent;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A field that appears more
      // than once is simply assigned again, so the last occurrence wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped and discarded, since the class keeps no store of
            // unknown fields. This includes a known field number sent with another wire type,
            // because that gives a different tag value.
            input.SkipLastField();
            break;
          // Tag 8 is field 1 as a varint. Each case label is the full tag, so it must equal the
          // tag that WriteTo emits for the same field.
          case 8: {
            Boosters = input.ReadInt64();
            break;
          }
          case 16: {
            Xp = input.ReadInt64();
            break;
          }
          case 24: {
            Money = input.ReadInt64();
            break;
          }
          case 32: {
            Reset = input.ReadBool();
            break;
          }
          case 40: {
            Delete = input.ReadBool();
            break;
          }
          case 48: {
            FinishWorldTour = input.ReadBool();
            break;
          }
          case 56: {
            ResetDailyQuests = input.ReadBool();
            break;
          }
          case 64: {
            VipLevel = input.ReadInt32();
            break;
          }
          case 74: {
            // Reads a whole wrapper message; an empty wrapper yields 0. The following check
            // applies the same merge rule as MergeFrom(DebugResources): 0 only fills an absent
            // value.
            int? value = _single_speed_codec.Read(input);
            if (speed_ == null || value != 0) {
              Speed = value;
            }
            break;
          }
          case 80: {
            ManagerLvl = input.ReadInt32();
            break;
          }
          case 88: {
            CooldownChampionship = input.ReadBool();
            break;
          }
          case 104: {
            ProPoints = input.ReadInt64();
            break;
          }
          case 112: {
            RatingPoints = input.ReadInt32();
            break;
          }
          case 120: {
            ResetPvpMulct = input.ReadBool();
            break;
          }
          // Tag 128 is field 16. ReadTag returns the decoded number, so the label is 128 even
          // though WriteTo emits it as the two bytes 128, 1.
          case 128: {
            ResetWonTournaments = input.ReadBool();
            break;
          }
          case 146: {
            // Wrapper read for field 18; it keeps an existing SponsorPackLeague when the incoming
            // value is 0.
            int? value = _single_sponsorPackLeague_codec.Read(input);
            if (sponsorPackLeague_ == null || value != 0) {
              SponsorPackLeague = value;
            }
            break;
          }
          case 152: {
            // Tag 152 is field 19 as a varint, the first of the two-byte-tag int32 fields read
            // below.
            ActualElo = input.ReadInt32();
            break;
          }
          case 160: {
            CompleteDailyUiQuests = input.ReadBool();
            break;
          }
          case 168: {
            UpdateTransfer = input.ReadBool();
            break;
          }
          case 176: {
            RareContracts = input.ReadInt32();
            break;
          }
          case 184: {
            UniqueContracts = input.ReadInt32();
            break;
          }
          case 192: {
            LegendaryContracts = input.ReadInt32();
            break;
          }
          case 200: {
            SuperiorContracts = input.ReadInt32();
            break;
          }
          case 208: {
            ResetDailyQuestsMinutes = input.ReadInt32();
            break;
          }
          case 216: {
            Medkit = input.ReadInt32();
            break;
          }
          case 224: {
            // Tag 224 is field 28 as a varint; it is the last plain field before the field-29
            // wrapper.
            RefreshMedkitMinutes = input.ReadInt32();
            break;
          }
          case 234: {
            // Wrapper read for field 29; a zero value only fills SetBuildingResourcePercent when
            // it is still null.
            int? value = _single_setBuildingResourcePercent_codec.Read(input);
            if (setBuildingResourcePercent_ == null || value != 0) {
              SetBuildingResourcePercent = value;
            }
            break;
          }
        }
      }
    }

  }
  #endregion

}

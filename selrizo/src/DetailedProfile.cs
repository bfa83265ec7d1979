#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class DetailedProfile : pb::IMessage<DetailedProfile> {
    /// <summary>
    /// Shared parser whose factory makes an empty instance; parsing creates that instance and then
    /// fills it through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<DetailedProfile> _parser = new pb::MessageParser<DetailedProfile>(() => new DetailedProfile());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DetailedProfile> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up entry 19 (zero-based) in the message types of the file-level descriptor held by
      // SelrizoReflection; reflection and JSON formatting use it to resolve field names and
      // numbers.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[19]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit IMessage implementation that returns the same static descriptor, so code holding
      // only the interface sees the same metadata.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DetailedProfile() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DetailedProfile(DetailedProfile other) : this() {
      profileId_ = other.profileId_;
      displayName_ = other.displayName_;
      permissions_ = other.permissions_;
      lastActiveDate_ = other.lastActiveDate_;
      kickers_ = other.kickers_.Clone();
      buildings_ = other.buildings_.Clone();
      // A nested message that is null in the source stays null here, which keeps "absent" distinct
      // from "present but empty" in the copy.
      ActivityInfo = other.activityInfo_ != null ? other.ActivityInfo.Clone() : null;
      ClubInfo = other.clubInfo_ != null ? other.ClubInfo.Clone() : null;
      Transfer = other.transfer_ != null ? other.Transfer.Clone() : null;
      Quests = other.quests_ != null ? other.Quests.Clone() : null;
      tutorials_ = other.tutorials_.Clone();
      Tshirt = other.tshirt_ != null ? other.Tshirt.Clone() : null;
      PvpLeague = other.pvpLeague_ != null ? other.PvpLeague.Clone() : null;
      subscription_ = other.subscription_.Clone();
      PvpTournaments = other.pvpTournaments_ != null ? other.PvpTournaments.Clone() : null;
      Championship = other.championship_ != null ? other.Championship.Clone() : null;
      sponsorPacks_ = other.sponsorPacks_.Clone();
      freeBuildingSlots_ = other.freeBuildingSlots_;
      freeTrainingSlots_ = other.freeTrainingSlots_;
      freeMasterClassSlots_ = other.freeMasterClassSlots_;
      receipts_ = other.receipts_.Clone();
      termsOfUseAccepted_ = other.termsOfUseAccepted_;
      AncientMember = other.ancientMember_ != null ? other.AncientMember.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DetailedProfile Clone() {
      // Clone goes through the copy constructor, so it inherits the same deep-copy rules.
      return new DetailedProfile(this);
    }

    /// <summary>Field number for the "profile_id" field.</summary>
    public const int ProfileIdFieldNumber = 1;
    /// <summary>
    /// Zero is the proto3 default for this int64; WriteTo, CalculateSize and MergeFrom treat 0 as
    /// "not set", so a zero id is never written to the wire.
    /// </summary>
    private long profileId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ProfileId {
      get { return profileId_; }
      set {
        profileId_ = value;
      }
    }

    /// <summary>Field number for the "display_name" field.</summary>
    public const int DisplayNameFieldNumber = 2;
    /// <summary>
    /// Starts as the empty string instead of null, so the Length checks in WriteTo, CalculateSize,
    /// GetHashCode and MergeFrom never meet a null.
    /// </summary>
    private string displayName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DisplayName {
      get { return displayName_; }
      set {
        // Assigning null throws ArgumentNullException, which keeps the non-null invariant that the
        // Length checks depend on.
        displayName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "permissions" field.</summary>
    public const int PermissionsFieldNumber = 3;
    /// <summary>
    /// Encoded as a varint; a negative value is sign-extended on the wire and takes 10 bytes, as
    /// CalculateSize's ComputeInt32Size reflects.
    /// </summary>
    private int permissions_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Permissions {
      get { return permissions_; }
      set {
        permissions_ = value;
      }
    }

    /// <summary>Field number for the "last_active_date" field.</summary>
    public const int LastActiveDateFieldNumber = 4;
    private long lastActiveDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LastActiveDate {
      get { return lastActiveDate_; }
      set {
        lastActiveDate_ = value;
      }
    }

    /// <summary>Field number for the "kickers" field.</summary>
    public const int KickersFieldNumber = 11;
    /// <summary>
    /// Tag 90 is (11 &lt;&lt; 3) | 2: field 11 with wire type 2 (length-delimited). Each kicker is
    /// written as its own tagged, length-prefixed entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.Kicker> _repeated_kickers_codec
        = pb::FieldCodec.ForMessage(90, global::selrizo.Kicker.Parser);
    /// <summary>
    /// Readonly and exposed only through a getter, so callers change the list's contents but can
    /// never replace or null it; that is why the repeated fields need no null checks anywhere.
    /// </summary>
    private readonly pbc::RepeatedField<global::selrizo.Kicker> kickers_ = new pbc::RepeatedField<global::selrizo.Kicker>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.Kicker> Kickers {
      get { return kickers_; }
    }

    /// <summary>Field number for the "buildings" field.</summary>
    public const int BuildingsFieldNumber = 12;
    private static readonly pb::FieldCodec<global::selrizo.Building> _repeated_buildings_codec
        = pb::FieldCodec.ForMessage(98, global::selrizo.Building.Parser);
    private readonly pbc::RepeatedField<global::selrizo.Building> buildings_ = new pbc::RepeatedField<global::selrizo.Building>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.Building> Buildings {
      get { return buildings_; }
    }

    /// <summary>Field number for the "activity_info" field.</summary>
    public const int ActivityInfoFieldNumber = 14;
    /// <summary>
    /// Null means the field is absent. WriteTo skips it, while the copy constructor and MergeFrom
    /// create or clone an instance only when the source has one.
    /// </summary>
    private global::selrizo.ActivityInfo activityInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ActivityInfo ActivityInfo {
      get { return activityInfo_; }
      set {
        activityInfo_ = value;
      }
    }

    /// <summary>Field number for the "club_info" field.</summary>
    public const int ClubInfoFieldNumber = 15;
    private global::selrizo.ClubInfo clubInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ClubInfo ClubInfo {
      get { return clubInfo_; }
      set {
        clubInfo_ = value;
      }
    }

    /// <summary>Field number for the "transfer" field.</summary>
    public const int TransferFieldNumber = 16;
    /// <summary>
    /// Field 16 is the first field number here whose tag no longer fits in one varint byte: (16
    /// &lt;&lt; 3) | 2 = 130 needs two bytes, 130 and 1, which is why WriteTo and CalculateSize use
    /// two-byte tags from here on.
    /// </summary>
    private global::selrizo.Transfer transfer_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Transfer Transfer {
      get { return transfer_; }
      set {
        transfer_ = value;
      }
    }

    /// <summary>Field number for the "quests" field.</summary>
    public const int QuestsFieldNumber = 18;
    private global::selrizo.Quests quests_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Quests Quests {
      get { return quests_; }
      set {
        quests_ = value;
      }
    }

    /// <summary>Field number for the "tutorials" field.</summary>
    public const int TutorialsFieldNumber = 19;
    /// <summary>
    /// Tag 154 is (19 &lt;&lt; 3) | 2: every tutorial string is written as a separate
    /// length-delimited entry with this tag.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_tutorials_codec
        = pb::FieldCodec.ForString(154);
    private readonly pbc::RepeatedField<string> tutorials_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<string> Tutorials {
      get { return tutorials_; }
    }

    /// <summary>Field number for the "tshirt" field.</summary>
    public const int TshirtFieldNumber = 20;
    private global::selrizo.Tshirt tshirt_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Tshirt Tshirt {
      get { return tshirt_; }
      set {
        tshirt_ = value;
      }
    }

    /// <summary>Field number for the "pvp_league" field.</summary>
    public const int PvpLeagueFieldNumber = 21;
    private global::selrizo.ProfilePvPLeague pvpLeague_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ProfilePvPLeague PvpLeague {
      get { return pvpLeague_; }
      set {
        pvpLeague_ = value;
      }
    }

    /// <summary>Field number for the "subscription" field.</summary>
    public const int SubscriptionFieldNumber = 22;
    /// <summary>
    /// Tag 178 is (22 &lt;&lt; 3) | 2, length-delimited, one entry per subscription message.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.Subscription> _repeated_subscription_codec
        = pb::FieldCodec.ForMessage(178, global::selrizo.Subscription.Parser);
    private readonly pbc::RepeatedField<global::selrizo.Subscription> subscription_ = new pbc::RepeatedField<global::selrizo.Subscription>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.Subscription> Subscription {
      get { return subscription_; }
    }

    /// <summary>Field number for the "pvp_tournaments" field.</summary>
    public const int PvpTournamentsFieldNumber = 25;
    private global::selrizo.PvPTournaments pvpTournaments_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.PvPTournaments PvpTournaments {
      get { return pvpTournaments_; }
      set {
        pvpTournaments_ = value;
      }
    }

    /// <summary>Field number for the "championship" field.</summary>
    public const int ChampionshipFieldNumber = 26;
    private global::selrizo.ChampionshipDivision championship_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ChampionshipDivision Championship {
      get { return championship_; }
      set {
        championship_ = value;
      }
    }

    /// <summary>Field number for the "sponsor_packs" field.</summary>
    public const int SponsorPacksFieldNumber = 27;
    /// <summary>
    /// Tag 218 is (27 &lt;&lt; 3) | 2; like the other repeated messages, it uses one
    /// length-delimited entry per element.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.SponsorPack> _repeated_sponsorPacks_codec
        = pb::FieldCodec.ForMessage(218, global::selrizo.SponsorPack.Parser);
    private readonly pbc::RepeatedField<global::selrizo.SponsorPack> sponsorPacks_ = new pbc::RepeatedField<global::selrizo.SponsorPack>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.SponsorPack> SponsorPacks {
      get { return sponsorPacks_; }
    }

    /// <summary>Field number for the "free_building_slots" field.</summary>
    public const int FreeBuildingSlotsFieldNumber = 28;
    /// <summary>
    /// Plain int32 counter; 0 counts as unset, so MergeFrom can never copy a zero over a nonzero
    /// value already held here.
    /// </summary>
    private int freeBuildingSlots_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FreeBuildingSlots {
      get { return freeBuildingSlots_; }
      set {
        freeBuildingSlots_ = value;
      }
    }

    /// <summary>Field number for the "free_training_slots" field.</summary>
    public const int FreeTrainingSlotsFieldNumber = 29;
    private int freeTrainingSlots_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FreeTrainingSlots {
      get { return freeTrainingSlots_; }
      set {
        freeTrainingSlots_ = value;
      }
    }

    /// <summary>Field number for the "free_master_class_slots" field.</summary>
    public const int FreeMasterClassSlotsFieldNumber = 30;
    private int freeMasterClassSlots_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FreeMasterClassSlots {
      get { return freeMasterClassSlots_; }
      set {
        freeMasterClassSlots_ = value;
      }
    }

    /// <summary>Field number for the "receipts" field.</summary>
    public const int ReceiptsFieldNumber = 31;
    /// <summary>
    /// Map entries are encoded as small messages: key under tag 10 (field 1, length-delimited) and
    /// value under tag 18 (field 2), each entry framed by tag 250, which is (31 &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly pbc::MapField<string, string>.Codec _map_receipts_codec
        = new pbc::MapField<string, string>.Codec(pb::FieldCodec.ForString(10), pb::FieldCodec.ForString(18), 250);
    /// <summary>
    /// Readonly like the repeated fields; callers add or remove entries but cannot replace the map
    /// itself.
    /// </summary>
    private readonly pbc::MapField<string, string> receipts_ = new pbc::MapField<string, string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<string, string> Receipts {
      get { return receipts_; }
    }

    /// <summary>Field number for the "terms_of_use_accepted" field.</summary>
    public const int TermsOfUseAcceptedFieldNumber = 32;
    /// <summary>
    /// Only true is written to the wire; false is the default and is left out by WriteTo and
    /// CalculateSize.
    /// </summary>
    private bool termsOfUseAccepted_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool TermsOfUseAccepted {
      get { return termsOfUseAccepted_; }
      set {
        termsOfUseAccepted_ = value;
      }
    }

    /// <summary>Field number for the "ancient_member" field.</summary>
    public const int AncientMemberFieldNumber = 33;
    /// <summary>
    /// Field 33 is the highest number in this message, and its two-byte tag is (33 &lt;&lt; 3) | 2
    /// = 266, written as bytes 138 and 2.
    /// </summary>
    private global::selrizo.AncientMember ancientMember_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.AncientMember AncientMember {
      get { return ancientMember_; }
      set {
        ancientMember_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A non-DetailedProfile argument turns into null through "as", and the typed overload
      // returns false for it.
      return Equals(other as DetailedProfile);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DetailedProfile other) {
      // Null comparison is handled first, so the field checks below can dereference other freely.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared one by one in declaration order, and the first difference returns
      // false. Strings use ordinal value equality through the != operator.
      if (ProfileId != other.ProfileId) return false;
      if (DisplayName != other.DisplayName) return false;
      if (Permissions != other.Permissions) return false;
      if (LastActiveDate != other.LastActiveDate) return false;
      // Repeated-field equality compares elements in order, so two lists with the same items in a
      // different order are unequal.
      if(!kickers_.Equals(other.kickers_)) return false;
      if(!buildings_.Equals(other.buildings_)) return false;
      // object.Equals treats two nulls as equal and one null as unequal, then defers to the nested
      // message's own Equals.
      if (!object.Equals(ActivityInfo, other.ActivityInfo)) return false;
      if (!object.Equals(ClubInfo, other.ClubInfo)) return false;
      if (!object.Equals(Transfer, other.Transfer)) return false;
      if (!object.Equals(Quests, other.Quests)) return false;
      if(!tutorials_.Equals(other.tutorials_)) return false;
      if (!object.Equals(Tshirt, other.Tshirt)) return false;
      if (!object.Equals(PvpLeague, other.PvpLeague)) return false;
      if(!subscription_.Equals(other.subscription_)) return false;
      if (!object.Equals(PvpTournaments, other.PvpTournaments)) return false;
      if (!object.Equals(Championship, other.Championship)) return false;
      if(!sponsorPacks_.Equals(other.sponsorPacks_)) return false;
      if (FreeBuildingSlots != other.FreeBuildingSlots) return false;
      if (FreeTrainingSlots != other.FreeTrainingSlots) return false;
      if (FreeMasterClassSlots != other.FreeMasterClassSlots) return false;
      // Map equality compares keys and values and does not depend on insertion order.
      if (!Receipts.Equals(other.Receipts)) return false;
      if (TermsOfUseAccepted != other.TermsOfUseAccepted) return false;
      if (!object.Equals(AncientMember, other.AncientMember)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Hash is built by XOR-ing the hashes of fields. Default-valued scalars and null messages
      // are skipped, so objects that Equals considers equal always produce the same hash.
      int hash = 1;
      if (ProfileId != 0L) hash ^= ProfileId.GetHashCode();
      if (DisplayName.Length != 0) hash ^= DisplayName.GetHashCode();
      if (Permissions != 0) hash ^= Permissions.GetHashCode();
      if (LastActiveDate != 0L) hash ^= LastActiveDate.GetHashCode();
      // Repeated fields and the map are always mixed in, even when empty, because an empty
      // collection still yields a stable hash.
      hash ^= kickers_.GetHashCode();
      hash ^= buildings_.GetHashCode();
      if (activityInfo_ != null) hash ^= ActivityInfo.GetHashCode();
      if (clubInfo_ != null) hash ^= ClubInfo.GetHashCode();
      if (transfer_ != null) hash ^= Transfer.GetHashCode();
      if (quests_ != null) hash ^= Quests.GetHashCode();
      hash ^= tutorials_.GetHashCode();
      if (tshirt_ != null) hash ^= Tshirt.GetHashCode();
      if (pvpLeague_ != null) hash ^= PvpLeague.GetHashCode();
      hash ^= subscription_.GetHashCode();
      if (pvpTournaments_ != null) hash ^= PvpTournaments.GetHashCode();
      if (championship_ != null) hash ^= Championship.GetHashCode();
      hash ^= sponsorPacks_.GetHashCode();
      if (FreeBuildingSlots != 0) hash ^= FreeBuildingSlots.GetHashCode();
      if (FreeTrainingSlots != 0) hash ^= FreeTrainingSlots.GetHashCode();
      if (FreeMasterClassSlots != 0) hash ^= FreeMasterClassSlots.GetHashCode();
      hash ^= Receipts.GetHashCode();
      // With a bool field, only true contributes to the hash, matching how false is treated as
      // unset everywhere else.
      if (TermsOfUseAccepted != false) hash ^= TermsOfUseAccepted.GetHashCode();
      if (ancientMember_ != null) hash ^= AncientMember.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON for debugging, using the field names from the descriptor.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order and each one is skipped when it holds
      // its default. For example, ProfileId 5 yields tag byte 8 ((1 << 3) | 0) followed by varint
      // 5, two bytes in total.
      if (ProfileId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(ProfileId);
      }
      if (DisplayName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(DisplayName);
      }
      if (Permissions != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Permissions);
      }
      if (LastActiveDate != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(LastActiveDate);
      }
      // Each repeated field writes itself through its codec, so an empty list emits nothing.
      kickers_.WriteTo(output, _repeated_kickers_codec);
      buildings_.WriteTo(output, _repeated_buildings_codec);
      if (activityInfo_ != null) {
        output.WriteRawTag(114);
        output.WriteMessage(ActivityInfo);
      }
      if (clubInfo_ != null) {
        output.WriteRawTag(122);
        output.WriteMessage(ClubInfo);
      }
      if (transfer_ != null) {
        // Two-byte varint encoding of tag 130: the low seven bits of 130 (value 2) with the
        // continuation bit set give 130, then the remaining high bits give 1.
        output.WriteRawTag(130, 1);
        output.WriteMessage(Transfer);
      }
      if (quests_ != null) {
        output.WriteRawTag(146, 1);
        output.WriteMessage(Quests);
      }
      tutorials_.WriteTo(output, _repeated_tutorials_codec);
      if (tshirt_ != null) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(Tshirt);
      }
      if (pvpLeague_ != null) {
        output.WriteRawTag(170, 1);
        output.WriteMessage(PvpLeague);
      }
      subscription_.WriteTo(output, _repeated_subscription_codec);
      if (pvpTournaments_ != null) {
        output.WriteRawTag(202, 1);
        output.WriteMessage(PvpTournaments);
      }
      if (championship_ != null) {
        output.WriteRawTag(210, 1);
        output.WriteMessage(Championship);
      }
      sponsorPacks_.WriteTo(output, _repeated_sponsorPacks_codec);
      if (FreeBuildingSlots != 0) {
        output.WriteRawTag(224, 1);
        output.WriteInt32(FreeBuildingSlots);
      }
      if (FreeTrainingSlots != 0) {
        output.WriteRawTag(232, 1);
        output.WriteInt32(FreeTrainingSlots);
      }
      if (FreeMasterClassSlots != 0) {
        output.WriteRawTag(240, 1);
        output.WriteInt32(FreeMasterClassSlots);
      }
      // Writes each map entry as a length-delimited submessage under tag 250.
      receipts_.WriteTo(output, _map_receipts_codec);
      if (TermsOfUseAccepted != false) {
        // Tag 256 is (32 << 3) | 0, a varint bool; as a varint it is written as bytes 128 and 2.
        output.WriteRawTag(128, 2);
        output.WriteBool(TermsOfUseAccepted);
      }
      if (ancientMember_ != null) {
        output.WriteRawTag(138, 2);
        output.WriteMessage(AncientMember);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must add up exactly the bytes WriteTo produces, because a nested message's length prefix
      // is taken from this value. Any field added to WriteTo has to be added here with the same
      // condition.
      int size = 0;
      if (ProfileId != 0L) {
        // 1 counts the single tag byte used by fields 1 through 15; the Compute call covers the
        // encoded value itself.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ProfileId);
      }
      if (DisplayName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DisplayName);
      }
      if (Permissions != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Permissions);
      }
      if (LastActiveDate != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LastActiveDate);
      }
      size += kickers_.CalculateSize(_repeated_kickers_codec);
      size += buildings_.CalculateSize(_repeated_buildings_codec);
      if (activityInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ActivityInfo);
      }
      if (clubInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ClubInfo);
      }
      if (transfer_ != null) {
        // Fields from 16 on have two-byte tags, hence 2; ComputeMessageSize already includes the
        // nested message's length prefix.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Transfer);
      }
      if (quests_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Quests);
      }
      size += tutorials_.CalculateSize(_repeated_tutorials_codec);
      if (tshirt_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Tshirt);
      }
      if (pvpLeague_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PvpLeague);
      }
      size += subscription_.CalculateSize(_repeated_subscription_codec);
      if (pvpTournaments_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PvpTournaments);
      }
      if (championship_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Championship);
      }
      size += sponsorPacks_.CalculateSize(_repeated_sponsorPacks_codec);
      if (FreeBuildingSlots != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(FreeBuildingSlots);
      }
      if (FreeTrainingSlots != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(FreeTrainingSlots);
      }
      if (FreeMasterClassSlots != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(FreeMasterClassSlots);
      }
      size += receipts_.CalculateSize(_map_receipts_codec);
      if (TermsOfUseAccepted != false) {
        // A true bool costs a two-byte tag plus one value byte, 3 in total.
        size += 2 + 1;
      }
      if (ancientMember_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AncientMember);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DetailedProfile other) {
      // Merging from null does nothing, leaving this instance unchanged.
      if (other == null) {
        return;
      }
      // A scalar overwrites this value only when the source's value is non-default, so merging
      // cannot reset a field back to zero or empty.
      if (other.ProfileId != 0L) {
        ProfileId = other.ProfileId;
      }
      if (other.DisplayName.Length != 0) {
        DisplayName = other.DisplayName;
      }
      if (other.Permissions != 0) {
        Permissions = other.Permissions;
      }
      if (other.LastActiveDate != 0L) {
        LastActiveDate = other.LastActiveDate;
      }
      // Repeated fields are appended, not replaced: merging a profile with 2 kickers into one with
      // 3 leaves 5.
      kickers_.Add(other.kickers_);
      buildings_.Add(other.buildings_);
      // Nested messages merge recursively. An instance is created only when this side lacks one,
      // and then the source's set fields are folded into it.
      if (other.activityInfo_ != null) {
        if (activityInfo_ == null) {
          activityInfo_ = new global::selrizo.ActivityInfo();
        }
        ActivityInfo.MergeFrom(other.ActivityInfo);
      }
      if (other.clubInfo_ != null) {
        if (clubInfo_ == null) {
          clubInfo_ = new global::selrizo.ClubInfo();
        }
        ClubInfo.MergeFrom(other.ClubInfo);
      }
      if (other.transfer_ != null) {
        if (transfer_ == null) {
          transfer_ = new global::selrizo.Transfer();
        }
        Transfer.MergeFrom(other.Transfer);
      }
      if (other.quests_ != null) {
        if (quests_ == null) {
          quests_ = new global::selrizo.Quests();
        }
        Quests.MergeFrom(other.Quests);
      }
      tutorials_.Add(other.tutorials_);
      if (other.tshirt_ != null) {
        if (tshirt_ == null) {
          tshirt_ = new global::selrizo.Tshirt();
        }
        Tshirt.MergeFrom(other.Tshirt);
      }
      if (other.pvpLeague_ != null) {
        if (pvpLeague_ == null) {
          pvpLeague_ = new global::selrizo.ProfilePvPLeague();
        }
        PvpLeague.MergeFrom(other.PvpLeague);
      }
      subscription_.Add(other.subscription_);
      if (other.pvpTournaments_ != null) {
        if (pvpTournaments_ == null) {
          pvpTournaments_ = new global::selrizo.PvPTournaments();
        }
        PvpTournaments.MergeFrom(other.PvpTournaments);
      }
      if (other.championship_ != null) {
        if (championship_ == null) {
          championship_ = new global::selrizo.ChampionshipDivision();
        }
        Championship.MergeFrom(other.Championship);
      }
      sponsorPacks_.Add(other.sponsorPacks_);
      if (other.FreeBuildingSlots != 0) {
        FreeBuildingSlots = other.FreeBuildingSlots;
      }
      if (other.FreeTrainingSlots != 0) {
        FreeTrainingSlots = other.FreeTrainingSlots;
      }
      if (other.FreeMasterClassSlots != 0) {
        FreeMasterClassSlots = other.FreeMasterClassSlots;
      }
      // Entries from the source map are copied into this map.
      receipts_.Add(other.receipts_);
      if (other.TermsOfUseAccepted != false) {
        TermsOfUseAccepted = other.TermsOfUseAccepted;
      }
      if (other.ancientMember_ != null) {
        if (ancientMember_ == null) {
          ancientMember_ = new global::selrizo.AncientMember();
        }
        AncientMember.MergeFrom(other.AncientMember);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; fields may come in any
      // order, and a scalar that repeats keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // A tag with no matching case is skipped, and its data is not kept, so re-serializing
          // drops fields this class does not declare.
          default:
            input.SkipLastField();
            break;
          // The case labels are full decoded tag values, (field << 3) | wire type, so 8 is field 1
          // as a varint.
          case 8: {
            ProfileId = input.ReadInt64();
            break;
          }
          case 18: {
            DisplayName = input.ReadString();
            break;
          }
          case 24: {
            Permissions = input.ReadInt32();
            break;
          }
          case 32: {
            LastActiveDate = input.ReadInt64();
            break;
          }
          // Each occurrence of tag 90 adds one kicker, so elements split across the stream are
          // collected in the order they arrive.
          case 90: {
            kickers_.AddEntriesFrom(input, _repeated_kickers_codec);
            break;
          }
          case 98: {
            buildings_.AddEntriesFrom(input, _repeated_buildings_codec);
            break;
          }
          // If this field appears more than once, the later occurrence is merged into the existing
          // instance rather than replacing it, matching MergeFrom(DetailedProfile).
          case 114: {
            if (activityInfo_ == null) {
              activityInfo_ = new global::selrizo.ActivityInfo();
            }
            input.ReadMessage(activityInfo_);
            break;
          }
          case 122: {
            if (clubInfo_ == null) {
              clubInfo_ = new global::selrizo.ClubInfo();
            }
            input.ReadMessage(clubInfo_);
            break;
          }
          // ReadTag decodes the varint, so the two bytes 130 and 1 written for field 16 arrive
          // here as the single value 130.
          case 130: {
            if (transfer_ == null) {
              transfer_ = new global::selrizo.Transfer();
            }
            input.ReadMessage(transfer_);
            break;
          }
          case 146: {
            if (quests_ == null) {
              quests_ = new global::selrizo.Quests();
            }
            input.ReadMessage(quests_);
            break;
          }
          case 154: {
            tutorials_.AddEntriesFrom(input, _repeated_tutorials_codec);
            break;
          }
          case 162: {
            if (tshirt_ == null) {
              tshirt_ = new global::selrizo.Tshirt();
            }
            input.ReadMessage(tshirt_);
            break;
          }
          case 170: {
            if (pvpLeague_ == null) {
              pvpLeague_ = new global::selrizo.ProfilePvPLeague();
            }
            input.ReadMessage(pvpLeague_);
            break;
          }
          case 178: {
            subscription_.AddEntriesFrom(input, _repeated_subscription_codec);
            break;
          }
          case 202: {
            if (pvpTournaments_ == null) {
              pvpTournaments_ = new global::selrizo.PvPTournaments();
            }
            input.ReadMessage(pvpTournaments_);
            break;
          }
          case 210: {
            if (championship_ == null) {
              championship_ = new global::selrizo.ChampionshipDivision();
            }
            input.ReadMessage(championship_);
            break;
          }
          case 218: {
            sponsorPacks_.AddEntriesFrom(input, _repeated_sponsorPacks_codec);
            break;
          }
          case 224: {
            FreeBuildingSlots = input.ReadInt32();
            break;
          }
          case 232: {
            FreeTrainingSlots = input.ReadInt32();
            break;
          }
          case 240: {
            FreeMasterClassSlots = input.ReadInt32();
            break;
          }
          // Each tag-250 entry carries one key/value pair, which the map codec adds to receipts_.
          case 250: {
            receipts_.AddEntriesFrom(input, _map_receipts_codec);
            break;
          }
          // 256 is the decoded form of the bytes 128 and 2 that WriteTo emits for field 32.
          case 256: {
            TermsOfUseAccepted = input.ReadBool();
            break;
          }
          // 266 is the decoded form of bytes 138 and 2 for field 33, the last field this switch
          // handles.
          case 266: {
            if (ancientMember_ == null) {
              ancientMember_ = new global::selrizo.AncientMember();
            }
            input.ReadMessage(ancientMember_);
            break;
          }
        }
      }
    }

  }
}

#endregion Designer generated code

/*
 * Holds a record of 24 numbered fields (integer counters, a Language enum and five nested
 * messages) and converts it to and from the protocol buffers binary wire format. WriteTo and
 * CalculateSize visit the fields in the same order with the same skip rule, so the size reported
 * always matches the bytes written. MergeFrom(CodedInputStream) reads tags back into the fields,
 * and Parser supplies a fresh instance to read into. Fields at their default (zero, LUnknown or
 * null) are not written, hashed or merged, so an unset field and one set to its default look the
 * same.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

public sealed class ClubInfo : pb::IMessage<ClubInfo> {
  /// <summary>
  /// One parser is shared by all callers; its factory makes a new empty ClubInfo for each parse,
  /// which MergeFrom(CodedInputStream) then fills.
  /// </summary>
  private static readonly pb::MessageParser<ClubInfo> _parser = new pb::MessageParser<ClubInfo>(() => new ClubInfo());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<ClubInfo> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 32 is this message's position in the SelrizoReflection file descriptor. It must stay
    // in step with the message order there, or reflection and JSON output will describe the wrong
    // type.
    get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[32]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ClubInfo() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ClubInfo(ClubInfo other) : this() {
    // Scalar and enum fields are value types, so plain assignment gives the copy its own values.
    countryId_ = other.countryId_;
    money_ = other.money_;
    xp_ = other.xp_;
    boosters_ = other.boosters_;
    managerXp_ = other.managerXp_;
    managerLevel_ = other.managerLevel_;
    spentMoney_ = other.spentMoney_;
    spentXp_ = other.spentXp_;
    spentBonus_ = other.spentBonus_;
    language_ = other.language_;
    vipLevel_ = other.vipLevel_;
    vipPoints_ = other.vipPoints_;
    // Nested messages are cloned rather than shared, so later edits to either object's
    // Arrangement, Medkit, ProfileAlliance or formations leave the other untouched; a null source
    // stays null.
    Arrangement = other.arrangement_ != null ? other.Arrangement.Clone() : null;
    Medkit = other.medkit_ != null ? other.Medkit.Clone() : null;
    ProfileAlliance = other.profileAlliance_ != null ? other.ProfileAlliance.Clone() : null;
    nicknameCount_ = other.nicknameCount_;
    proPoints_ = other.proPoints_;
    boostersContributed_ = other.boostersContributed_;
    // Formation and TeamBuilderFormation share a type but are cloned separately, so the copy never
    // ends up with one instance behind both fields.
    Formation = other.formation_ != null ? other.Formation.Clone() : null;
    TeamBuilderFormation = other.teamBuilderFormation_ != null ? other.TeamBuilderFormation.Clone() : null;
    rareContracts_ = other.rareContracts_;
    uniqueContracts_ = other.uniqueContracts_;
    legendaryContracts_ = other.legendaryContracts_;
    superiorContracts_ = other.superiorContracts_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ClubInfo Clone() {
    return new ClubInfo(this);
  }

  /// <summary>Field number for the "CountryId" field.</summary>
  public const int CountryIdFieldNumber = 1;
  /// <summary>
  /// Zero is the default; a CountryId of 0 is left out of WriteTo, CalculateSize, GetHashCode and
  /// MergeFrom(ClubInfo).
  /// </summary>
  private int countryId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CountryId {
    get { return countryId_; }
    set {
      countryId_ = value;
    }
  }

  /// <summary>Field number for the "Money" field.</summary>
  public const int MoneyFieldNumber = 2;
  private long money_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long Money {
    get { return money_; }
    set {
      money_ = value;
    }
  }

  /// <summary>Field number for the "Xp" field.</summary>
  public const int XpFieldNumber = 3;
  private long xp_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long Xp {
    get { return xp_; }
    set {
      xp_ = value;
    }
  }

  /// <summary>Field number for the "Boosters" field.</summary>
  public const int BoostersFieldNumber = 4;
  private long boosters_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long Boosters {
    get { return boosters_; }
    set {
      boosters_ = value;
    }
  }

  /// <summary>Field number for the "ManagerXp" field.</summary>
  public const int ManagerXpFieldNumber = 5;
  private long managerXp_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long ManagerXp {
    get { return managerXp_; }
    set {
      managerXp_ = value;
    }
  }

  /// <summary>Field number for the "ManagerLevel" field.</summary>
  public const int ManagerLevelFieldNumber = 6;
  private int managerLevel_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int ManagerLevel {
    get { return managerLevel_; }
    set {
      managerLevel_ = value;
    }
  }

  /// <summary>Field number for the "SpentMoney" field.</summary>
  public const int SpentMoneyFieldNumber = 7;
  private long spentMoney_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long SpentMoney {
    get { return spentMoney_; }
    set {
      spentMoney_ = value;
    }
  }

  /// <summary>Field number for the "SpentXp" field.</summary>
  public const int SpentXpFieldNumber = 8;
  private long spentXp_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long SpentXp {
    get { return spentXp_; }
    set {
      spentXp_ = value;
    }
  }

  /// <summary>Field number for the "SpentBonus" field.</summary>
  public const int SpentBonusFieldNumber = 9;
  private long spentBonus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long SpentBonus {
    get { return spentBonus_; }
    set {
      spentBonus_ = value;
    }
  }

  /// <summary>Field number for the "Language" field.</summary>
  public const int LanguageFieldNumber = 10;
  /// <summary>
  /// LUnknown is this field's default: it is the value the other methods compare against to decide
  /// whether Language is written, hashed or merged.
  /// </summary>
  private global::selrizo.Language language_ = global::selrizo.Language.LUnknown;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::selrizo.Language Language {
    get { return language_; }
    set {
      language_ = value;
    }
  }

  /// <summary>Field number for the "VipLevel" field.</summary>
  public const int VipLevelFieldNumber = 11;
  private int vipLevel_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int VipLevel {
    get { return vipLevel_; }
    set {
      vipLevel_ = value;
    }
  }

  /// <summary>Field number for the "VipPoints" field.</summary>
  public const int VipPointsFieldNumber = 12;
  private long vipPoints_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long VipPoints {
    get { return vipPoints_; }
    set {
      vipPoints_ = value;
    }
  }

  /// <summary>Field number for the "Arrangement" field.</summary>
  public const int ArrangementFieldNumber = 13;
  /// <summary>
  /// Null means absent. It differs from an empty Arrangement: Equals treats them as unequal, and
  /// WriteTo emits a tag and a zero length for the empty one but nothing for null.
  /// </summary>
  private global::selrizo.Arrangement arrangement_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::selrizo.Arrangement Arrangement {
    get { return arrangement_; }
    set {
      // The setter takes null as-is, which clears the field so it is no longer written.
      arrangement_ = value;
    }
  }

  /// <summary>Field number for the "Medkit" field.</summary>
  public const int MedkitFieldNumber = 14;
  private global::selrizo.Medkit medkit_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::selrizo.Medkit Medkit {
    get { return medkit_; }
    set {
      medkit_ = value;
    }
  }

  /// <summary>Field number for the "ProfileAlliance" field.</summary>
  public const int ProfileAllianceFieldNumber = 15;
  private global::selrizo.ProfileAlliance profileAlliance_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::selrizo.ProfileAlliance ProfileAlliance {
    get { return profileAlliance_; }
    set {
      profileAlliance_ = value;
    }
  }

  /// <summary>Field number for the "NicknameCount" field.</summary>
  public const int NicknameCountFieldNumber = 16;
  private int nicknameCount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int NicknameCount {
    get { return nicknameCount_; }
    set {
      nicknameCount_ = value;
    }
  }

  /// <summary>Field number for the "ProPoints" field.</summary>
  public const int ProPointsFieldNumber = 17;
  private long proPoints_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long ProPoints {
    get { return proPoints_; }
    set {
      proPoints_ = value;
    }
  }

  /// <summary>Field number for the "BoostersContributed" field.</summary>
  public const int BoostersContributedFieldNumber = 18;
  private long boostersContributed_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long BoostersContributed {
    get { return boostersContributed_; }
    set {
      boostersContributed_ = value;
    }
  }

  /// <summary>Field number for the "Formation" field.</summary>
  public const int FormationFieldNumber = 19;
  private global::selrizo.Formation formation_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::selrizo.Formation Formation {
    get { return formation_; }
    set {
      formation_ = value;
    }
  }

  /// <summary>Field number for the "TeamBuilderFormation" field.</summary>
  public const int TeamBuilderFormationFieldNumber = 20;
  private global::selrizo.Formation teamBuilderFormation_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::selrizo.Formation TeamBuilderFormation {
    get { return teamBuilderFormation_; }
    set {
      teamBuilderFormation_ = value;
    }
  }

  /// <summary>Field number for the "RareContracts" field.</summary>
  public const int RareContractsFieldNumber = 21;
  private int rareContracts_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int RareContracts {
    get { return rareContracts_; }
    set {
      rareContracts_ = value;
    }
  }

  /// <summary>Field number for the "UniqueContracts" field.</summary>
  public const int UniqueContractsFieldNumber = 22;
  private int uniqueContracts_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int UniqueContracts {
    get { return uniqueContracts_; }
    set {
      uniqueContracts_ = value;
    }
  }

  /// <summary>Field number for the "LegendaryContracts" field.</summary>
  public const int LegendaryContractsFieldNumber = 23;
  private int legendaryContracts_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int LegendaryContracts {
    get { return legendaryContracts_; }
    set {
      legendaryContracts_ = value;
    }
  }

  /// <summary>Field number for the "SuperiorContracts" field.</summary>
  public const int SuperiorContractsFieldNumber = 24;
  private int superiorContracts_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int SuperiorContracts {
    get { return superiorContracts_; }
    set {
      superiorContracts_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    // The as-cast turns any non-ClubInfo argument into null, which the typed overload answers with
    // false.
    return Equals(other as ClubInfo);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(ClubInfo other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Scalar fields are compared one by one; the first difference returns false without checking
    // the rest.
    if (CountryId != other.CountryId) return false;
    if (Money != other.Money) return false;
    if (Xp != other.Xp) return false;
    if (Boosters != other.Boosters) return false;
    if (ManagerXp != other.ManagerXp) return false;
    if (ManagerLevel != other.ManagerLevel) return false;
    if (SpentMoney != other.SpentMoney) return false;
    if (SpentXp != other.SpentXp) return false;
    if (SpentBonus != other.SpentBonus) return false;
    if (Language != other.Language) return false;
    if (VipLevel != other.VipLevel) return false;
    if (VipPoints != other.VipPoints) return false;
    // object.Equals copes with null on either side and otherwise calls the nested message's own
    // Equals, so two nulls are equal but null and an empty message are not.
    if (!object.Equals(Arrangement, other.Arrangement)) return false;
    if (!object.Equals(Medkit, other.Medkit)) return false;
    if (!object.Equals(ProfileAlliance, other.ProfileAlliance)) return false;
    if (NicknameCount != other.NicknameCount) return false;
    if (ProPoints != other.ProPoints) return false;
    if (BoostersContributed != other.BoostersContributed) return false;
    if (!object.Equals(Formation, other.Formation)) return false;
    if (!object.Equals(TeamBuilderFormation, other.TeamBuilderFormation)) return false;
    if (RareContracts != other.RareContracts) return false;
    if (UniqueContracts != other.UniqueContracts) return false;
    if (LegendaryContracts != other.LegendaryContracts) return false;
    if (SuperiorContracts != other.SuperiorContracts) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // The hash starts at 1 and XORs in each non-default field's hash, so the result does not
    // depend on the order fields are visited, and equal messages always hash alike.
    int hash = 1;
    if (CountryId != 0) hash ^= CountryId.GetHashCode();
    if (Money != 0L) hash ^= Money.GetHashCode();
    if (Xp != 0L) hash ^= Xp.GetHashCode();
    if (Boosters != 0L) hash ^= Boosters.GetHashCode();
    if (ManagerXp != 0L) hash ^= ManagerXp.GetHashCode();
    if (ManagerLevel != 0) hash ^= ManagerLevel.GetHashCode();
    if (SpentMoney != 0L) hash ^= SpentMoney.GetHashCode();
    if (SpentXp != 0L) hash ^= SpentXp.GetHashCode();
    if (SpentBonus != 0L) hash ^= SpentBonus.GetHashCode();
    if (Language != global::selrizo.Language.LUnknown) hash ^= Language.GetHashCode();
    if (VipLevel != 0) hash ^= VipLevel.GetHashCode();
    if (VipPoints != 0L) hash ^= VipPoints.GetHashCode();
    // Nested messages contribute their own GetHashCode, so the hash reflects their contents and
    // not their identity.
    if (arrangement_ != null) hash ^= Arrangement.GetHashCode();
    if (medkit_ != null) hash ^= Medkit.GetHashCode();
    if (profileAlliance_ != null) hash ^= ProfileAlliance.GetHashCode();
    if (NicknameCount != 0) hash ^= NicknameCount.GetHashCode();
    if (ProPoints != 0L) hash ^= ProPoints.GetHashCode();
    if (BoostersContributed != 0L) hash ^= BoostersContributed.GetHashCode();
    if (formation_ != null) hash ^= Formation.GetHashCode();
    if (teamBuilderFormation_ != null) hash ^= TeamBuilderFormation.GetHashCode();
    if (RareContracts != 0) hash ^= RareContracts.GetHashCode();
    if (UniqueContracts != 0) hash ^= UniqueContracts.GetHashCode();
    if (LegendaryContracts != 0) hash ^= LegendaryContracts.GetHashCode();
    if (SuperiorContracts != 0) hash ^= SuperiorContracts.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    // Uses the library's JSON formatter in diagnostic form, so the text is for logs and debugging
    // only.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each value is preceded by a tag equal to field number × 8 + wire type; CountryId is field 1
    // with varint type 0, so its tag is 8.
    if (CountryId != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(CountryId);
    }
    if (Money != 0L) {
      output.WriteRawTag(16);
      output.WriteInt64(Money);
    }
    if (Xp != 0L) {
      output.WriteRawTag(24);
      output.WriteInt64(Xp);
    }
    if (Boosters != 0L) {
      output.WriteRawTag(32);
      output.WriteInt64(Boosters);
    }
    if (ManagerXp != 0L) {
      output.WriteRawTag(40);
      output.WriteInt64(ManagerXp);
    }
    if (ManagerLevel != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(ManagerLevel);
    }
    if (SpentMoney != 0L) {
      output.WriteRawTag(56);
      output.WriteInt64(SpentMoney);
    }
    if (SpentXp != 0L) {
      output.WriteRawTag(64);
      output.WriteInt64(SpentXp);
    }
    if (SpentBonus != 0L) {
      output.WriteRawTag(72);
      output.WriteInt64(SpentBonus);
    }
    // The enum is written as its integer value in varint form, and LUnknown is skipped like a
    // zero.
    if (Language != global::selrizo.Language.LUnknown) {
      output.WriteRawTag(80);
      output.WriteEnum((int) Language);
    }
    if (VipLevel != 0) {
      output.WriteRawTag(88);
      output.WriteInt32(VipLevel);
    }
    if (VipPoints != 0L) {
      output.WriteRawTag(96);
      output.WriteInt64(VipPoints);
    }
    if (arrangement_ != null) {
      // 106 is 13 × 8 + 2, wire type 2 being length-delimited; WriteMessage writes the nested
      // message's length before its bytes.
      output.WriteRawTag(106);
      output.WriteMessage(Arrangement);
    }
    if (medkit_ != null) {
      output.WriteRawTag(114);
      output.WriteMessage(Medkit);
    }
    if (profileAlliance_ != null) {
      output.WriteRawTag(122);
      output.WriteMessage(ProfileAlliance);
    }
    if (NicknameCount != 0) {
      // Field 16 gives 16 × 8 + 0 = 128, which needs two varint bytes, 0x80 then 0x01, so every
      // field from 16 upward writes a two-byte tag.
      output.WriteRawTag(128, 1);
      output.WriteInt32(NicknameCount);
    }
    if (ProPoints != 0L) {
      output.WriteRawTag(136, 1);
      output.WriteInt64(ProPoints);
    }
    if (BoostersContributed != 0L) {
      output.WriteRawTag(144, 1);
      output.WriteInt64(BoostersContributed);
    }
    if (formation_ != null) {
      // 19 × 8 + 2 = 154; with the continuation bit set this is written as bytes 154 and 1.
      output.WriteRawTag(154, 1);
      output.WriteMessage(Formation);
    }
    if (teamBuilderFormation_ != null) {
      output.WriteRawTag(162, 1);
      output.WriteMessage(TeamBuilderFormation);
    }
    if (RareContracts != 0) {
      output.WriteRawTag(168, 1);
      output.WriteInt32(RareContracts);
    }
    if (UniqueContracts != 0) {
      output.WriteRawTag(176, 1);
      output.WriteInt32(UniqueContracts);
    }
    if (LegendaryContracts != 0) {
      output.WriteRawTag(184, 1);
      output.WriteInt32(LegendaryContracts);
    }
    if (SuperiorContracts != 0) {
      // Field 24 varint gives 24 × 8 = 192, written as bytes 192 and 1.
      output.WriteRawTag(192, 1);
      output.WriteInt32(SuperiorContracts);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    // The total must equal what WriteTo emits; enclosing messages use it as this message's length
    // prefix, so a field counted here but not written (or the reverse) corrupts their framing.
    int size = 0;
    if (CountryId != 0) {
      // One tag byte plus the varint length of the value; for example CountryId 300 needs two
      // varint bytes, giving 3, while a negative int32 is sign-extended and always takes 10 bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CountryId);
    }
    if (Money != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Money);
    }
    if (Xp != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Xp);
    }
    if (Boosters != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Boosters);
    }
    if (ManagerXp != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(ManagerXp);
    }
    if (ManagerLevel != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ManagerLevel);
    }
    if (SpentMoney != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(SpentMoney);
    }
    if (SpentXp != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(SpentXp);
    }
    if (SpentBonus != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(SpentBonus);
    }
    if (Language != global::selrizo.Language.LUnknown) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Language);
    }
    if (VipLevel != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(VipLevel);
    }
    if (VipPoints != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(VipPoints);
    }
    if (arrangement_ != null) {
      // ComputeMessageSize counts the length prefix as well as the nested message's own size.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Arrangement);
    }
    if (medkit_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Medkit);
    }
    if (profileAlliance_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ProfileAlliance);
    }
    if (NicknameCount != 0) {
      // Fields 16 to 24 add 2 instead of 1 because their tags take two bytes, matching the
      // two-byte raw tags in WriteTo.
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(NicknameCount);
    }
    if (ProPoints != 0L) {
      size += 2 + pb::CodedOutputStream.ComputeInt64Size(ProPoints);
    }
    if (BoostersContributed != 0L) {
      size += 2 + pb::CodedOutputStream.ComputeInt64Size(BoostersContributed);
    }
    if (formation_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(Formation);
    }
    if (teamBuilderFormation_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(TeamBuilderFormation);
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
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(ClubInfo other) {
    // Merging null does nothing.
    if (other == null) {
      return;
    }
    // Only non-default values overwrite, so merging cannot reset a field to zero: with Money 50
    // here and 0 in other, Money stays 50.
    if (other.CountryId != 0) {
      CountryId = other.CountryId;
    }
    if (other.Money != 0L) {
      Money = other.Money;
    }
    if (other.Xp != 0L) {
      Xp = other.Xp;
    }
    if (other.Boosters != 0L) {
      Boosters = other.Boosters;
    }
    if (other.ManagerXp != 0L) {
      ManagerXp = other.ManagerXp;
    }
    if (other.ManagerLevel != 0) {
      ManagerLevel = other.ManagerLevel;
    }
    if (other.SpentMoney != 0L) {
      SpentMoney = other.SpentMoney;
    }
    if (other.SpentXp != 0L) {
      SpentXp = other.SpentXp;
    }
    if (other.SpentBonus != 0L) {
      SpentBonus = other.SpentBonus;
    }
    if (other.Language != global::selrizo.Language.LUnknown) {
      Language = other.Language;
    }
    if (other.VipLevel != 0) {
      VipLevel = other.VipLevel;
    }
    if (other.VipPoints != 0L) {
      VipPoints = other.VipPoints;
    }
    // A nested message present in other is merged field by field into this object's own instance,
    // created first if missing, so no reference to other's instance is kept.
    if (other.arrangement_ != null) {
      if (arrangement_ == null) {
        arrangement_ = new global::selrizo.Arrangement();
      }
      Arrangement.MergeFrom(other.Arrangement);
    }
    if (other.medkit_ != null) {
      if (medkit_ == null) {
        medkit_ = new global::selrizo.Medkit();
      }
      Medkit.MergeFrom(other.Medkit);
    }
    if (other.profileAlliance_ != null) {
      if (profileAlliance_ == null) {
        profileAlliance_ = new global::selrizo.ProfileAlliance();
      }
      ProfileAlliance.MergeFrom(other.ProfileAlliance);
    }
    if (other.NicknameCount != 0) {
      NicknameCount = other.NicknameCount;
    }
    if (other.ProPoints != 0L) {
      ProPoints = other.ProPoints;
    }
    if (other.BoostersContributed != 0L) {
      BoostersContributed = other.BoostersContributed;
    }
    if (other.formation_ != null) {
      if (formation_ == null) {
        formation_ = new global::selrizo.Formation();
      }
      Formation.MergeFrom(other.Formation);
    }
    if (other.teamBuilderFormation_ != null) {
      if (teamBuilderFormation_ == null) {
        teamBuilderFormation_ = new global::selrizo.Formation();
      }
      TeamBuilderFormation.MergeFrom(other.TeamBuilderFormation);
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
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, or at the end of the current nested message when
    // reading inside ReadMessage, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Tags not listed below, including a known field number sent with a different wire type,
          // are skipped and not stored, so writing this message again drops them.
          input.SkipLastField();
          break;
        case 8: {
          // If a scalar field appears more than once, the last value read wins.
          CountryId = input.ReadInt32();
          break;
        }
        case 16: {
          Money = input.ReadInt64();
          break;
        }
        case 24: {
          Xp = input.ReadInt64();
          break;
        }
        case 32: {
          Boosters = input.ReadInt64();
          break;
        }
        case 40: {
          ManagerXp = input.ReadInt64();
          break;
        }
        case 48: {
          ManagerLevel = input.ReadInt32();
          break;
        }
        case 56: {
          SpentMoney = input.ReadInt64();
          break;
        }
        case 64: {
          SpentXp = input.ReadInt64();
          break;
        }
        case 72: {
          SpentBonus = input.ReadInt64();
          break;
        }
        case 80: {
          // The cast keeps any integer, even one with no named Language member, and it is stored
          // directly in the backing field.
          language_ = (global::selrizo.Language) input.ReadEnum();
          break;
        }
        case 88: {
          VipLevel = input.ReadInt32();
          break;
        }
        case 96: {
          VipPoints = input.ReadInt64();
          break;
        }
        case 106: {
          // A nested field that appears more than once is merged into the same instance instead of
          // replacing it, so later occurrences only overwrite the sub-fields they carry.
          if (arrangement_ == null) {
            arrangement_ = new global::selrizo.Arrangement();
          }
          input.ReadMessage(arrangement_);
          break;
        }
        case 114: {
          if (medkit_ == null) {
            medkit_ = new global::selrizo.Medkit();
          }
          input.ReadMessage(medkit_);
          break;
        }
        case 122: {
          if (profileAlliance_ == null) {
            profileAlliance_ = new global::selrizo.ProfileAlliance();
          }
          input.ReadMessage(profileAlliance_);
          break;
        }
        // ReadTag decodes the whole varint, so the two-byte tag written for field 16 arrives here
        // as the single value 128.
        case 128: {
          NicknameCount = input.ReadInt32();
          break;
        }
        case 136: {
          ProPoints = input.ReadInt64();
          break;
        }
        case 144: {
          BoostersContributed = input.ReadInt64();
          break;
        }
        case 154: {
          if (formation_ == null) {
            formation_ = new global::selrizo.Formation();
          }
          input.ReadMessage(formation_);
          break;
        }
        case 162: {
          if (teamBuilderFormation_ == null) {
            teamBuilderFormation_ = new global::selrizo.Formation();
          }
          input.ReadMessage(teamBuilderFormation_);
          break;
        }
        case 168: {
          RareContracts = input.ReadInt32();
          break;
        }
        case 176: {
          UniqueContracts = input.ReadInt32();
          break;
        }
        case 184: {
          LegendaryContracts = input.ReadInt32();
          break;
        }
        case 192: {
          SuperiorContracts = input.ReadInt32();
          break;
        }
      }
    }
  }
}

}

#endregion Designer generated code

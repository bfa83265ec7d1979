/*
 * Holds a kicker record as a protobuf message with 23 fields numbered 1 to 23, made of scalars,
 * four name strings, enums, two repeated fields and three optional nested messages, and converts
 * it to and from the binary wire format. Scalars, strings and enums count as unset at their
 * defaults and are then skipped by WriteTo, CalculateSize, GetHashCode and MergeFrom; nested
 * messages use null for unset and are merged into rather than replaced. The two repeated fields
 * are readonly lists that merging appends to, and fields 16 to 23 need two-byte tags, which
 * CalculateSize reflects with 2 instead of 1.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class Kicker : pb::IMessage<Kicker> {
    private static readonly pb::MessageParser<Kicker> _parser = new pb::MessageParser<Kicker>(() => new Kicker());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Kicker> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.TeamReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Kicker() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Kicker(Kicker other) : this() {
      // Scalar and string members are copied by assignment; strings are immutable, so sharing them
      // cannot let one copy change the other.
      id_ = other.id_;
      firstNameRu_ = other.firstNameRu_;
      lastNameRu_ = other.lastNameRu_;
      firstNameEn_ = other.firstNameEn_;
      lastNameEn_ = other.lastNameEn_;
      countryId_ = other.countryId_;
      number_ = other.number_;
      position_ = other.position_;
      combination_ = other.combination_;
      level_ = other.level_;
      rarity_ = other.rarity_;
      talent_ = other.talent_;
      race_ = other.race_;
      // The repeated lists are cloned rather than shared, because the fields are readonly and a
      // shared list would tie the two objects together.
      headParts_ = other.headParts_.Clone();
      // Each optional nested message is cloned through its own Clone or left null.
      skill_ = other.skill_ != null ? other.skill_.Clone() : null;
      extraSkill_ = other.extraSkill_ != null ? other.extraSkill_.Clone() : null;
      skillPoints_ = other.skillPoints_;
      perks_ = other.perks_.Clone();
      masterClass_ = other.masterClass_ != null ? other.masterClass_.Clone() : null;
      trainingEndDate_ = other.trainingEndDate_;
      injury_ = other.injury_;
      injuryUpdateTime_ = other.injuryUpdateTime_;
      disqual_ = other.disqual_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Kicker Clone() {
      return new Kicker(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private int id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "first_name_ru" field.</summary>
    public const int FirstNameRuFieldNumber = 2;
    private string firstNameRu_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string FirstNameRu {
      get { return firstNameRu_; }
      set {
        // All four name setters throw on null; the empty string is the unset value.
        firstNameRu_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "last_name_ru" field.</summary>
    public const int LastNameRuFieldNumber = 3;
    private string lastNameRu_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string LastNameRu {
      get { return lastNameRu_; }
      set {
        lastNameRu_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "first_name_en" field.</summary>
    public const int FirstNameEnFieldNumber = 4;
    private string firstNameEn_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string FirstNameEn {
      get { return firstNameEn_; }
      set {
        firstNameEn_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "last_name_en" field.</summary>
    public const int LastNameEnFieldNumber = 5;
    private string lastNameEn_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string LastNameEn {
      get { return lastNameEn_; }
      set {
        lastNameEn_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "country_id" field.</summary>
    public const int CountryIdFieldNumber = 6;
    private int countryId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CountryId {
      get { return countryId_; }
      set {
        countryId_ = value;
      }
    }

    /// <summary>Field number for the "number" field.</summary>
    public const int NumberFieldNumber = 7;
    private int number_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Number {
      get { return number_; }
      set {
        number_ = value;
      }
    }

    /// <summary>Field number for the "position" field.</summary>
    public const int PositionFieldNumber = 8;
    /// <summary>
    /// Position and Combination share the Position enum and the UndefinedPosition default but are
    /// separate fields, 8 and 9.
    /// </summary>
    private global::selrizo.Position position_ = global::selrizo.Position.UndefinedPosition;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Position Position {
      get { return position_; }
      set {
        position_ = value;
      }
    }

    /// <summary>Field number for the "combination" field.</summary>
    public const int CombinationFieldNumber = 9;
    private global::selrizo.Position combination_ = global::selrizo.Position.UndefinedPosition;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Position Combination {
      get { return combination_; }
      set {
        combination_ = value;
      }
    }

    /// <summary>Field number for the "level" field.</summary>
    public const int LevelFieldNumber = 10;
    private int level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>Field number for the "rarity" field.</summary>
    public const int RarityFieldNumber = 11;
    private int rarity_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Rarity {
      get { return rarity_; }
      set {
        rarity_ = value;
      }
    }

    /// <summary>Field number for the "talent" field.</summary>
    public const int TalentFieldNumber = 12;
    private int talent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Talent {
      get { return talent_; }
      set {
        talent_ = value;
      }
    }

    /// <summary>Field number for the "race" field.</summary>
    public const int RaceFieldNumber = 13;
    private global::selrizo.RaceType race_ = global::selrizo.RaceType.UnknownRace;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.RaceType Race {
      get { return race_; }
      set {
        race_ = value;
      }
    }

    /// <summary>Field number for the "head_parts" field.</summary>
    public const int HeadPartsFieldNumber = 14;
    /// <summary>
    /// Codec tag 114 is field 14 with length-delimited wire type (14 &lt;&lt; 3 | 2), so head parts
    /// are written packed: [1, 2, 3] becomes 114, 3, 1, 2, 3, five bytes in all.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_headParts_codec
        = pb::FieldCodec.ForInt32(114);
    /// <summary>
    /// Readonly and exposed without a setter: callers change the list itself, and it is never null.
    /// </summary>
    private readonly pbc::RepeatedField<int> headParts_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> HeadParts {
      get { return headParts_; }
    }

    /// <summary>Field number for the "skill" field.</summary>
    public const int SkillFieldNumber = 15;
    private global::selrizo.Skill skill_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Skill Skill {
      get { return skill_; }
      set {
        skill_ = value;
      }
    }

    /// <summary>Field number for the "extra_skill" field.</summary>
    public const int ExtraSkillFieldNumber = 16;
    private global::selrizo.Skill extraSkill_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Skill ExtraSkill {
      get { return extraSkill_; }
      set {
        extraSkill_ = value;
      }
    }

    /// <summary>Field number for the "skill_points" field.</summary>
    public const int SkillPointsFieldNumber = 17;
    private int skillPoints_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SkillPoints {
      get { return skillPoints_; }
      set {
        skillPoints_ = value;
      }
    }

    /// <summary>Field number for the "perks" field.</summary>
    public const int PerksFieldNumber = 18;
    /// <summary>
    /// Tag 146 is field 18, length-delimited (18 &lt;&lt; 3 | 2); message lists are not packed, so
    /// each Perk gets its own tag and length prefix.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.Perk> _repeated_perks_codec
        = pb::FieldCodec.ForMessage(146, global::selrizo.Perk.Parser);
    private readonly pbc::RepeatedField<global::selrizo.Perk> perks_ = new pbc::RepeatedField<global::selrizo.Perk>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.Perk> Perks {
      get { return perks_; }
    }

    /// <summary>Field number for the "master_class" field.</summary>
    public const int MasterClassFieldNumber = 19;
    /// <summary>
    /// Null means no master class; setting null removes it from the output.
    /// </summary>
    private global::selrizo.MasterClass masterClass_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.MasterClass MasterClass {
      get { return masterClass_; }
      set {
        masterClass_ = value;
      }
    }

    /// <summary>Field number for the "training_end_date" field.</summary>
    public const int TrainingEndDateFieldNumber = 20;
    /// <summary>
    /// A 64-bit value with 0 as the unset default; any nonzero value, negative included, is
    /// written.
    /// </summary>
    private long trainingEndDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TrainingEndDate {
      get { return trainingEndDate_; }
      set {
        trainingEndDate_ = value;
      }
    }

    /// <summary>Field number for the "injury" field.</summary>
    public const int InjuryFieldNumber = 21;
    /// <summary>
    /// The same InjuryType as in Injuries, with None as its unset value.
    /// </summary>
    private global::selrizo.InjuryType injury_ = global::selrizo.InjuryType.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.InjuryType Injury {
      get { return injury_; }
      set {
        injury_ = value;
      }
    }

    /// <summary>Field number for the "injury_update_time" field.</summary>
    public const int InjuryUpdateTimeFieldNumber = 22;
    private long injuryUpdateTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long InjuryUpdateTime {
      get { return injuryUpdateTime_; }
      set {
        injuryUpdateTime_ = value;
      }
    }

    /// <summary>Field number for the "disqual" field.</summary>
    public const int DisqualFieldNumber = 23;
    private int disqual_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Disqual {
      get { return disqual_; }
      set {
        disqual_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Kicker);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Kicker other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // All 23 fields take part, checked in field-number order; the first difference returns
      // false.
      if (Id != other.Id) return false;
      if (FirstNameRu != other.FirstNameRu) return false;
      if (LastNameRu != other.LastNameRu) return false;
      if (FirstNameEn != other.FirstNameEn) return false;
      if (LastNameEn != other.LastNameEn) return false;
      if (CountryId != other.CountryId) return false;
      if (Number != other.Number) return false;
      if (Position != other.Position) return false;
      if (Combination != other.Combination) return false;
      if (Level != other.Level) return false;
      if (Rarity != other.Rarity) return false;
      if (Talent != other.Talent) return false;
      if (Race != other.Race) return false;
      // RepeatedField equality compares element by element, so the same head parts in a different
      // order are unequal.
      if(!headParts_.Equals(other.headParts_)) return false;
      // Nested messages compare through object.Equals, so null matches only null.
      if (!object.Equals(Skill, other.Skill)) return false;
      if (!object.Equals(ExtraSkill, other.ExtraSkill)) return false;
      if (SkillPoints != other.SkillPoints) return false;
      if(!perks_.Equals(other.perks_)) return false;
      if (!object.Equals(MasterClass, other.MasterClass)) return false;
      if (TrainingEndDate != other.TrainingEndDate) return false;
      if (Injury != other.Injury) return false;
      if (InjuryUpdateTime != other.InjuryUpdateTime) return false;
      if (Disqual != other.Disqual) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Each non-default scalar is XORed in; equal kickers get equal hashes because Equals
      // compares the same values.
      if (Id != 0) hash ^= Id.GetHashCode();
      if (FirstNameRu.Length != 0) hash ^= FirstNameRu.GetHashCode();
      if (LastNameRu.Length != 0) hash ^= LastNameRu.GetHashCode();
      if (FirstNameEn.Length != 0) hash ^= FirstNameEn.GetHashCode();
      if (LastNameEn.Length != 0) hash ^= LastNameEn.GetHashCode();
      if (CountryId != 0) hash ^= CountryId.GetHashCode();
      if (Number != 0) hash ^= Number.GetHashCode();
      if (Position != global::selrizo.Position.UndefinedPosition) hash ^= Position.GetHashCode();
      if (Combination != global::selrizo.Position.UndefinedPosition) hash ^= Combination.GetHashCode();
      if (Level != 0) hash ^= Level.GetHashCode();
      if (Rarity != 0) hash ^= Rarity.GetHashCode();
      if (Talent != 0) hash ^= Talent.GetHashCode();
      if (Race != global::selrizo.RaceType.UnknownRace) hash ^= Race.GetHashCode();
      // Repeated fields are hashed even when empty, unlike the scalars above.
      hash ^= headParts_.GetHashCode();
      if (skill_ != null) hash ^= Skill.GetHashCode();
      if (extraSkill_ != null) hash ^= ExtraSkill.GetHashCode();
      if (SkillPoints != 0) hash ^= SkillPoints.GetHashCode();
      hash ^= perks_.GetHashCode();
      if (masterClass_ != null) hash ^= MasterClass.GetHashCode();
      if (TrainingEndDate != 0L) hash ^= TrainingEndDate.GetHashCode();
      if (Injury != global::selrizo.InjuryType.None) hash ^= Injury.GetHashCode();
      if (InjuryUpdateTime != 0L) hash ^= InjuryUpdateTime.GetHashCode();
      if (Disqual != 0) hash ^= Disqual.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id != 0) {
        // Tags for fields 1 to 15 fit in one byte as (field << 3) | wire type, e.g. 8 for Id and
        // 18 for FirstNameRu.
        output.WriteRawTag(8);
        output.WriteInt32(Id);
      }
      if (FirstNameRu.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(FirstNameRu);
      }
      if (LastNameRu.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(LastNameRu);
      }
      if (FirstNameEn.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(FirstNameEn);
      }
      if (LastNameEn.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(LastNameEn);
      }
      if (CountryId != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(CountryId);
      }
      if (Number != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Number);
      }
      // Enums are written as their int32 value; tag 64 is field 8 as a varint.
      if (Position != global::selrizo.Position.UndefinedPosition) {
        output.WriteRawTag(64);
        output.WriteEnum((int) Position);
      }
      if (Combination != global::selrizo.Position.UndefinedPosition) {
        output.WriteRawTag(72);
        output.WriteEnum((int) Combination);
      }
      if (Level != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(Level);
      }
      if (Rarity != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(Rarity);
      }
      if (Talent != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(Talent);
      }
      if (Race != global::selrizo.RaceType.UnknownRace) {
        output.WriteRawTag(104);
        output.WriteEnum((int) Race);
      }
      // An empty list writes nothing; otherwise tag 114, the total byte length and the packed
      // varints follow.
      headParts_.WriteTo(output, _repeated_headParts_codec);
      if (skill_ != null) {
        // Tag 122 is field 15, length-delimited (15 << 3 | 2), the highest field number whose tag
        // fits in one byte.
        output.WriteRawTag(122);
        output.WriteMessage(Skill);
      }
      if (extraSkill_ != null) {
        // Field 16 gives tag 130, which needs two varint bytes: the low seven bits with the
        // continuation bit give 130, then 130 >> 7 gives 1.
        output.WriteRawTag(130, 1);
        output.WriteMessage(ExtraSkill);
      }
      if (SkillPoints != 0) {
        // Tag 136 is field 17 as a varint (17 << 3 | 0), also written as two bytes.
        output.WriteRawTag(136, 1);
        output.WriteInt32(SkillPoints);
      }
      // Each Perk is written with the two-byte tag 146, 1, followed by its length and contents.
      perks_.WriteTo(output, _repeated_perks_codec);
      if (masterClass_ != null) {
        output.WriteRawTag(154, 1);
        output.WriteMessage(MasterClass);
      }
      if (TrainingEndDate != 0L) {
        output.WriteRawTag(160, 1);
        // Fields 20 and 22 are int64 varints; tag 160 is 20 << 3, written as 160, 1.
        output.WriteInt64(TrainingEndDate);
      }
      if (Injury != global::selrizo.InjuryType.None) {
        output.WriteRawTag(168, 1);
        output.WriteEnum((int) Injury);
      }
      if (InjuryUpdateTime != 0L) {
        output.WriteRawTag(176, 1);
        output.WriteInt64(InjuryUpdateTime);
      }
      if (Disqual != 0) {
        output.WriteRawTag(184, 1);
        output.WriteInt32(Disqual);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must add up to exactly the bytes WriteTo emits, since the result is used as the length
      // prefix when this message is nested in another.
      int size = 0;
      // Tags for fields 1 to 15 are one byte, hence the 1 in each of these terms.
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (FirstNameRu.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FirstNameRu);
      }
      if (LastNameRu.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(LastNameRu);
      }
      if (FirstNameEn.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FirstNameEn);
      }
      if (LastNameEn.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(LastNameEn);
      }
      if (CountryId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CountryId);
      }
      if (Number != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Number);
      }
      if (Position != global::selrizo.Position.UndefinedPosition) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Position);
      }
      if (Combination != global::selrizo.Position.UndefinedPosition) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Combination);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (Rarity != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rarity);
      }
      if (Talent != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Talent);
      }
      if (Race != global::selrizo.RaceType.UnknownRace) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Race);
      }
      // The codec adds the tag and length overhead for the packed list, and 0 for an empty list.
      size += headParts_.CalculateSize(_repeated_headParts_codec);
      if (skill_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Skill);
      }
      if (extraSkill_ != null) {
        // The 2 is the two-byte tag 130, 1 for field 16; the same applies to every field from 16
        // on.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ExtraSkill);
      }
      if (SkillPoints != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SkillPoints);
      }
      size += perks_.CalculateSize(_repeated_perks_codec);
      if (masterClass_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(MasterClass);
      }
      if (TrainingEndDate != 0L) {
        // Example: TrainingEndDate 1 costs 2 + 1 = 3 bytes, while a negative value costs 2 + 10 =
        // 12.
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(TrainingEndDate);
      }
      if (Injury != global::selrizo.InjuryType.None) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Injury);
      }
      if (InjuryUpdateTime != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(InjuryUpdateTime);
      }
      if (Disqual != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Disqual);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Kicker other) {
      if (other == null) {
        return;
      }
      // Each scalar is copied only when non-default in other, so merging can set but never clear a
      // value.
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.FirstNameRu.Length != 0) {
        FirstNameRu = other.FirstNameRu;
      }
      if (other.LastNameRu.Length != 0) {
        LastNameRu = other.LastNameRu;
      }
      if (other.FirstNameEn.Length != 0) {
        FirstNameEn = other.FirstNameEn;
      }
      if (other.LastNameEn.Length != 0) {
        LastNameEn = other.LastNameEn;
      }
      if (other.CountryId != 0) {
        CountryId = other.CountryId;
      }
      if (other.Number != 0) {
        Number = other.Number;
      }
      if (other.Position != global::selrizo.Position.UndefinedPosition) {
        Position = other.Position;
      }
      if (other.Combination != global::selrizo.Position.UndefinedPosition) {
        Combination = other.Combination;
      }
      if (other.Level != 0) {
        Level = other.Level;
      }
      if (other.Rarity != 0) {
        Rarity = other.Rarity;
      }
      if (other.Talent != 0) {
        Talent = other.Talent;
      }
      if (other.Race != global::selrizo.RaceType.UnknownRace) {
        Race = other.Race;
      }
      // Appends other's head parts; merging the same kicker twice duplicates the list entries.
      headParts_.Add(other.headParts_);
      if (other.skill_ != null) {
        // Creates an empty Skill first so the nested MergeFrom has a target; an existing Skill is
        // merged into, not replaced.
        if (skill_ == null) {
          Skill = new global::selrizo.Skill();
        }
        Skill.MergeFrom(other.Skill);
      }
      if (other.extraSkill_ != null) {
        if (extraSkill_ == null) {
          ExtraSkill = new global::selrizo.Skill();
        }
        ExtraSkill.MergeFrom(other.ExtraSkill);
      }
      if (other.SkillPoints != 0) {
        SkillPoints = other.SkillPoints;
      }
      // Perks from other are appended after the existing ones; nothing matches or removes entries.
      perks_.Add(other.perks_);
      if (other.masterClass_ != null) {
        if (masterClass_ == null) {
          MasterClass = new global::selrizo.MasterClass();
        }
        MasterClass.MergeFrom(other.MasterClass);
      }
      if (other.TrainingEndDate != 0L) {
        TrainingEndDate = other.TrainingEndDate;
      }
      if (other.Injury != global::selrizo.InjuryType.None) {
        Injury = other.Injury;
      }
      if (other.InjuryUpdateTime != 0L) {
        InjuryUpdateTime = other.InjuryUpdateTime;
      }
      if (other.Disqual != 0) {
        Disqual = other.Disqual;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Fields may arrive in any order and any number of times: scalars keep the last value, lists
      // grow and nested messages merge.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // Each case number equals (field << 3) | wire type for the field it reads; tag 8 is
            // field 1 as a varint.
            Id = input.ReadInt32();
            break;
          }
          case 18: {
            FirstNameRu = input.ReadString();
            break;
          }
          case 26: {
            LastNameRu = input.ReadString();
            break;
          }
          case 34: {
            FirstNameEn = input.ReadString();
            break;
          }
          case 42: {
            LastNameEn = input.ReadString();
            break;
          }
          case 48: {
            CountryId = input.ReadInt32();
            break;
          }
          case 56: {
            Number = input.ReadInt32();
            break;
          }
          case 64: {
            // Position and Combination both decode into the Position enum, from tags 64 and 72.
            Position = (global::selrizo.Position) input.ReadEnum();
            break;
          }
          case 72: {
            Combination = (global::selrizo.Position) input.ReadEnum();
            break;
          }
          case 80: {
            Level = input.ReadInt32();
            break;
          }
          case 88: {
            Rarity = input.ReadInt32();
            break;
          }
          case 96: {
            Talent = input.ReadInt32();
            break;
          }
          case 104: {
            Race = (global::selrizo.RaceType) input.ReadEnum();
            break;
          }
          // Accepts head parts both packed (114, length-delimited) and unpacked (112, one varint
          // per tag), as protobuf parsers must for repeated scalars.
          case 114:
          case 112: {
            headParts_.AddEntriesFrom(input, _repeated_headParts_codec);
            break;
          }
          case 122: {
            if (skill_ == null) {
              Skill = new global::selrizo.Skill();
            }
            input.ReadMessage(Skill);
            break;
          }
          // The switch sees the decoded tag value 130, though the wire holds the two bytes 130, 1.
          case 130: {
            if (extraSkill_ == null) {
              ExtraSkill = new global::selrizo.Skill();
            }
            input.ReadMessage(ExtraSkill);
            break;
          }
          case 136: {
            SkillPoints = input.ReadInt32();
            break;
          }
          case 146: {
            // Reads one Perk per tag and appends it, so a list of three perks arrives as three
            // tag-146 entries.
            perks_.AddEntriesFrom(input, _repeated_perks_codec);
            break;
          }
          case 154: {
            // A second field-19 entry merges into the MasterClass created by the first.
            if (masterClass_ == null) {
              MasterClass = new global::selrizo.MasterClass();
            }
            input.ReadMessage(MasterClass);
            break;
          }
          case 160: {
            TrainingEndDate = input.ReadInt64();
            break;
          }
          case 168: {
            // Cast without a range check, so unknown InjuryType numbers are kept.
            Injury = (global::selrizo.InjuryType) input.ReadEnum();
            break;
          }
          case 176: {
            InjuryUpdateTime = input.ReadInt64();
            break;
          }
          case 184: {
            // Any tag not listed, including every field number above 23, goes to the default
            // branch and is skipped.
            Disqual = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

/*
 * Defines protobuf message classes for team data and converts each one to and from the protobuf
 * binary wire format. Every class follows the same pattern. CalculateSize counts the bytes that
 * WriteTo will emit, and WriteTo writes only fields that differ from their default.
 * MergeFrom(CodedInputStream) reads tags until ReadTag returns 0, dispatching each tag to a field
 * or skipping it. MergeFrom(other) overlays another instance's non-default values, and Clone goes
 * through the copy constructor. InitialTeam and Team hold Kicker lists, and Team also nests Tshirt
 * and Formation messages, which are created on demand when read or merged.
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
  /// Pairs a PerkType with an integer level. Both fields are varint-encoded, and each tag fits in
  /// one byte.
  /// </summary>
  public sealed class Perk : pb::IMessage<Perk> {
    /// <summary>
    /// Shared parser whose factory builds a fresh empty Perk for every parse, so parsed results
    /// never share an instance.
    /// </summary>
    private static readonly pb::MessageParser<Perk> _parser = new pb::MessageParser<Perk>(() => new Perk());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Perk> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Takes this message's descriptor by position from the Team reflection descriptor's message
      // list. The index has to stay in step with that list's order.
      get { return global::selrizo.TeamReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Perk() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Perk(Perk other) : this() {
      // Both fields are value types, so plain assignment gives a copy that shares no state with
      // the source.
      type_ = other.type_;
      level_ = other.level_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Perk Clone() {
      // Delegates to the copy constructor, so a field added to the class must also be copied there
      // or Clone will drop it.
      return new Perk(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// An enum value of 0 is the default and counts as absent on the wire.
    /// </summary>
    private global::selrizo.PerkType type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.PerkType Type {
      get { return type_; }
      set {
        // There is no range check, so any PerkType number, named or not, is stored.
        type_ = value;
      }
    }

    /// <summary>Field number for the "level" field.</summary>
    public const int LevelFieldNumber = 2;
    private int level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        // Any int is accepted. A negative level is legal but costs 10 varint bytes when written.
        level_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for any object that is not a Perk, and the typed overload turns
      // that into false.
      return Equals(other as Perk);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Perk other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Type != other.Type) return false;
      if (Level != other.Level) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each nonzero field, so default fields add nothing. For
      // example, Type 0 and Level 7 give 1 ^ 7 = 6, because Int32 hashes to its own value.
      int hash = 1;
      if (Type != 0) hash ^= Type.GetHashCode();
      if (Level != 0) hash ^= Level.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Returns a JSON diagnostic string meant for logs and debugging, not for parsing back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A zero field is not written, so a Perk with both fields at 0 serializes to zero bytes.
      if (Type != 0) {
        // Tag 8 is field number 1 shifted left three bits, combined with wire type 0 (varint).
        output.WriteRawTag(8);
        output.WriteEnum((int) Type);
      }
      if (Level != 0) {
        // Tag 16 is field 2 with wire type 0.
        output.WriteRawTag(16);
        output.WriteInt32(Level);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror WriteTo field for field. Each term is one tag byte plus the varint length, so
      // Level 300 adds 1 + 2 = 3 bytes.
      int size = 0;
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Perk other) {
      // A null source is ignored rather than throwing.
      if (ReferenceEquals(other, null)) {
        return;
      }
      // Only nonzero values overwrite, so a merge can never reset a field back to 0.
      if (other.Type != 0) {
        Type = other.Type;
      }
      if (other.Level != 0) {
        Level = other.Level;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the enclosing length-limited
      // message, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any unmatched tag is skipped and not kept, including a known field number arriving
            // with a different wire type. WriteTo therefore never reproduces it.
            input.SkipLastField();
            break;
          case 8: {
            // The int is cast straight to PerkType, so numbers with no named member survive as raw
            // values. A later record with the same tag overwrites an earlier one.
            type_ = (global::selrizo.PerkType) input.ReadEnum();
            break;
          }
          case 16: {
            Level = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Nine integer ratings in fields 1 through 9, all varint-encoded. Each field number is at most
  /// 15, so every tag fits in one byte.
  /// </summary>
  public sealed class Skill : pb::IMessage<Skill> {
    private static readonly pb::MessageParser<Skill> _parser = new pb::MessageParser<Skill>(() => new Skill());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Skill> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.TeamReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Skill() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Skill(Skill other) : this() {
      // Copies all nine ratings by value. A rating added to the class must be added here too, or
      // clones will lose it.
      oneOnOne_ = other.oneOnOne_;
      reaction_ = other.reaction_;
      gkTechnical_ = other.gkTechnical_;
      positioning_ = other.positioning_;
      shooting_ = other.shooting_;
      passing_ = other.passing_;
      dribbling_ = other.dribbling_;
      tackling_ = other.tackling_;
      athleticism_ = other.athleticism_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Skill Clone() {
      return new Skill(this);
    }

    /// <summary>Field number for the "oneOnOne" field.</summary>
    public const int OneOnOneFieldNumber = 1;
    private int oneOnOne_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int OneOnOne {
      get { return oneOnOne_; }
      set {
        oneOnOne_ = value;
      }
    }

    /// <summary>Field number for the "reaction" field.</summary>
    public const int ReactionFieldNumber = 2;
    private int reaction_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Reaction {
      get { return reaction_; }
      set {
        reaction_ = value;
      }
    }

    /// <summary>Field number for the "gkTechnical" field.</summary>
    public const int GkTechnicalFieldNumber = 3;
    private int gkTechnical_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GkTechnical {
      get { return gkTechnical_; }
      set {
        gkTechnical_ = value;
      }
    }

    /// <summary>Field number for the "positioning" field.</summary>
    public const int PositioningFieldNumber = 4;
    private int positioning_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Positioning {
      get { return positioning_; }
      set {
        positioning_ = value;
      }
    }

    /// <summary>Field number for the "shooting" field.</summary>
    public const int ShootingFieldNumber = 5;
    private int shooting_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Shooting {
      get { return shooting_; }
      set {
        shooting_ = value;
      }
    }

    /// <summary>Field number for the "passing" field.</summary>
    public const int PassingFieldNumber = 6;
    private int passing_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Passing {
      get { return passing_; }
      set {
        passing_ = value;
      }
    }

    /// <summary>Field number for the "dribbling" field.</summary>
    public const int DribblingFieldNumber = 7;
    private int dribbling_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Dribbling {
      get { return dribbling_; }
      set {
        dribbling_ = value;
      }
    }

    /// <summary>Field number for the "tackling" field.</summary>
    public const int TacklingFieldNumber = 8;
    private int tackling_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Tackling {
      get { return tackling_; }
      set {
        tackling_ = value;
      }
    }

    /// <summary>Field number for the "athleticism" field.</summary>
    public const int AthleticismFieldNumber = 9;
    private int athleticism_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Athleticism {
      get { return athleticism_; }
      set {
        athleticism_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Skill);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Skill other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares every rating in field order. A new field must also be added here and in
      // GetHashCode, WriteTo, CalculateSize and both MergeFrom methods.
      if (OneOnOne != other.OneOnOne) return false;
      if (Reaction != other.Reaction) return false;
      if (GkTechnical != other.GkTechnical) return false;
      if (Positioning != other.Positioning) return false;
      if (Shooting != other.Shooting) return false;
      if (Passing != other.Passing) return false;
      if (Dribbling != other.Dribbling) return false;
      if (Tackling != other.Tackling) return false;
      if (Athleticism != other.Athleticism) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Zero ratings are left out, matching WriteTo. With only Shooting = 4 set, the hash is 1 ^ 4
      // = 5.
      int hash = 1;
      if (OneOnOne != 0) hash ^= OneOnOne.GetHashCode();
      if (Reaction != 0) hash ^= Reaction.GetHashCode();
      if (GkTechnical != 0) hash ^= GkTechnical.GetHashCode();
      if (Positioning != 0) hash ^= Positioning.GetHashCode();
      if (Shooting != 0) hash ^= Shooting.GetHashCode();
      if (Passing != 0) hash ^= Passing.GetHashCode();
      if (Dribbling != 0) hash ^= Dribbling.GetHashCode();
      if (Tackling != 0) hash ^= Tackling.GetHashCode();
      if (Athleticism != 0) hash ^= Athleticism.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in field-number order. The tag for field n is n * 8, giving 8 through
      // 72 here.
      if (OneOnOne != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(OneOnOne);
      }
      if (Reaction != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Reaction);
      }
      if (GkTechnical != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(GkTechnical);
      }
      if (Positioning != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Positioning);
      }
      if (Shooting != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Shooting);
      }
      if (Passing != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Passing);
      }
      if (Dribbling != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Dribbling);
      }
      if (Tackling != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(Tackling);
      }
      if (Athleticism != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(Athleticism);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Adds one tag byte plus the varint size for each nonzero rating. Values from 1 to 127 take
      // one varint byte, so a Skill with all nine ratings at 50 is 9 * 2 = 18 bytes.
      int size = 0;
      if (OneOnOne != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(OneOnOne);
      }
      if (Reaction != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Reaction);
      }
      if (GkTechnical != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GkTechnical);
      }
      if (Positioning != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Positioning);
      }
      if (Shooting != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Shooting);
      }
      if (Passing != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Passing);
      }
      if (Dribbling != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Dribbling);
      }
      if (Tackling != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Tackling);
      }
      if (Athleticism != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Athleticism);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Skill other) {
      if (ReferenceEquals(other, null)) {
        return;
      }
      // Each nonzero rating in other replaces the current one, while zero ratings in other leave
      // this instance unchanged.
      if (other.OneOnOne != 0) {
        OneOnOne = other.OneOnOne;
      }
      if (other.Reaction != 0) {
        Reaction = other.Reaction;
      }
      if (other.GkTechnical != 0) {
        GkTechnical = other.GkTechnical;
      }
      if (other.Positioning != 0) {
        Positioning = other.Positioning;
      }
      if (other.Shooting != 0) {
        Shooting = other.Shooting;
      }
      if (other.Passing != 0) {
        Passing = other.Passing;
      }
      if (other.Dribbling != 0) {
        Dribbling = other.Dribbling;
      }
      if (other.Tackling != 0) {
        Tackling = other.Tackling;
      }
      if (other.Athleticism != 0) {
        Athleticism = other.Athleticism;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0. Each case value is the field number times 8, which is the
      // varint wire type tag.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized fields are dropped rather than kept for re-serialization.
            input.SkipLastField();
            break;
          case 8: {
            OneOnOne = input.ReadInt32();
            break;
          }
          case 16: {
            Reaction = input.ReadInt32();
            break;
          }
          case 24: {
            GkTechnical = input.ReadInt32();
            break;
          }
          case 32: {
            Positioning = input.ReadInt32();
            break;
          }
          case 40: {
            Shooting = input.ReadInt32();
            break;
          }
          case 48: {
            Passing = input.ReadInt32();
            break;
          }
          case 56: {
            Dribbling = input.ReadInt32();
            break;
          }
          case 64: {
            Tackling = input.ReadInt32();
            break;
          }
          case 72: {
            Athleticism = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds a 64-bit end value in field 1 (int64 varint) and a MasterClassType in field 2 (enum).
  /// </summary>
  public sealed class MasterClass : pb::IMessage<MasterClass> {
    private static readonly pb::MessageParser<MasterClass> _parser = new pb::MessageParser<MasterClass>(() => new MasterClass());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MasterClass> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.TeamReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MasterClass() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MasterClass(MasterClass other) : this() {
      masterClassEndDate_ = other.masterClassEndDate_;
      masterClassType_ = other.masterClassType_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MasterClass Clone() {
      return new MasterClass(this);
    }

    /// <summary>Field number for the "masterClassEndDate" field.</summary>
    public const int MasterClassEndDateFieldNumber = 1;
    /// <summary>
    /// Stored as int64. 0 is the default and is not written.
    /// </summary>
    private long masterClassEndDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long MasterClassEndDate {
      get { return masterClassEndDate_; }
      set {
        // Any long is accepted, including negative values.
        masterClassEndDate_ = value;
      }
    }

    /// <summary>Field number for the "masterClassType" field.</summary>
    public const int MasterClassTypeFieldNumber = 2;
    private global::selrizo.MasterClassType masterClassType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.MasterClassType MasterClassType {
      get { return masterClassType_; }
      set {
        masterClassType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MasterClass);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MasterClass other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (MasterClassEndDate != other.MasterClassEndDate) return false;
      if (MasterClassType != other.MasterClassType) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Int64 hashing folds the high and low 32 bits together, so distinct longs can still share a
      // hash.
      if (MasterClassEndDate != 0L) hash ^= MasterClassEndDate.GetHashCode();
      if (MasterClassType != 0) hash ^= MasterClassType.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Under int64 encoding a negative value always takes 10 varint bytes.
      if (MasterClassEndDate != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(MasterClassEndDate);
      }
      if (MasterClassType != 0) {
        output.WriteRawTag(16);
        output.WriteEnum((int) MasterClassType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (MasterClassEndDate != 0L) {
        // A varint carries 7 bits per byte, so 1,000,000,000 (between 2^28 and 2^35) takes 5
        // bytes, plus 1 tag byte, for 6 in total.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MasterClassEndDate);
      }
      if (MasterClassType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) MasterClassType);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MasterClass other) {
      if (ReferenceEquals(other, null)) {
        return;
      }
      // Only nonzero values in other overwrite, so merging cannot clear either field.
      if (other.MasterClassEndDate != 0L) {
        MasterClassEndDate = other.MasterClassEndDate;
      }
      if (other.MasterClassType != 0) {
        MasterClassType = other.MasterClassType;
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
            MasterClassEndDate = input.ReadInt64();
            break;
          }
          case 16: {
            // Assigns the backing field directly after the cast, so unknown enum numbers are kept
            // as raw values.
            masterClassType_ = (global::selrizo.MasterClassType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Wraps a single repeated list of Kicker messages in field 1 and has no scalar fields.
  /// </summary>
  public sealed class InitialTeam : pb::IMessage<InitialTeam> {
    private static readonly pb::MessageParser<InitialTeam> _parser = new pb::MessageParser<InitialTeam>(() => new InitialTeam());
    /// <summary>
    /// Readonly and created at construction, so Kickers is never null. Callers change the list's
    /// contents, never the reference.
    /// </summary>
    private readonly pbc::RepeatedField<global::selrizo.Kicker> kickers_ = new pbc::RepeatedField<global::selrizo.Kicker>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<InitialTeam> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.TeamReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InitialTeam() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InitialTeam(InitialTeam other) : this() {
      // The copy gets its own list through RepeatedField.Clone, so adding or removing kickers on
      // the copy leaves the source list unchanged.
      kickers_ = other.kickers_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InitialTeam Clone() {
      return new InitialTeam(this);
    }

    /// <summary>Field number for the "kickers" field.</summary>
    public const int KickersFieldNumber = 1;
    /// <summary>
    /// Codec for field 1 with tag 10 (wire type 2, length-delimited). It frames each Kicker with
    /// its length when writing and parses with Kicker.Parser when reading.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.Kicker> _repeated_kickers_codec
        = pb::FieldCodec.ForMessage(10, global::selrizo.Kicker.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.Kicker> Kickers {
      get { return kickers_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as InitialTeam);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(InitialTeam other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares count and then elements in order, so the same kickers in a
      // different order are unequal.
      if(!kickers_.Equals(other.kickers_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Folded in unconditionally, with no default-value check for the list.
      hash ^= kickers_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes each Kicker as its own tag-10 record. An empty list writes nothing.
      kickers_.WriteTo(output, _repeated_kickers_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // For each element this counts one tag byte, the length varint and the Kicker's own size.
      size += kickers_.CalculateSize(_repeated_kickers_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(InitialTeam other) {
      if (ReferenceEquals(other, null)) {
        return;
      }
      // Appends other's kickers after the existing ones rather than replacing them, so merging the
      // same source twice duplicates them.
      kickers_.Add(other.kickers_);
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
            // Each tag-10 record adds one Kicker, and records accumulate in the order they appear
            // on the wire.
            kickers_.AddEntriesFrom(input, _repeated_kickers_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Three int32 settings and a boolean in fields 1 to 4. The settings are plain ints, not an enum
  /// type, so any int value is accepted.
  /// </summary>
  public sealed class Strategy : pb::IMessage<Strategy> {
    private static readonly pb::MessageParser<Strategy> _parser = new pb::MessageParser<Strategy>(() => new Strategy());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Strategy> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.TeamReflection.Descriptor.MessageTypes[13]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Strategy() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Strategy(Strategy other) : this() {
      generalTactic_ = other.generalTactic_;
      passStyle_ = other.passStyle_;
      playStyle_ = other.playStyle_;
      pressing_ = other.pressing_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Strategy Clone() {
      return new Strategy(this);
    }

    /// <summary>Field number for the "generalTactic" field.</summary>
    public const int GeneralTacticFieldNumber = 1;
    private int generalTactic_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GeneralTactic {
      get { return generalTactic_; }
      set {
        // No range is enforced. Any int, including negatives, is stored as given.
        generalTactic_ = value;
      }
    }

    /// <summary>Field number for the "passStyle" field.</summary>
    public const int PassStyleFieldNumber = 2;
    private int passStyle_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PassStyle {
      get { return passStyle_; }
      set {
        passStyle_ = value;
      }
    }

    /// <summary>Field number for the "playStyle" field.</summary>
    public const int PlayStyleFieldNumber = 3;
    private int playStyle_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PlayStyle {
      get { return playStyle_; }
      set {
        playStyle_ = value;
      }
    }

    /// <summary>Field number for the "pressing" field.</summary>
    public const int PressingFieldNumber = 4;
    /// <summary>
    /// False is the default and is never serialized.
    /// </summary>
    private bool pressing_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Pressing {
      get { return pressing_; }
      set {
        pressing_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Strategy);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Strategy other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (GeneralTactic != other.GeneralTactic) return false;
      if (PassStyle != other.PassStyle) return false;
      if (PlayStyle != other.PlayStyle) return false;
      if (Pressing != other.Pressing) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (GeneralTactic != 0) hash ^= GeneralTactic.GetHashCode();
      if (PassStyle != 0) hash ^= PassStyle.GetHashCode();
      if (PlayStyle != 0) hash ^= PlayStyle.GetHashCode();
      // Only true is folded in. Boolean true hashes to 1, so a Strategy with only Pressing set
      // hashes to 1 ^ 1 = 0.
      if (Pressing != false) hash ^= Pressing.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (GeneralTactic != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(GeneralTactic);
      }
      if (PassStyle != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(PassStyle);
      }
      if (PlayStyle != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(PlayStyle);
      }
      // Tag 32 is field 4 with wire type 0, and the bool follows as a one-byte varint.
      if (Pressing != false) {
        output.WriteRawTag(32);
        output.WriteBool(Pressing);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GeneralTactic != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GeneralTactic);
      }
      if (PassStyle != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PassStyle);
      }
      if (PlayStyle != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayStyle);
      }
      if (Pressing != false) {
        // A constant 2 bytes: one tag byte and one byte for the encoded true.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Strategy other) {
      if (ReferenceEquals(other, null)) {
        return;
      }
      if (other.GeneralTactic != 0) {
        GeneralTactic = other.GeneralTactic;
      }
      if (other.PassStyle != 0) {
        PassStyle = other.PassStyle;
      }
      if (other.PlayStyle != 0) {
        PlayStyle = other.PlayStyle;
      }
      // A false Pressing in other looks the same as unset, so a merge can turn pressing on but
      // never off.
      if (other.Pressing != false) {
        Pressing = other.Pressing;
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
            GeneralTactic = input.ReadInt32();
            break;
          }
          case 16: {
            PassStyle = input.ReadInt32();
            break;
          }
          case 24: {
            PlayStyle = input.ReadInt32();
            break;
          }
          case 32: {
            // The last tag-32 value read wins.
            Pressing = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Combines profile scalars, a Tshirt, a Kicker list and a Formation. Unlike the other classes
  /// here, its descriptor comes from the Pvp reflection descriptor.
  /// </summary>
  public sealed class Team : pb::IMessage<Team> {
    private static readonly pb::MessageParser<Team> _parser = new pb::MessageParser<Team>(() => new Team());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Team> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Indexes the Pvp reflection descriptor's message list, not the Team one, so the index must
      // match that list's order.
      get { return global::selrizo.PvpReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Team() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Team(Team other) : this() {
      profileId_ = other.profileId_;
      displayName_ = other.displayName_;
      countryId_ = other.countryId_;
      // Submessages are cloned when present and left null otherwise, so the copy shares no Tshirt
      // or Formation instance with the source.
      tshirt_ = other.tshirt_ != null ? other.tshirt_.Clone() : null;
      kickers_ = other.kickers_.Clone();
      formation_ = other.formation_ != null ? other.formation_.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Team Clone() {
      return new Team(this);
    }

    /// <summary>Field number for the "profile_id" field.</summary>
    public const int ProfileIdFieldNumber = 1;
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
    /// Starts as an empty string so the property never returns null.
    /// </summary>
    private string displayName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DisplayName {
      get { return displayName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null. This keeps the never-null rule that
        // GetHashCode, WriteTo, CalculateSize and MergeFrom rely on when they read
        // DisplayName.Length.
        displayName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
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

    /// <summary>Field number for the "tshirt" field.</summary>
    public const int TshirtFieldNumber = 4;
    /// <summary>
    /// Null means absent. No Tshirt is allocated until one is assigned, read or merged.
    /// </summary>
    private global::selrizo.Tshirt tshirt_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Tshirt Tshirt {
      get { return tshirt_; }
      set {
        // Assigning null clears the submessage, so WriteTo and CalculateSize skip it.
        tshirt_ = value;
      }
    }

    /// <summary>Field number for the "kickers" field.</summary>
    public const int KickersFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5 with wire type 2, so each Kicker is written length-prefixed.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.Kicker> _repeated_kickers_codec
        = pb::FieldCodec.ForMessage(42, global::selrizo.Kicker.Parser);
    private readonly pbc::RepeatedField<global::selrizo.Kicker> kickers_ = new pbc::RepeatedField<global::selrizo.Kicker>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.Kicker> Kickers {
      // Get-only, so the list reference is fixed and callers add or remove Kicker entries on it.
      get { return kickers_; }
    }

    /// <summary>Field number for the "formation" field.</summary>
    public const int FormationFieldNumber = 6;
    private global::selrizo.Formation formation_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Formation Formation {
      get { return formation_; }
      set {
        // Assigning null removes the formation from the serialized output.
        formation_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Team);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Team other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ProfileId != other.ProfileId) return false;
      // String inequality here is an ordinal value comparison, not a reference comparison.
      if (DisplayName != other.DisplayName) return false;
      if (CountryId != other.CountryId) return false;
      // object.Equals treats two nulls as equal and otherwise calls Tshirt's Equals, so a set
      // Tshirt and a null one are unequal.
      if (!object.Equals(Tshirt, other.Tshirt)) return false;
      if(!kickers_.Equals(other.kickers_)) return false;
      if (!object.Equals(Formation, other.Formation)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ProfileId != 0L) hash ^= ProfileId.GetHashCode();
      // An empty name adds nothing, matching WriteTo's rule for skipping the field.
      if (DisplayName.Length != 0) hash ^= DisplayName.GetHashCode();
      if (CountryId != 0) hash ^= CountryId.GetHashCode();
      // Submessage hashes are folded in only when the submessage is present.
      if (tshirt_ != null) hash ^= Tshirt.GetHashCode();
      hash ^= kickers_.GetHashCode();
      if (formation_ != null) hash ^= Formation.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ProfileId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(ProfileId);
      }
      // Fields go out in field-number order 1 to 6, with the kicker list written between the
      // tshirt and the formation.
      if (DisplayName.Length != 0) {
        // Tag 18 is field 2 with wire type 2. WriteString emits the UTF-8 byte length and then the
        // bytes.
        output.WriteRawTag(18);
        output.WriteString(DisplayName);
      }
      if (CountryId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(CountryId);
      }
      if (tshirt_ != null) {
        // Tag 34 is field 4 with wire type 2. WriteMessage writes the Tshirt's size and then its
        // fields.
        output.WriteRawTag(34);
        output.WriteMessage(Tshirt);
      }
      // Emits nothing for an empty list, otherwise one tag-42 record per Kicker.
      kickers_.WriteTo(output, _repeated_kickers_codec);
      if (formation_ != null) {
        // Tag 50 is field 6, length-delimited like the other submessage.
        output.WriteRawTag(50);
        output.WriteMessage(Formation);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ProfileId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ProfileId);
      }
      if (DisplayName.Length != 0) {
        // ComputeStringSize covers the length prefix and the UTF-8 bytes, so a 5-character ASCII
        // name adds 1 + 1 + 5 = 7 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DisplayName);
      }
      if (CountryId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CountryId);
      }
      if (tshirt_ != null) {
        // ComputeMessageSize includes the length prefix as well as the body. A Tshirt that is
        // present but empty still costs 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Tshirt);
      }
      size += kickers_.CalculateSize(_repeated_kickers_codec);
      if (formation_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Formation);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Team other) {
      // Uses == instead of ReferenceEquals. Team declares no operator overload, so this is still a
      // reference test against null.
      if (other == null) {
        return;
      }
      if (other.ProfileId != 0L) {
        ProfileId = other.ProfileId;
      }
      // An empty name in other leaves the current name unchanged.
      if (other.DisplayName.Length != 0) {
        DisplayName = other.DisplayName;
      }
      if (other.CountryId != 0) {
        CountryId = other.CountryId;
      }
      // The submessage is merged field by field into the existing instance, which is created first
      // if absent, rather than being replaced.
      if (other.tshirt_ != null) {
        if (tshirt_ == null) {
          Tshirt = new global::selrizo.Tshirt();
        }
        Tshirt.MergeFrom(other.Tshirt);
      }
      // Kickers from other are appended to the current list, not substituted for it.
      kickers_.Add(other.kickers_);
      if (other.formation_ != null) {
        if (formation_ == null) {
          Formation = new global::selrizo.Formation();
        }
        Formation.MergeFrom(other.Formation);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Each tag is handled as it arrives, so fields may appear on the wire in any order.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ProfileId = input.ReadInt64();
            break;
          }
          case 18: {
            // ReadString goes through the setter, so a later tag-18 record replaces the earlier
            // name.
            DisplayName = input.ReadString();
            break;
          }
          case 24: {
            CountryId = input.ReadInt32();
            break;
          }
          case 34: {
            // A repeated tag-34 record merges into the Tshirt already read instead of starting a
            // fresh one.
            if (tshirt_ == null) {
              Tshirt = new global::selrizo.Tshirt();
            }
            input.ReadMessage(Tshirt);
            break;
          }
          case 42: {
            // Adds the Kicker carried by this record. Kickers from separate records accumulate in
            // wire order.
            kickers_.AddEntriesFrom(input, _repeated_kickers_codec);
            break;
          }
          case 50: {
            // As with the Tshirt, repeated tag-50 records merge into one Formation instance.
            if (formation_ == null) {
              Formation = new global::selrizo.Formation();
            }
            input.ReadMessage(Formation);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code

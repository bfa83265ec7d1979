#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  /// <summary>
  /// Recruitment ad counters for a group. All three fields are proto3 scalars where 0 means absent.
  /// </summary>
  public sealed class AllianceAds : pb::IMessage<AllianceAds> {
    private static readonly pb::MessageParser<AllianceAds> _parser = new pb::MessageParser<AllianceAds>(() => new AllianceAds());

    public const int AdsCntFieldNumber = 1;
    private int adsCnt_;
    public const int AdsDateFieldNumber = 2;
    private long adsDate_;

    public const int AdsLeftTodayFieldNumber = 3;
    private int adsLeftToday_;
    public static pb::MessageParser<AllianceAds> Parser {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get {
        return _parser;
      }
    }

    public static pbr::MessageDescriptor Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get {
        // Index into the file's message list; it must match this message's position there, or
        // reflection and JSON use the wrong descriptor.
        return global::selrizo.AllianceReflection.Descriptor.MessageTypes[4];
      }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get {
        return Descriptor;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceAds() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceAds(AllianceAds other) : this() {
      adsCnt_ = other.adsCnt_;
      adsDate_ = other.adsDate_;
      adsLeftToday_ = other.adsLeftToday_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceAds Clone() {
      return new AllianceAds(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AdsCnt {
      get { return adsCnt_; }
      set {
        adsCnt_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long AdsDate {
      get { return adsDate_; }
      set {
        adsDate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AdsLeftToday {
      get { return adsLeftToday_; }
      set {
        adsLeftToday_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AllianceAds);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AllianceAds other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (AdsCnt != other.AdsCnt) return false;
      if (AdsDate != other.AdsDate) return false;
      if (AdsLeftToday != other.AdsLeftToday) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero fields are skipped so the hash matches Equals, which treats a zero field the same
      // whether it was read or never set.
      if (AdsCnt != 0) hash ^= AdsCnt.GetHashCode();
      if (AdsDate != 0L) hash ^= AdsDate.GetHashCode();
      if (AdsLeftToday != 0) hash ^= AdsLeftToday.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields equal to zero are left off the wire, so a zero and an absent field read back the
      // same.
      if (AdsCnt != 0) {
        // Tag is field number shifted left 3 bits ORed with wire type; 8 = (1 << 3) | 0, a varint
        // for field 1.
        output.WriteRawTag(8);
        output.WriteInt32(AdsCnt);
      }
      if (AdsDate != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(AdsDate);
      }
      if (AdsLeftToday != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(AdsLeftToday);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (AdsCnt != 0) {
        // One tag byte plus the varint; AdsCnt = 5 takes 2 bytes, while a negative value takes 1 +
        // 10 because it is sign-extended to 64 bits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AdsCnt);
      }
      if (AdsDate != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AdsDate);
      }
      if (AdsLeftToday != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AdsLeftToday);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AllianceAds other) {
      // A null source is ignored rather than throwing.
      if (other == null) {
        return;
      }
      // Zero means unset here, so merging can never clear a field back to zero.
      if (other.AdsCnt != 0) {
        AdsCnt = other.AdsCnt;
      }
      if (other.AdsDate != 0L) {
        AdsDate = other.AdsDate;
      }
      if (other.AdsLeftToday != 0) {
        AdsLeftToday = other.AdsLeftToday;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input or at the end of an enclosing length limit, which ends
      // the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown or wrong-wire-type tags are skipped and not stored, so writing this message
          // out again drops them.
          default:
            input.SkipLastField();
            break;
          // 16 and 24 below are fields 2 and 3 as varints: (2 << 3) | 0 and (3 << 3) | 0.
          case 8: {
            AdsCnt = input.ReadInt32();
            break;
          }
          case 16: {
            AdsDate = input.ReadInt64();
            break;
          }
          case 24: {
            AdsLeftToday = input.ReadInt32();
            break;
          }
        }
      }
    }

  }



  /// <summary>
  /// Group summary. Strings default to empty and Language to LANG_COMMON; those defaults, like zero
  /// and false, are never written.
  /// </summary>
  public sealed class AllianceShort : pb::IMessage<AllianceShort> {
    private static readonly pb::MessageParser<AllianceShort> _parser = new pb::MessageParser<AllianceShort>(() => new AllianceShort());

    public const int TitleFieldNumber = 1;
    /// <summary>
    /// Starts empty and the setters reject null, so Title.Length and Motto.Length below can never
    /// throw.
    /// </summary>
    private string title_ = "";
    public const int MottoFieldNumber = 2;
    private string motto_ = "";
    public const int MinManagerLevelFieldNumber = 3;
    private int minManagerLevel_;
    public const int ApprovalFieldNumber = 4;
    private bool approval_;
    public const int EmblemFieldNumber = 5;
    private global::selrizo.AllianceEmblem emblem_;
    public const int LanguageFieldNumber = 6;
    /// <summary>
    /// LANG_COMMON is the default and counts as unset, so it is not sent and merging cannot restore
    /// it over another language.
    /// </summary>
    private global::selrizo.Language language_ = global::selrizo.Language.LANG_COMMON;
    public static pb::MessageParser<AllianceShort> Parser {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get {
        return _parser;
      }
    }

    public static pbr::MessageDescriptor Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get {
        return global::selrizo.AllianceReflection.Descriptor.MessageTypes[5];
      }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get {
        return Descriptor;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceShort() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceShort(AllianceShort other) : this() {
      title_ = other.title_;
      motto_ = other.motto_;
      minManagerLevel_ = other.minManagerLevel_;
      approval_ = other.approval_;
      // Deep copy: the clone gets its own emblem, so later edits to one message's emblem never
      // show in the other.
      Emblem = other.emblem_ != null ? other.Emblem.Clone() : null;
      language_ = other.language_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceShort Clone() {
      return new AllianceShort(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Title {
      get { return title_; }
      set {
        // Throws ArgumentNullException on null; to clear the field, assign an empty string
        // instead.
        title_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Motto {
      get { return motto_; }
      set {
        motto_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MinManagerLevel {
      get { return minManagerLevel_; }
      set {
        minManagerLevel_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Approval {
      get { return approval_; }
      set {
        approval_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.AllianceEmblem Emblem {
      get { return emblem_; }
      set {
        emblem_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Language Language {
      get { return language_; }
      set {
        language_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AllianceShort);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AllianceShort other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Title != other.Title) return false;
      if (Motto != other.Motto) return false;
      if (MinManagerLevel != other.MinManagerLevel) return false;
      if (Approval != other.Approval) return false;
      // object.Equals lets two null emblems compare equal and a null against a set emblem compare
      // unequal.
      if (!object.Equals(Emblem, other.Emblem)) return false;
      if (Language != other.Language) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Empty strings are skipped to keep the hash in step with the wire defaults used by Equals.
      if (Title.Length != 0) hash ^= Title.GetHashCode();
      if (Motto.Length != 0) hash ^= Motto.GetHashCode();
      if (MinManagerLevel != 0) hash ^= MinManagerLevel.GetHashCode();
      if (Approval != false) hash ^= Approval.GetHashCode();
      if (emblem_ != null) hash ^= Emblem.GetHashCode();
      if (Language != global::selrizo.Language.LANG_COMMON) hash ^= Language.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Title.Length != 0) {
        // 10 = (1 << 3) | 2, a length-delimited field 1; 18 is the same for field 2.
        output.WriteRawTag(10);
        output.WriteString(Title);
      }
      if (Motto.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Motto);
      }
      if (MinManagerLevel != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(MinManagerLevel);
      }
      if (Approval != false) {
        output.WriteRawTag(32);
        output.WriteBool(Approval);
      }
      if (emblem_ != null) {
        // 42 = (5 << 3) | 2; the emblem is written with a length prefix, and an emblem with all
        // fields zero still writes as tag plus a zero length.
        output.WriteRawTag(42);
        output.WriteMessage(Emblem);
      }
      if (Language != global::selrizo.Language.LANG_COMMON) {
        output.WriteRawTag(48);
        // 48 = (6 << 3) | 0; the enum goes as its int varint.
        output.WriteEnum((int) Language);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Title.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Title);
      }
      if (Motto.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Motto);
      }
      if (MinManagerLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MinManagerLevel);
      }
      if (Approval != false) {
        // Tag byte plus one byte, since true always encodes as the single byte 1.
        size += 1 + 1;
      }
      if (emblem_ != null) {
        // Includes the length prefix; an emblem with Type = 3 and the rest zero is 2 bytes of
        // body, so this adds 1 + 1 + 2 = 4.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Emblem);
      }
      if (Language != global::selrizo.Language.LANG_COMMON) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Language);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AllianceShort other) {
      if (other == null) {
        return;
      }
      if (other.Title.Length != 0) {
        Title = other.Title;
      }
      if (other.Motto.Length != 0) {
        Motto = other.Motto;
      }
      if (other.MinManagerLevel != 0) {
        MinManagerLevel = other.MinManagerLevel;
      }
      if (other.Approval != false) {
        Approval = other.Approval;
      }
      // A set emblem is merged field by field into any emblem already held, not swapped in, so
      // emblem fields left at zero in other keep their old values here.
      if (other.emblem_ != null) {
        if (emblem_ == null) {
          emblem_ = new global::selrizo.AllianceEmblem();
        }
        Emblem.MergeFrom(other.Emblem);
      }
      if (other.Language != global::selrizo.Language.LANG_COMMON) {
        Language = other.Language;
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
          // Wire types here must match WriteTo; a Title sent as a varint would fall to default and
          // be skipped.
          case 10: {
            Title = input.ReadString();
            break;
          }
          case 18: {
            Motto = input.ReadString();
            break;
          }
          case 24: {
            MinManagerLevel = input.ReadInt32();
            break;
          }
          case 32: {
            Approval = input.ReadBool();
            break;
          }
          case 42: {
            // A repeated field 5 in the stream merges into the emblem already read instead of
            // replacing it.
            if (emblem_ == null) {
              emblem_ = new global::selrizo.AllianceEmblem();
            }
            input.ReadMessage(emblem_);
            break;
          }
          case 48: {
            // The cast keeps any number, including ones with no named Language member, so unknown
            // values survive a read and write again.
            language_ = (global::selrizo.Language) input.ReadEnum();
            break;
          }
        }
      }
    }

  }



  /// <summary>
  /// Emblem shape and colours as four plain ints; 0 in any of them means absent and is not sent.
  /// </summary>
  public sealed class AllianceEmblem : pb::IMessage<AllianceEmblem> {
    private static readonly pb::MessageParser<AllianceEmblem> _parser = new pb::MessageParser<AllianceEmblem>(() => new AllianceEmblem());

    public const int TypeFieldNumber = 1;
    private int type_;
    public const int FirstColorFieldNumber = 2;
    private int firstColor_;
    public const int SecondColorFieldNumber = 3;
    private int secondColor_;

    public const int BackgroundColorFieldNumber = 4;
    private int backgroundColor_;
    public static pb::MessageParser<AllianceEmblem> Parser {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get {
        return _parser;
      }
    }

    public static pbr::MessageDescriptor Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get {
        // Index into the file's message list; it must stay aligned with this message's position
        // there.
        return global::selrizo.AllianceReflection.Descriptor.MessageTypes[6];
      }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get {
        return Descriptor;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceEmblem() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceEmblem(AllianceEmblem other) : this() {
      type_ = other.type_;
      firstColor_ = other.firstColor_;
      secondColor_ = other.secondColor_;
      backgroundColor_ = other.backgroundColor_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceEmblem Clone() {
      return new AllianceEmblem(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FirstColor {
      get { return firstColor_; }
      set {
        firstColor_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SecondColor {
      get { return secondColor_; }
      set {
        secondColor_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BackgroundColor {
      get { return backgroundColor_; }
      set {
        backgroundColor_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AllianceEmblem);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AllianceEmblem other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Type != other.Type) return false;
      if (FirstColor != other.FirstColor) return false;
      if (SecondColor != other.SecondColor) return false;
      if (BackgroundColor != other.BackgroundColor) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Type != 0) hash ^= Type.GetHashCode();
      if (FirstColor != 0) hash ^= FirstColor.GetHashCode();
      if (SecondColor != 0) hash ^= SecondColor.GetHashCode();
      if (BackgroundColor != 0) hash ^= BackgroundColor.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Type != 0) {
        // Tags 8, 16, 24, 32 are fields 1 to 4 as varints, the same numbers the reader switches
        // on.
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
      if (FirstColor != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(FirstColor);
      }
      if (SecondColor != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(SecondColor);
      }
      if (BackgroundColor != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(BackgroundColor);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != 0) {
        // A colour packed above 0x7FFFFFFF reads as negative and costs 1 + 10 bytes on the wire.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (FirstColor != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FirstColor);
      }
      if (SecondColor != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SecondColor);
      }
      if (BackgroundColor != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BackgroundColor);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AllianceEmblem other) {
      if (other == null) {
        return;
      }
      // Zero is treated as not set, so a merged emblem cannot reset a field to 0.
      if (other.Type != 0) {
        Type = other.Type;
      }
      if (other.FirstColor != 0) {
        FirstColor = other.FirstColor;
      }
      if (other.SecondColor != 0) {
        SecondColor = other.SecondColor;
      }
      if (other.BackgroundColor != 0) {
        BackgroundColor = other.BackgroundColor;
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
            Type = input.ReadInt32();
            break;
          }
          case 16: {
            FirstColor = input.ReadInt32();
            break;
          }
          case 24: {
            SecondColor = input.ReadInt32();
            break;
          }
          case 32: {
            BackgroundColor = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

/*
 * Carries a profile's id, display name, optional Tshirt sub-message, three int fields and a
 * LastActiveDate long, and reads and writes them in the Protocol Buffers format. Every field
 * follows the same rule: zero, the empty string or null counts as unset and is left out of
 * WriteTo, CalculateSize, GetHashCode and the in-memory merge. WriteTo and CalculateSize must list
 * the same fields with the same checks, and the tags handled in MergeFrom(CodedInputStream) must
 * match the ones written, or data would be lost or misread. AuthTypeProfileLink embeds this type
 * and hands its copy, merge and equality work to it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  /// <summary>
  /// малая инфа о профиле
  /// </summary>
  public sealed partial class ShortProfile : pb::IMessage<ShortProfile> {
    private static readonly pb::MessageParser<ShortProfile> _parser = new pb::MessageParser<ShortProfile>(() => new ShortProfile());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ShortProfile> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Descriptor position 45 in SelrizoReflection's message list, one past AuthTypeProfileLink's
      // 44.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[45]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShortProfile() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShortProfile(ShortProfile other) : this() {
      profileId_ = other.profileId_;
      displayName_ = other.displayName_;
      // Tshirt is cloned so the copy owns its own sub-message; the other fields are values or
      // immutable strings and are copied directly.
      Tshirt = other.tshirt_ != null ? other.Tshirt.Clone() : null;
      managerLevel_ = other.managerLevel_;
      top11_ = other.top11_;
      pro11_ = other.pro11_;
      lastActiveDate_ = other.lastActiveDate_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShortProfile Clone() {
      return new ShortProfile(this);
    }

    /// <summary>Field number for the "profileId" field.</summary>
    public const int ProfileIdFieldNumber = 1;
    private long profileId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ProfileId {
      get { return profileId_; }
      set {
        profileId_ = value;
      }
    }

    /// <summary>Field number for the "displayName" field.</summary>
    public const int DisplayNameFieldNumber = 2;
    /// <summary>
    /// Starts as the empty string and cannot become null, so the Length checks below cannot throw.
    /// </summary>
    private string displayName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DisplayName {
      get { return displayName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null; assign an empty string to clear the
        // name instead.
        displayName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "tshirt" field.</summary>
    public const int TshirtFieldNumber = 3;
    private Tshirt tshirt_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Tshirt Tshirt {
      get { return tshirt_; }
      set {
        tshirt_ = value;
      }
    }

    /// <summary>Field number for the "managerLevel" field.</summary>
    public const int ManagerLevelFieldNumber = 4;
    private int managerLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ManagerLevel {
      get { return managerLevel_; }
      set {
        managerLevel_ = value;
      }
    }

    /// <summary>Field number for the "top11" field.</summary>
    public const int Top11FieldNumber = 5;
    private int top11_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Top11 {
      get { return top11_; }
      set {
        top11_ = value;
      }
    }

    /// <summary>Field number for the "pro11" field.</summary>
    public const int Pro11FieldNumber = 6;
    private int pro11_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Pro11 {
      get { return pro11_; }
      set {
        pro11_ = value;
      }
    }

    /// <summary>Field number for the "lastActiveDate" field.</summary>
    public const int LastActiveDateFieldNumber = 10;
    /// <summary>
    /// Field number 10 gives tag (10 &lt;&lt; 3) | 0 = 80; this code assigns the long no unit.
    /// </summary>
    private long lastActiveDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LastActiveDate {
      get { return lastActiveDate_; }
      set {
        lastActiveDate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ShortProfile);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ShortProfile other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ProfileId != other.ProfileId) return false;
      // String == is an ordinal comparison, so names that differ only in case or Unicode
      // normalization are unequal.
      if (DisplayName != other.DisplayName) return false;
      // object.Equals covers a null Tshirt on one or both sides.
      if (!object.Equals(Tshirt, other.Tshirt)) return false;
      if (ManagerLevel != other.ManagerLevel) return false;
      if (Top11 != other.Top11) return false;
      if (Pro11 != other.Pro11) return false;
      if (LastActiveDate != other.LastActiveDate) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // XOR of the set fields' hashes keeps equal messages equal in hash but allows collisions:
      // Top11 = 3, Pro11 = 5 and Top11 = 5, Pro11 = 3 both contribute 3 ^ 5 and hash alike.
      if (ProfileId != 0L) hash ^= ProfileId.GetHashCode();
      if (DisplayName.Length != 0) hash ^= DisplayName.GetHashCode();
      if (tshirt_ != null) hash ^= Tshirt.GetHashCode();
      if (ManagerLevel != 0) hash ^= ManagerLevel.GetHashCode();
      if (Top11 != 0) hash ^= Top11.GetHashCode();
      if (Pro11 != 0) hash ^= Pro11.GetHashCode();
      if (LastActiveDate != 0L) hash ^= LastActiveDate.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ProfileId != 0L) {
        // Tag 8 is (1 << 3) | 0, a varint; a long takes up to 10 varint bytes.
        output.WriteRawTag(8);
        output.WriteInt64(ProfileId);
      }
      if (DisplayName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(DisplayName);
      }
      if (tshirt_ != null) {
        // Tag 26 is (3 << 3) | 2, so the Tshirt bytes are preceded by their length.
        output.WriteRawTag(26);
        output.WriteMessage(Tshirt);
      }
      if (ManagerLevel != 0) {
        // A negative int32 is sign-extended to 64 bits and takes 10 bytes, so ManagerLevel = -1
        // costs 11 bytes with its tag.
        output.WriteRawTag(32);
        output.WriteInt32(ManagerLevel);
      }
      if (Top11 != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Top11);
      }
      if (Pro11 != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Pro11);
      }
      if (LastActiveDate != 0L) {
        output.WriteRawTag(80);
        output.WriteInt64(LastActiveDate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ProfileId != 0L) {
        // Each field adds one tag byte plus its encoded value; ProfileId = 300 needs two varint
        // bytes, giving 3.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ProfileId);
      }
      if (DisplayName.Length != 0) {
        // ComputeStringSize counts the UTF-8 byte length plus its length prefix, so "abc" adds 1 +
        // 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DisplayName);
      }
      if (tshirt_ != null) {
        // ComputeMessageSize uses Tshirt's own CalculateSize and adds the length prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Tshirt);
      }
      if (ManagerLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ManagerLevel);
      }
      if (Top11 != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Top11);
      }
      if (Pro11 != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pro11);
      }
      if (LastActiveDate != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LastActiveDate);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ShortProfile other) {
      if (other == null) {
        return;
      }
      if (other.ProfileId != 0L) {
        ProfileId = other.ProfileId;
      }
      // Only a non-empty name overwrites, so an empty name in other cannot clear this one; zero
      // behaves the same way in the numeric fields.
      if (other.DisplayName.Length != 0) {
        DisplayName = other.DisplayName;
      }
      if (other.tshirt_ != null) {
        if (tshirt_ == null) {
          // A missing Tshirt is created empty so the other message's Tshirt merges field by field
          // instead of being shared by reference.
          tshirt_ = new global::selrizo.Tshirt();
        }
        Tshirt.MergeFrom(other.Tshirt);
      }
      if (other.ManagerLevel != 0) {
        ManagerLevel = other.ManagerLevel;
      }
      if (other.Top11 != 0) {
        Top11 = other.Top11;
      }
      if (other.Pro11 != 0) {
        Pro11 = other.Pro11;
      }
      if (other.LastActiveDate != 0L) {
        LastActiveDate = other.LastActiveDate;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0; a later occurrence of a scalar tag overwrites the earlier
      // value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not listed below is skipped and its value discarded.
            input.SkipLastField();
            break;
          case 8: {
            ProfileId = input.ReadInt64();
            break;
          }
          case 18: {
            DisplayName = input.ReadString();
            break;
          }
          case 26: {
            if (tshirt_ == null) {
              tshirt_ = new global::selrizo.Tshirt();
            }
            // Reads into the existing Tshirt, so a second tag 26 merges with the first.
            input.ReadMessage(tshirt_);
            break;
          }
          case 32: {
            ManagerLevel = input.ReadInt32();
            break;
          }
          case 40: {
            Top11 = input.ReadInt32();
            break;
          }
          case 48: {
            Pro11 = input.ReadInt32();
            break;
          }
          case 80: {
            // Tag 80 is field 10; this case must stay in step with LastActiveDateFieldNumber and
            // the tag WriteTo emits.
            LastActiveDate = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

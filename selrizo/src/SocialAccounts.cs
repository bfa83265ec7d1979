/*
 * Groups a ProfileExists flag, an optional primary AuthTypeProfileLink and a list of secondary
 * links, and encodes them in the Protocol Buffers format. The primary link is a single optional
 * sub-message. The secondary links live in a read-only RepeatedField that is written, sized and
 * read through a shared codec, which handles each element's tag, length and parsing. Merging keeps
 * the incoming non-default flag, merges the primaries field by field and appends the secondary
 * lists.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed partial class SocialAccounts : pb::IMessage<SocialAccounts> {
    private static readonly pb::MessageParser<SocialAccounts> _parser = new pb::MessageParser<SocialAccounts>(() => new SocialAccounts());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SocialAccounts> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Descriptor position 43 in SelrizoReflection's message list; that list's order decides
      // which descriptor this returns.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[43]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SocialAccounts() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SocialAccounts(SocialAccounts other) : this() {
      profileExists_ = other.profileExists_;
      // Primary is cloned only when present; the list's Clone returns a new list, so adding to or
      // removing from the copy leaves the source's list unchanged.
      Primary = other.primary_ != null ? other.Primary.Clone() : null;
      secondary_ = other.secondary_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SocialAccounts Clone() {
      return new SocialAccounts(this);
    }

    /// <summary>Field number for the "profileExists" field.</summary>
    public const int ProfileExistsFieldNumber = 1;
    /// <summary>
    /// False is the default and is neither written nor merged, so MergeFrom cannot turn a true flag
    /// back to false.
    /// </summary>
    private bool profileExists_;
    /// <summary>
    /// есть ли singleProfileId (счет-профиль)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ProfileExists {
      get { return profileExists_; }
      set {
        profileExists_ = value;
      }
    }

    /// <summary>Field number for the "primary" field.</summary>
    public const int PrimaryFieldNumber = 2;
    private AuthTypeProfileLink primary_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AuthTypeProfileLink Primary {
      get { return primary_; }
      set {
        primary_ = value;
      }
    }

    /// <summary>Field number for the "secondary" field.</summary>
    public const int SecondaryFieldNumber = 3;
    /// <summary>
    /// Tag 26 is (3 &lt;&lt; 3) | 2; each element is written as its own tag, length and bytes, and
    /// the parser builds a new AuthTypeProfileLink for each one read.
    /// </summary>
    private static readonly pb::FieldCodec<AuthTypeProfileLink> _repeated_secondary_codec
        = pb::FieldCodec.ForMessage(26, global::selrizo.AuthTypeProfileLink.Parser);
    /// <summary>
    /// Readonly with only a getter, so callers edit the list in place and cannot replace it or set
    /// it to null, which lets Equals, GetHashCode and WriteTo use it without a null check.
    /// </summary>
    private readonly pbc::RepeatedField<AuthTypeProfileLink> secondary_ = new pbc::RepeatedField<AuthTypeProfileLink>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<AuthTypeProfileLink> Secondary {
      get { return secondary_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SocialAccounts);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SocialAccounts other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ProfileExists != other.ProfileExists) return false;
      if (!object.Equals(Primary, other.Primary)) return false;
      // RepeatedField.Equals compares element by element in order, so the same links in a
      // different order make the messages unequal.
      if(!secondary_.Equals(other.secondary_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ProfileExists != false) hash ^= ProfileExists.GetHashCode();
      if (primary_ != null) hash ^= Primary.GetHashCode();
      // The list is hashed even when empty, unlike the scalar fields.
      hash ^= secondary_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ProfileExists != false) {
        output.WriteRawTag(8);
        output.WriteBool(ProfileExists);
      }
      if (primary_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Primary);
      }
      secondary_.WriteTo(output, _repeated_secondary_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ProfileExists != false) {
        // A bool is always one varint byte, so the size is the tag byte plus 1.
        size += 1 + 1;
      }
      if (primary_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Primary);
      }
      // The codec adds a tag byte and a length prefix per element; an empty list adds 0.
      size += secondary_.CalculateSize(_repeated_secondary_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SocialAccounts other) {
      if (other == null) {
        return;
      }
      if (other.ProfileExists != false) {
        ProfileExists = other.ProfileExists;
      }
      if (other.primary_ != null) {
        if (primary_ == null) {
          primary_ = new global::selrizo.AuthTypeProfileLink();
        }
        // Merges into the primary in place through AuthTypeProfileLink.MergeFrom, which in turn
        // merges its ShortProfile.
        Primary.MergeFrom(other.Primary);
      }
      // Entries are appended without deduplication, so merging the same source twice doubles the
      // secondary list.
      secondary_.Add(other.secondary_);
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
            ProfileExists = input.ReadBool();
            break;
          }
          case 18: {
            if (primary_ == null) {
              primary_ = new global::selrizo.AuthTypeProfileLink();
            }
            input.ReadMessage(primary_);
            break;
          }
          case 26: {
            // Each tag 26 adds one link, so the secondary links arrive in stream order.
            secondary_.AddEntriesFrom(input, _repeated_secondary_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

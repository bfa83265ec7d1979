/*
 * Holds one common.AuthType value and an optional ShortProfile, and moves them to and from the
 * Protocol Buffers wire format. WriteTo and CalculateSize must agree field for field, since the
 * sizes they compute and the bytes they emit describe the same encoding.
 * MergeFrom(CodedInputStream) reads what WriteTo emits, and MergeFrom(AuthTypeProfileLink) applies
 * the same rules in memory. A field at its default (enum 0, null ShortProfile) is left out of the
 * output, the hash and the merge, so an empty message encodes to zero bytes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed partial class AuthTypeProfileLink : pb::IMessage<AuthTypeProfileLink> {
    private static readonly pb::MessageParser<AuthTypeProfileLink> _parser = new pb::MessageParser<AuthTypeProfileLink>(() => new AuthTypeProfileLink());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AuthTypeProfileLink> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this type's descriptor by its position, 44, in SelrizoReflection's message list,
      // so reordering that list changes which descriptor is returned.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[44]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AuthTypeProfileLink() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AuthTypeProfileLink(AuthTypeProfileLink other) : this() {
      authType_ = other.authType_;
      // The ShortProfile is deep-copied with Clone so edits to the copy do not reach the source; a
      // null source stays null.
      ShortProfile = other.shortProfile_ != null ? other.ShortProfile.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AuthTypeProfileLink Clone() {
      return new AuthTypeProfileLink(this);
    }

    /// <summary>Field number for the "authType" field.</summary>
    public const int AuthTypeFieldNumber = 1;
    /// <summary>
    /// Zero is the default; it is never written to the wire and MergeFrom treats it as unset.
    /// </summary>
    private common.AuthType authType_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public common.AuthType AuthType {
      get { return authType_; }
      set {
        authType_ = value;
      }
    }

    /// <summary>Field number for the "shortProfile" field.</summary>
    public const int ShortProfileFieldNumber = 2;
    private ShortProfile shortProfile_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShortProfile ShortProfile {
      get { return shortProfile_; }
      set {
        // Null is accepted and clears the field, after which WriteTo skips it.
        shortProfile_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AuthTypeProfileLink);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AuthTypeProfileLink other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (AuthType != other.AuthType) return false;
      // object.Equals handles null on either side and otherwise defers to ShortProfile.Equals, so
      // distinct profile instances with equal contents compare equal.
      if (!object.Equals(ShortProfile, other.ShortProfile)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Default fields are skipped, so a message with nothing set hashes to 1, in line with Equals
      // treating all empty instances as equal.
      if (AuthType != 0) hash ^= AuthType.GetHashCode();
      if (shortProfile_ != null) hash ^= ShortProfile.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (AuthType != 0) {
        // Tag 8 is (1 << 3) | 0: field 1 with wire type 0, a varint.
        output.WriteRawTag(8);
        output.WriteEnum((int) AuthType);
      }
      if (shortProfile_ != null) {
        // Tag 18 is (2 << 3) | 2: field 2 as a length-delimited sub-message.
        output.WriteRawTag(18);
        output.WriteMessage(ShortProfile);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (AuthType != 0) {
        // The leading 1 is the tag byte; both tags here are below 128, so each fits in one varint
        // byte.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AuthType);
      }
      if (shortProfile_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ShortProfile);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AuthTypeProfileLink other) {
      if (other == null) {
        return;
      }
      if (other.AuthType != 0) {
        AuthType = other.AuthType;
      }
      if (other.shortProfile_ != null) {
        if (shortProfile_ == null) {
          // An empty ShortProfile is created first so the source's fields merge into it instead of
          // this message sharing the source's instance.
          shortProfile_ = new global::selrizo.ShortProfile();
        }
        ShortProfile.MergeFrom(other.ShortProfile);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and their data dropped, so fields this type does not
            // declare are lost on a read-then-write round trip.
            input.SkipLastField();
            break;
          case 8: {
            // The raw int is cast without a range check, so a number with no named member of
            // common.AuthType is kept as is.
            authType_ = (common.AuthType) input.ReadEnum();
            break;
          }
          case 18: {
            if (shortProfile_ == null) {
              shortProfile_ = new global::selrizo.ShortProfile();
            }
            // A second tag 18 merges into the profile already read rather than replacing it.
            input.ReadMessage(shortProfile_);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

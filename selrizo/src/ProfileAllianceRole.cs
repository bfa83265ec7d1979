/*
 * ProfileAllianceRole is a protocol buffer message that pairs a 64-bit profile id with an
 * AllianceRole value. Both fields drop out at their defaults: a zero id or the AMemeber role is
 * not written, not hashed and not copied by MergeFrom(ProfileAllianceRole), so those values read
 * back the same as unset. WriteTo and CalculateSize must agree on the bytes, and
 * MergeFrom(CodedInputStream) reads the same two tags back.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class ProfileAllianceRole : pb::IMessage<ProfileAllianceRole> {
    private static readonly pb::MessageParser<ProfileAllianceRole> _parser = new pb::MessageParser<ProfileAllianceRole>(() => new ProfileAllianceRole());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ProfileAllianceRole> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor comes from a fixed position in AllianceReflection's message list, a
      // different reflection class from the other messages here.
      get { return global::selrizo.AllianceReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ProfileAllianceRole() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ProfileAllianceRole(ProfileAllianceRole other) : this() {
      // Both fields are value types, so a plain assignment makes the clone independent of the
      // original.
      profileId_ = other.profileId_;
      role_ = other.role_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ProfileAllianceRole Clone() {
      return new ProfileAllianceRole(this);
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

    /// <summary>Field number for the "role" field.</summary>
    public const int RoleFieldNumber = 2;
    /// <summary>
    /// AMemeber is the default role; like a zero number, it is omitted from output and from the
    /// hash.
    /// </summary>
    private global::selrizo.AllianceRole role_ = global::selrizo.AllianceRole.AMemeber;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.AllianceRole Role {
      get { return role_; }
      set {
        role_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ProfileAllianceRole);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ProfileAllianceRole other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ProfileId != other.ProfileId) return false;
      if (Role != other.Role) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Default values are skipped, so an unset message hashes to 1, which keeps the hash
      // consistent with Equals treating default and unset alike.
      if (ProfileId != 0L) hash ^= ProfileId.GetHashCode();
      if (Role != global::selrizo.AllianceRole.AMemeber) hash ^= Role.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 as a varint, (1 << 3) | 0, and tag 16 is field 2 as a varint.
      if (ProfileId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(ProfileId);
      }
      if (Role != global::selrizo.AllianceRole.AMemeber) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Role);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // A ProfileId of 300 needs a 2-byte varint, so this adds 1 + 2 = 3; a negative id is
      // sign-extended to a 10-byte varint, adding 11.
      if (ProfileId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ProfileId);
      }
      if (Role != global::selrizo.AllianceRole.AMemeber) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Role);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ProfileAllianceRole other) {
      if (other == null) {
        return;
      }
      // Because zero and AMemeber are skipped, merging can never reset ProfileId to 0 or Role to
      // AMemeber; assign the properties directly for that.
      if (other.ProfileId != 0L) {
        ProfileId = other.ProfileId;
      }
      if (other.Role != global::selrizo.AllianceRole.AMemeber) {
        Role = other.Role;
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
            ProfileId = input.ReadInt64();
            break;
          }
          case 16: {
            // The int from ReadEnum is cast without a range check, so a number with no named
            // AllianceRole member is kept as that number and written back unchanged.
            Role = (global::selrizo.AllianceRole) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

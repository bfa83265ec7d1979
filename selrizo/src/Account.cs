/*
 * Holds a protobuf message with two fields, a login string and an auth type, and converts it to
 * and from the wire format. Fields at their defaults (empty login, AuthType.None) are left out of
 * writing, sizing, hashing and merging, so a default field looks the same as an absent one.
 * CalculateSize must count exactly the bytes that WriteTo emits. MergeFrom(CodedInputStream) reads
 * tags until the stream returns 0 and skips any field it does not know.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class Account : pb::IMessage<Account> {
    /// <summary>
    /// One shared parser builds a fresh Account for each parse through this factory.
    /// </summary>
    private static readonly pb::MessageParser<Account> _parser = new pb::MessageParser<Account>(() => new Account());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Account> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[42]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Account() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Account(Account other) : this() {
      // Both fields are an immutable string and an enum, so copying them gives a fully independent
      // copy.
      login_ = other.login_;
      authType_ = other.authType_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Account Clone() {
      return new Account(this);
    }

    /// <summary>Field number for the "login" field.</summary>
    public const int LoginFieldNumber = 1;
    private string login_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Login {
      get { return login_; }
      set {
        // A null value is rejected with an exception. An empty string is the default and means the
        // field is not sent.
        login_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "auth_type" field.</summary>
    public const int AuthTypeFieldNumber = 2;
    private global::common.AuthType authType_ = global::common.AuthType.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::common.AuthType AuthType {
      get { return authType_; }
      set {
        authType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Account);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Account other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Login != other.Login) return false;
      if (AuthType != other.AuthType) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Default fields leave the hash at 1, so two default messages hash alike, in line with
      // Equals.
      if (Login.Length != 0) hash ^= Login.GetHashCode();
      if (AuthType != global::common.AuthType.None) hash ^= AuthType.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Login.Length != 0) {
        // Tag 10 is field 1 with wire type 2 (length-delimited), since (1 << 3) | 2 = 10.
        output.WriteRawTag(10);
        output.WriteString(Login);
      }
      if (AuthType != global::common.AuthType.None) {
        // Tag 16 is field 2 with wire type 0 (varint), since (2 << 3) | 0 = 16.
        output.WriteRawTag(16);
        output.WriteEnum((int) AuthType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Login.Length != 0) {
        // This counts one byte for the tag plus the string's length prefix and UTF-8 bytes. For
        // example, login "abc" adds 1 + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Login);
      }
      if (AuthType != global::common.AuthType.None) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AuthType);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Account other) {
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging a default message changes nothing, and a
      // merge cannot reset a field to empty or None.
      if (other.Login.Length != 0) {
        Login = other.Login;
      }
      if (other.AuthType != global::common.AuthType.None) {
        AuthType = other.AuthType;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. A repeated tag overwrites the
      // earlier value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are skipped and not stored, so they are lost if the message is
            // written again.
            input.SkipLastField();
            break;
          case 10: {
            Login = input.ReadString();
            break;
          }
          case 16: {
            // The raw number is cast as it is, so a value outside the named AuthType members is
            // kept as well.
            AuthType = (global::common.AuthType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

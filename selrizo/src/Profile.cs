/*
 * Profile is a protocol buffer message that holds three optional nested messages: an Account, a
 * DetailedProfile and a LoginNotifications. For each of them, a null field means the field is
 * absent. Parsing runs through Parser or MergeFrom(CodedInputStream), which fill the fields from
 * tagged input. WriteTo and CalculateSize walk the same three fields in field-number order and
 * must stay consistent about every byte they count and write. Clone, Equals and GetHashCode treat
 * the nested messages by value rather than by reference.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class Profile : pb::IMessage<Profile> {
    /// <summary>
    /// A single shared parser whose factory makes an empty Profile for each parse, which MergeFrom
    /// then fills.
    /// </summary>
    private static readonly pb::MessageParser<Profile> _parser = new pb::MessageParser<Profile>(() => new Profile());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Profile> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is looked up by a fixed position in the reflection descriptor's message
      // list, so the index must follow that list's order.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[18]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Profile() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Profile(Profile other) : this() {
      // Each nested message is cloned, so the copy does not share these instances with the
      // original; a null source field stays null.
      account_ = other.account_ != null ? other.account_.Clone() : null;
      detailedProfile_ = other.detailedProfile_ != null ? other.detailedProfile_.Clone() : null;
      loginNotifications_ = other.loginNotifications_ != null ? other.loginNotifications_.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Profile Clone() {
      return new Profile(this);
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 1;
    /// <summary>
    /// Null means absent, and the field is then skipped by WriteTo, CalculateSize, GetHashCode and
    /// MergeFrom. The setter stores the given reference as is, so later changes to that object show
    /// up in this message.
    /// </summary>
    private global::selrizo.Account account_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Account Account {
      get { return account_; }
      set {
        account_ = value;
      }
    }

    /// <summary>Field number for the "detailed_profile" field.</summary>
    public const int DetailedProfileFieldNumber = 2;
    private global::selrizo.DetailedProfile detailedProfile_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.DetailedProfile DetailedProfile {
      get { return detailedProfile_; }
      set {
        detailedProfile_ = value;
      }
    }

    /// <summary>Field number for the "login_notifications" field.</summary>
    public const int LoginNotificationsFieldNumber = 3;
    private global::selrizo.LoginNotifications loginNotifications_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.LoginNotifications LoginNotifications {
      get { return loginNotifications_; }
      set {
        loginNotifications_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Profile);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Profile other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals counts two nulls as equal and otherwise uses the nested message's value
      // equality, so a null field and an empty Account are not equal.
      if (!object.Equals(Account, other.Account)) return false;
      if (!object.Equals(DetailedProfile, other.DetailedProfile)) return false;
      if (!object.Equals(LoginNotifications, other.LoginNotifications)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (account_ != null) hash ^= Account.GetHashCode();
      if (detailedProfile_ != null) hash ^= DetailedProfile.GetHashCode();
      if (loginNotifications_ != null) hash ^= LoginNotifications.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is field 1 with wire type 2 (length-delimited), since (1 << 3) | 2 = 10, and
      // WriteMessage puts a length prefix before the nested bytes; tags 18 and 26 encode fields 2
      // and 3 the same way.
      if (account_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Account);
      }
      if (detailedProfile_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(DetailedProfile);
      }
      if (loginNotifications_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(LoginNotifications);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (account_ != null) {
        // The 1 is the single tag byte, enough for field numbers up to 15; ComputeMessageSize
        // counts the length prefix plus the body, so a 5-byte Account adds 1 + 1 + 5 = 7.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Account);
      }
      if (detailedProfile_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DetailedProfile);
      }
      if (loginNotifications_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LoginNotifications);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Profile other) {
      if (other == null) {
        return;
      }
      if (other.account_ != null) {
        // A missing target is created empty first, and an existing one is merged in place rather
        // than replaced, so fields set only on this side survive.
        if (account_ == null) {
          Account = new global::selrizo.Account();
        }
        Account.MergeFrom(other.Account);
      }
      if (other.detailedProfile_ != null) {
        if (detailedProfile_ == null) {
          DetailedProfile = new global::selrizo.DetailedProfile();
        }
        DetailedProfile.MergeFrom(other.DetailedProfile);
      }
      if (other.loginNotifications_ != null) {
        if (loginNotifications_ == null) {
          LoginNotifications = new global::selrizo.LoginNotifications();
        }
        LoginNotifications.MergeFrom(other.LoginNotifications);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop; any other tag, including a
      // known field number with a different wire type, goes to SkipLastField and is dropped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // If tag 10 occurs more than once, each later occurrence merges into the same Account
            // instead of replacing it.
            if (account_ == null) {
              Account = new global::selrizo.Account();
            }
            input.ReadMessage(Account);
            break;
          }
          case 18: {
            if (detailedProfile_ == null) {
              DetailedProfile = new global::selrizo.DetailedProfile();
            }
            input.ReadMessage(DetailedProfile);
            break;
          }
          case 26: {
            if (loginNotifications_ == null) {
              LoginNotifications = new global::selrizo.LoginNotifications();
            }
            input.ReadMessage(LoginNotifications);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

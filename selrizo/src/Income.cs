/*
 * Models a protobuf message with an optional nested ResourceUpdate and an initiator string,
 * converting it to and from the binary wire format. The nested message uses null for absent and
 * the string uses empty for absent, so each member has its own presence check in WriteTo,
 * CalculateSize, GetHashCode and MergeFrom. Both MergeFrom overloads create the nested
 * ResourceUpdate lazily and merge into an existing one rather than swapping the reference.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class Income : pb::IMessage<Income> {
    private static readonly pb::MessageParser<Income> _parser = new pb::MessageParser<Income>(() => new Income());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Income> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[17]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Income() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Income(Income other) : this() {
      // The nested message is copied through its own Clone; the string reference is shared because
      // strings are immutable.
      resourceUpdate_ = other.resourceUpdate_ != null ? other.resourceUpdate_.Clone() : null;
      initiator_ = other.initiator_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Income Clone() {
      return new Income(this);
    }

    /// <summary>Field number for the "resource_update" field.</summary>
    public const int ResourceUpdateFieldNumber = 1;
    private global::selrizo.ResourceUpdate resourceUpdate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ResourceUpdate ResourceUpdate {
      get { return resourceUpdate_; }
      set {
        // Setting null removes the nested message from the output.
        resourceUpdate_ = value;
      }
    }

    /// <summary>Field number for the "initiator" field.</summary>
    public const int InitiatorFieldNumber = 2;
    private string initiator_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Initiator {
      get { return initiator_; }
      set {
        // null is rejected with ArgumentNullException; assign the empty string to clear the field.
        initiator_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Income);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Income other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Null on both sides counts as equal; null on one side only is unequal.
      if (!object.Equals(ResourceUpdate, other.ResourceUpdate)) return false;
      if (Initiator != other.Initiator) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (resourceUpdate_ != null) hash ^= ResourceUpdate.GetHashCode();
      // An empty Initiator is skipped, so a message with only defaults hashes to 1.
      if (Initiator.Length != 0) hash ^= Initiator.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (resourceUpdate_ != null) {
        // Tag 10 marks field 1 as length-delimited, so the nested message follows with its byte
        // length in front.
        output.WriteRawTag(10);
        output.WriteMessage(ResourceUpdate);
      }
      if (Initiator.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Initiator);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (resourceUpdate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResourceUpdate);
      }
      if (Initiator.Length != 0) {
        // For a 200-byte Initiator: 1 tag byte + 2 length-prefix bytes + 200 = 203 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Initiator);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Income other) {
      if (other == null) {
        return;
      }
      if (other.resourceUpdate_ != null) {
        if (resourceUpdate_ == null) {
          ResourceUpdate = new global::selrizo.ResourceUpdate();
        }
        // Hands the nested merge to ResourceUpdate.MergeFrom rather than replacing the reference.
        ResourceUpdate.MergeFrom(other.ResourceUpdate);
      }
      if (other.Initiator.Length != 0) {
        Initiator = other.Initiator;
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
          case 10: {
            // Reuses an existing instance, so repeated field-1 entries in the input are combined
            // into one ResourceUpdate.
            if (resourceUpdate_ == null) {
              ResourceUpdate = new global::selrizo.ResourceUpdate();
            }
            input.ReadMessage(ResourceUpdate);
            break;
          }
          case 18: {
            // ReadString decodes UTF-8 and replaces any earlier value.
            Initiator = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

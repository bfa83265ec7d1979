/*
 * Holds a request naming a kicker by integer id together with a MasterClassType, and converts it
 * to and from the protocol buffers wire format. Its schema comes from TeamReflection rather than
 * from the descriptor the purchase messages use. Both fields are plain values.
 * UndefinedMasterClassType acts as the default the way 0 does for the id, so it is left out of the
 * bytes, ignored by merges and skipped in the hash. Reading uses Parser and
 * MergeFrom(CodedInputStream); writing uses CalculateSize and then WriteTo.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class MasterClassStartRequest : pb::IMessage<MasterClassStartRequest> {
    private static readonly pb::MessageParser<MasterClassStartRequest> _parser = new pb::MessageParser<MasterClassStartRequest>(() => new MasterClassStartRequest());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MasterClassStartRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // First entry, index 0, of that descriptor's message list.
      get { return global::selrizo.TeamReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MasterClassStartRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MasterClassStartRequest(MasterClassStartRequest other) : this() {
      // Both fields are value types, so assignment copies them fully.
      kickerId_ = other.kickerId_;
      type_ = other.type_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MasterClassStartRequest Clone() {
      return new MasterClassStartRequest(this);
    }

    /// <summary>Field number for the "kicker_id" field.</summary>
    public const int KickerIdFieldNumber = 1;
    private int kickerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int KickerId {
      get { return kickerId_; }
      set {
        kickerId_ = value;
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 2;
    /// <summary>
    /// Starts at UndefinedMasterClassType, the value treated as unset throughout the class.
    /// </summary>
    private global::selrizo.MasterClassType type_ = global::selrizo.MasterClassType.UndefinedMasterClassType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.MasterClassType Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MasterClassStartRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MasterClassStartRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (KickerId != other.KickerId) return false;
      if (Type != other.Type) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (KickerId != 0) hash ^= KickerId.GetHashCode();
      if (Type != global::selrizo.MasterClassType.UndefinedMasterClassType) hash ^= Type.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (KickerId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(KickerId);
      }
      if (Type != global::selrizo.MasterClassType.UndefinedMasterClassType) {
        // Tag 16 is field 2 with wire type 0; the enum goes out as its integer value in varint
        // form.
        output.WriteRawTag(16);
        output.WriteEnum((int) Type);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (KickerId != 0) {
        // Example: KickerId 300 needs two varint bytes, giving 1 + 2 = 3, while an id from 1 to
        // 127 takes 2.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(KickerId);
      }
      if (Type != global::selrizo.MasterClassType.UndefinedMasterClassType) {
        // An enum's size is that of its integer value, so a negative value would take ten bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MasterClassStartRequest other) {
      if (other == null) {
        return;
      }
      if (other.KickerId != 0) {
        KickerId = other.KickerId;
      }
      // A source still at UndefinedMasterClassType leaves this Type unchanged.
      if (other.Type != global::selrizo.MasterClassType.UndefinedMasterClassType) {
        Type = other.Type;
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
            KickerId = input.ReadInt32();
            break;
          }
          case 16: {
            // The integer is cast without a check, so a number with no named MasterClassType
            // member is still stored and written back out.
            Type = (global::selrizo.MasterClassType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

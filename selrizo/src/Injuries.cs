/*
 * Pairs an int32 kicker id with an InjuryType as a protobuf message, reads and writes it in the
 * binary wire format, and takes its descriptor from PvpReflection. Fields at their defaults, 0 and
 * InjuryType.None, are treated as absent throughout: they are not written, not counted in the
 * size, not hashed and not copied by MergeFrom(Injuries).
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class Injuries : pb::IMessage<Injuries> {
    private static readonly pb::MessageParser<Injuries> _parser = new pb::MessageParser<Injuries>(() => new Injuries());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Injuries> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.PvpReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Injuries() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Injuries(Injuries other) : this() {
      // Both members are value types, so assignment alone makes the copy independent.
      kickerId_ = other.kickerId_;
      injury_ = other.injury_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Injuries Clone() {
      return new Injuries(this);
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

    /// <summary>Field number for the "injury" field.</summary>
    public const int InjuryFieldNumber = 2;
    /// <summary>
    /// Starts at None, the value the class treats as unset.
    /// </summary>
    private global::selrizo.InjuryType injury_ = global::selrizo.InjuryType.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.InjuryType Injury {
      get { return injury_; }
      set {
        injury_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Injuries);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Injuries other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (KickerId != other.KickerId) return false;
      // Enums compare by underlying value, so even numbers without a named member compare
      // correctly.
      if (Injury != other.Injury) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (KickerId != 0) hash ^= KickerId.GetHashCode();
      // XOR combines the field hashes; a message whose only set field is Injury hashes to 1 ^
      // Injury.GetHashCode().
      if (Injury != global::selrizo.InjuryType.None) hash ^= Injury.GetHashCode();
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
      if (Injury != global::selrizo.InjuryType.None) {
        // Tag 16 is field 2 (2 << 3 | 0); WriteEnum writes the enum's integer as an int32 varint.
        output.WriteRawTag(16);
        output.WriteEnum((int) Injury);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (KickerId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(KickerId);
      }
      if (Injury != global::selrizo.InjuryType.None) {
        // An enum integer from 0 to 127 encodes in one byte, so such a set Injury adds 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Injury);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Injuries other) {
      if (other == null) {
        return;
      }
      if (other.KickerId != 0) {
        KickerId = other.KickerId;
      }
      // Merging an Injuries whose Injury is None cannot clear an injury already set here.
      if (other.Injury != global::selrizo.InjuryType.None) {
        Injury = other.Injury;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // A known field number sent with an unexpected wire type, such as tag 10 for field 1,
            // also lands here and is skipped.
            input.SkipLastField();
            break;
          case 8: {
            KickerId = input.ReadInt32();
            break;
          }
          case 16: {
            // Numeric values without a named InjuryType member are kept by the cast and written
            // back out by WriteTo.
            Injury = (global::selrizo.InjuryType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

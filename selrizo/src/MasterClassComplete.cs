/*
 * Carries one completed result as a protobuf message: an int id, a Position value and an optional
 * nested Perk. Data comes in through the properties or the two MergeFrom overloads and goes out
 * through WriteTo. CalculateSize gives the exact byte count WriteTo will emit. Zero,
 * Position.UndefinedPosition and a null Perk count as "absent": they are not written, not hashed,
 * and never overwrite existing values on merge. A nested Perk is merged field by field rather than
 * replaced.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class MasterClassComplete : pb::IMessage<MasterClassComplete> {
    private static readonly pb::MessageParser<MasterClassComplete> _parser = new pb::MessageParser<MasterClassComplete>(() => new MasterClassComplete());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MasterClassComplete> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 picks this message out of TeamReflection's descriptor list, so it must keep
      // matching this message's position there.
      get { return TeamReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MasterClassComplete() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MasterClassComplete(MasterClassComplete other) : this() {
      kickerId_ = other.kickerId_;
      combination_ = other.combination_;
      // The Perk is cloned rather than shared, so the copy does not alias the source's
      // sub-message. A null Perk stays null.
      Perk = other.perk_ != null ? other.Perk.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MasterClassComplete Clone() {
      return new MasterClassComplete(this);
    }

    /// <summary>Field number for the "kickerId" field.</summary>
    public const int KickerIdFieldNumber = 1;
    private int kickerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int KickerId {
      get { return kickerId_; }
      set {
        kickerId_ = value;
      }
    }

    /// <summary>Field number for the "combination" field.</summary>
    public const int CombinationFieldNumber = 2;
    /// <summary>
    /// Position.UndefinedPosition is the default. It is never written, and on merge it never
    /// overwrites a set value, so a change back to it cannot be carried by this message.
    /// </summary>
    private Position combination_ = Position.UndefinedPosition;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Position Combination {
      get { return combination_; }
      set {
        combination_ = value;
      }
    }

    /// <summary>Field number for the "perk" field.</summary>
    public const int PerkFieldNumber = 3;
    /// <summary>
    /// Null means the perk field is absent. Nothing is written for it and it adds nothing to the
    /// hash.
    /// </summary>
    private Perk perk_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Perk Perk {
      get { return perk_; }
      set {
        perk_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MasterClassComplete);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MasterClassComplete other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (KickerId != other.KickerId) return false;
      if (Combination != other.Combination) return false;
      // object.Equals treats two nulls as equal and a null against a non-null as unequal. Only
      // when both sides are set does it defer to Perk's own Equals.
      if (!object.Equals(Perk, other.Perk)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // An int hashes to itself. For example, KickerId 5 with the other fields at their defaults
      // gives 1 ^ 5 = 4.
      if (KickerId != 0) hash ^= KickerId.GetHashCode();
      if (Combination != Position.UndefinedPosition) hash ^= Combination.GetHashCode();
      if (perk_ != null) hash ^= Perk.GetHashCode();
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
      if (Combination != Position.UndefinedPosition) {
        // Tag 16 is field 2 with the varint wire type. The enum is sent as its integer value.
        output.WriteRawTag(16);
        output.WriteEnum((int) Combination);
      }
      if (perk_ != null) {
        // Tag 26 is field 3 with the length-delimited wire type. WriteMessage writes the
        // sub-message's length before its bytes.
        output.WriteRawTag(26);
        output.WriteMessage(Perk);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (KickerId != 0) {
        // The leading 1 is the tag byte. For example, KickerId 300 needs a 2-byte varint, giving 3
        // in total, whereas any negative int32 takes 10 varint bytes plus the tag, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(KickerId);
      }
      if (Combination != Position.UndefinedPosition) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Combination);
      }
      if (perk_ != null) {
        // ComputeMessageSize counts the length prefix as well as the nested message's own bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Perk);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MasterClassComplete other) {
      if (other == null) {
        return;
      }
      // Zero in the source is read as "not set", so it cannot replace a nonzero KickerId here.
      if (other.KickerId != 0) {
        KickerId = other.KickerId;
      }
      if (other.Combination != Position.UndefinedPosition) {
        Combination = other.Combination;
      }
      if (other.perk_ != null) {
        // An existing Perk is merged into, not replaced, so fields the source leaves at default
        // keep their current values.
        if (perk_ == null) {
          Perk = new Perk();
        }
        Perk.MergeFrom(other.Perk);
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
            // The cast accepts any integer, so a number with no named Position member is kept as
            // that raw value rather than rejected.
            Combination = (Position) input.ReadEnum();
            break;
          }
          case 26: {
            // If field 3 appears several times, each occurrence is merged into the same Perk
            // instance rather than starting a new one.
            if (perk_ == null) {
              Perk = new Perk();
            }
            input.ReadMessage(Perk);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

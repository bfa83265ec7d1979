/*
 * Defines a protobuf message that carries an int kicker id as field 1 and a nested Skill message
 * as field 2, along with the members Google.Protobuf calls to copy, compare, hash, size, write and
 * parse it. Parsing goes through Parser, which makes an empty instance and passes it to
 * MergeFrom(CodedInputStream). Writing goes through CalculateSize and WriteTo. When this message
 * is nested, WriteMessage writes CalculateSize as a length prefix and then calls WriteTo, so the
 * two must agree byte for byte. A KickerId of 0 or a null Skill is never written, and either one
 * reads back the same as unset.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class UpdateKickerSkill : pb::IMessage<UpdateKickerSkill> {
    private static readonly pb::MessageParser<UpdateKickerSkill> _parser = new pb::MessageParser<UpdateKickerSkill>(() => new UpdateKickerSkill());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UpdateKickerSkill> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 7 must match this message's position among the message types of the descriptor that
      // TeamReflection exposes.
      get { return global::selrizo.TeamReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdateKickerSkill() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdateKickerSkill(UpdateKickerSkill other) : this() {
      kickerId_ = other.kickerId_;
      // Calls Skill.Clone instead of sharing the reference; a null Skill stays null in the copy.
      skill_ = other.skill_ != null ? other.skill_.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdateKickerSkill Clone() {
      return new UpdateKickerSkill(this);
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

    /// <summary>Field number for the "skill" field.</summary>
    public const int SkillFieldNumber = 2;
    private global::selrizo.Skill skill_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Skill Skill {
      get { return skill_; }
      set {
        skill_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as UpdateKickerSkill);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(UpdateKickerSkill other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (KickerId != other.KickerId) return false;
      // object.Equals gives true when both Skills are null and false when only one is; otherwise
      // it defers to Skill's own Equals.
      if (!object.Equals(Skill, other.Skill)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only nonzero or non-null fields are folded in by XOR, so with KickerId 0 and no Skill the
      // hash stays at 1.
      if (KickerId != 0) hash ^= KickerId.GetHashCode();
      if (skill_ != null) hash ^= Skill.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (KickerId != 0) {
        // Tag 8 is (1 << 3) | 0, which is field 1 with wire type 0, a varint.
        output.WriteRawTag(8);
        output.WriteInt32(KickerId);
      }
      if (skill_ != null) {
        // Tag 18 is (2 << 3) | 2, which is field 2 with wire type 2, length-delimited;
        // WriteMessage puts the Skill's byte length before its bytes.
        output.WriteRawTag(18);
        output.WriteMessage(Skill);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (KickerId != 0) {
        // The 1 is the tag byte. For example, KickerId 300 takes 2 varint bytes, so 3 in all,
        // while any negative id takes 10 varint bytes, so 11 in all.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(KickerId);
      }
      if (skill_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Skill);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(UpdateKickerSkill other) {
      if (other == null) {
        return;
      }
      // A zero KickerId in other counts as unset and never overwrites a value already held here.
      if (other.KickerId != 0) {
        KickerId = other.KickerId;
      }
      if (other.skill_ != null) {
        // An existing Skill is merged into field by field rather than replaced.
        if (skill_ == null) {
          Skill = new global::selrizo.Skill();
        }
        Skill.MergeFrom(other.Skill);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag gives 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Fields this class does not know are skipped and their data is not kept, so writing
            // the message again drops them.
            input.SkipLastField();
            break;
          case 8: {
            KickerId = input.ReadInt32();
            break;
          }
          case 18: {
            // If field 2 appears more than once, each later copy merges into the Skill already
            // read instead of replacing it.
            if (skill_ == null) {
              Skill = new global::selrizo.Skill();
            }
            input.ReadMessage(Skill);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

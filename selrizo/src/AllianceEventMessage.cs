/*
 * Holds one alliance event: alliance id, event type, member name, a date, an optional Tshirt, a
 * new role, an optional AllianceBoostersTransfer and an optional Chip, and moves it to and from
 * the protobuf binary wire format. Scalars, strings and enums count as absent at 0 or "", and the
 * three nested messages count as absent at null. WriteTo, CalculateSize, GetHashCode and MergeFrom
 * all skip absent fields by that one rule, and Equals compares all eight fields. Parser gives each
 * parse a new empty instance, which MergeFrom(CodedInputStream) then fills.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class AllianceEventMessage : pb::IMessage<AllianceEventMessage> {
    private static readonly pb::MessageParser<AllianceEventMessage> _parser = new pb::MessageParser<AllianceEventMessage>(() => new AllianceEventMessage());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AllianceEventMessage> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 picks this type from the message list in ChatReflection's descriptor and must
      // match that list's order.
      get { return global::selrizo.ChatReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceEventMessage() {
    }

    /// <summary>
    /// Scalars and enums are copied by value, and the string shares its immutable instance. Each of
    /// the three nested messages is cloned, so the copy can be changed without touching the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceEventMessage(AllianceEventMessage other) : this() {
      allianceId_ = other.allianceId_;
      type_ = other.type_;
      memberName_ = other.memberName_;
      date_ = other.date_;
      Tshirt = other.tshirt_ != null ? other.Tshirt.Clone() : null;
      newRole_ = other.newRole_;
      BoostersTransfer = other.boostersTransfer_ != null ? other.BoostersTransfer.Clone() : null;
      Chip = other.chip_ != null ? other.Chip.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceEventMessage Clone() {
      return new AllianceEventMessage(this);
    }

    /// <summary>Field number for the "allianceId" field.</summary>
    public const int AllianceIdFieldNumber = 1;
    private long allianceId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long AllianceId {
      get { return allianceId_; }
      set {
        allianceId_ = value;
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 2;
    private global::selrizo.AllianceEventType type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.AllianceEventType Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "memberName" field.</summary>
    public const int MemberNameFieldNumber = 3;
    /// <summary>
    /// Starts as "" rather than null, so the Length checks in WriteTo, CalculateSize, GetHashCode
    /// and MergeFrom never meet null.
    /// </summary>
    private string memberName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MemberName {
      get { return memberName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so "" is the only way to mark the
        // name absent.
        memberName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "date" field.</summary>
    public const int DateFieldNumber = 5;
    /// <summary>
    /// Field numbers jump from 3 to 5, so no field 4 is declared. A field-4 entry in input falls to
    /// the default case and is skipped.
    /// </summary>
    private long date_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Date {
      get { return date_; }
      set {
        date_ = value;
      }
    }

    /// <summary>Field number for the "tshirt" field.</summary>
    public const int TshirtFieldNumber = 6;
    private global::selrizo.Tshirt tshirt_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Tshirt Tshirt {
      get { return tshirt_; }
      set {
        tshirt_ = value;
      }
    }

    /// <summary>Field number for the "newRole" field.</summary>
    public const int NewRoleFieldNumber = 7;
    private global::selrizo.AllianceRole newRole_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.AllianceRole NewRole {
      get { return newRole_; }
      set {
        newRole_ = value;
      }
    }

    /// <summary>Field number for the "boostersTransfer" field.</summary>
    public const int BoostersTransferFieldNumber = 8;
    private global::selrizo.AllianceBoostersTransfer boostersTransfer_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.AllianceBoostersTransfer BoostersTransfer {
      get { return boostersTransfer_; }
      set {
        boostersTransfer_ = value;
      }
    }

    /// <summary>Field number for the "chip" field.</summary>
    public const int ChipFieldNumber = 9;
    private global::selrizo.Chip chip_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Chip Chip {
      get { return chip_; }
      set {
        chip_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AllianceEventMessage);
    }

    /// <summary>
    /// Nested messages go through object.Equals, so two nulls match, null against a present message
    /// does not, and two present messages compare their contents. Strings compare by value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AllianceEventMessage other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (AllianceId != other.AllianceId) return false;
      if (Type != other.Type) return false;
      if (MemberName != other.MemberName) return false;
      if (Date != other.Date) return false;
      if (!object.Equals(Tshirt, other.Tshirt)) return false;
      if (NewRole != other.NewRole) return false;
      if (!object.Equals(BoostersTransfer, other.BoostersTransfer)) return false;
      if (!object.Equals(Chip, other.Chip)) return false;
      return true;
    }

    /// <summary>
    /// Each non-default field XORs its hash into a seed of 1. Fields at their default add nothing,
    /// so two messages that Equals accepts get the same hash.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (AllianceId != 0L) hash ^= AllianceId.GetHashCode();
      if (Type != 0) hash ^= Type.GetHashCode();
      if (MemberName.Length != 0) hash ^= MemberName.GetHashCode();
      if (Date != 0L) hash ^= Date.GetHashCode();
      if (tshirt_ != null) hash ^= Tshirt.GetHashCode();
      if (NewRole != 0) hash ^= NewRole.GetHashCode();
      if (boostersTransfer_ != null) hash ^= BoostersTransfer.GetHashCode();
      if (chip_ != null) hash ^= Chip.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in ascending field-number order. Tags are (field &lt;&lt; 3) | wire type. For
    /// example, Date is field 5 as a varint: 5 &lt;&lt; 3 | 0 = 40. Tshirt is field 6 and
    /// length-delimited: 6 &lt;&lt; 3 | 2 = 50. Enums are written as their int value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (AllianceId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(AllianceId);
      }
      if (Type != 0) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Type);
      }
      if (MemberName.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(MemberName);
      }
      if (Date != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(Date);
      }
      if (tshirt_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(Tshirt);
      }
      if (NewRole != 0) {
        output.WriteRawTag(56);
        output.WriteEnum((int) NewRole);
      }
      if (boostersTransfer_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(BoostersTransfer);
      }
      if (chip_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(Chip);
      }
    }

    /// <summary>
    /// Must count exactly what WriteTo emits. Every tag fits in one byte, since all field numbers
    /// are below 16. An enum is sized like an int32, so a negative enum value costs ten bytes plus
    /// the tag. ComputeMessageSize includes the nested message's length prefix.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (AllianceId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AllianceId);
      }
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (MemberName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MemberName);
      }
      if (Date != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Date);
      }
      if (tshirt_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Tshirt);
      }
      if (NewRole != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) NewRole);
      }
      if (boostersTransfer_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BoostersTransfer);
      }
      if (chip_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Chip);
      }
      return size;
    }

    /// <summary>
    /// Type or NewRole at 0, an empty MemberName, or a zero id or date in other leaves this
    /// object's value in place. So a merge can never reset a field to its default. Each present
    /// nested message is merged into this side's instance, which is created empty first if missing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AllianceEventMessage other) {
      if (other == null) {
        return;
      }
      if (other.AllianceId != 0L) {
        AllianceId = other.AllianceId;
      }
      if (other.Type != 0) {
        Type = other.Type;
      }
      if (other.MemberName.Length != 0) {
        MemberName = other.MemberName;
      }
      if (other.Date != 0L) {
        Date = other.Date;
      }
      if (other.tshirt_ != null) {
        if (tshirt_ == null) {
          tshirt_ = new global::selrizo.Tshirt();
        }
        Tshirt.MergeFrom(other.Tshirt);
      }
      if (other.NewRole != 0) {
        NewRole = other.NewRole;
      }
      if (other.boostersTransfer_ != null) {
        if (boostersTransfer_ == null) {
          boostersTransfer_ = new global::selrizo.AllianceBoostersTransfer();
        }
        BoostersTransfer.MergeFrom(other.BoostersTransfer);
      }
      if (other.chip_ != null) {
        if (chip_ == null) {
          chip_ = new global::selrizo.Chip();
        }
        Chip.MergeFrom(other.Chip);
      }
    }

    /// <summary>
    /// Reads tag by tag until ReadTag returns 0. Scalars, strings and enums keep the last value
    /// seen. A repeated nested-message tag merges into the existing instance instead of replacing
    /// it. Unknown tags are skipped and dropped.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            AllianceId = input.ReadInt64();
            break;
          }
          case 16: {
            // The int is cast without a range check, so a number with no named AllianceEventType
            // member is stored as that raw value.
            Type = (global::selrizo.AllianceEventType) input.ReadEnum();
            break;
          }
          case 26: {
            MemberName = input.ReadString();
            break;
          }
          case 40: {
            Date = input.ReadInt64();
            break;
          }
          case 50: {
            if (tshirt_ == null) {
              tshirt_ = new global::selrizo.Tshirt();
            }
            input.ReadMessage(tshirt_);
            break;
          }
          case 56: {
            // Assigns the field directly. That has the same effect as the NewRole setter, which
            // does nothing beyond storing.
            newRole_ = (global::selrizo.AllianceRole) input.ReadEnum();
            break;
          }
          case 66: {
            if (boostersTransfer_ == null) {
              boostersTransfer_ = new global::selrizo.AllianceBoostersTransfer();
            }
            input.ReadMessage(boostersTransfer_);
            break;
          }
          case 74: {
            if (chip_ == null) {
              chip_ = new global::selrizo.Chip();
            }
            input.ReadMessage(chip_);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

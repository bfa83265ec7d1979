/*
 * Holds an alliance level-up record of two numbers, a 64-bit date and a 32-bit new level, and
 * moves it to and from the protobuf binary wire format. WriteTo and CalculateSize leave out zero
 * fields, Equals and GetHashCode compare only the two values, and the MergeFrom overloads overlay
 * non-zero values from another instance or read tags from a stream.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class AllianceLevelUpMessage : pb::IMessage<AllianceLevelUpMessage> {
    private static readonly pb::MessageParser<AllianceLevelUpMessage> _parser = new pb::MessageParser<AllianceLevelUpMessage>(() => new AllianceLevelUpMessage());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AllianceLevelUpMessage> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 picks this type from ChatReflection's descriptor message list and must match that
      // list's order.
      get { return global::selrizo.ChatReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceLevelUpMessage() {
    }

    /// <summary>
    /// Both fields are value types, so a field-by-field copy already makes an independent clone.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceLevelUpMessage(AllianceLevelUpMessage other) : this() {
      date_ = other.date_;
      newLevel_ = other.newLevel_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceLevelUpMessage Clone() {
      return new AllianceLevelUpMessage(this);
    }

    /// <summary>Field number for the "date" field.</summary>
    public const int DateFieldNumber = 1;
    private long date_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Date {
      get { return date_; }
      set {
        date_ = value;
      }
    }

    /// <summary>Field number for the "newLevel" field.</summary>
    public const int NewLevelFieldNumber = 2;
    private int newLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int NewLevel {
      get { return newLevel_; }
      set {
        newLevel_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AllianceLevelUpMessage);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AllianceLevelUpMessage other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Date != other.Date) return false;
      if (NewLevel != other.NewLevel) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Date != 0L) hash ^= Date.GetHashCode();
      if (NewLevel != 0) hash ^= NewLevel.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tag 8 is field 1 as a varint and tag 16 is field 2 as a varint. A zero in either field
    /// writes nothing for it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Date != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(Date);
      }
      if (NewLevel != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(NewLevel);
      }
    }

    /// <summary>
    /// Must count exactly what WriteTo emits. NewLevel = 5 takes 1 tag byte + 1 varint byte = 2.
    /// NewLevel = -1 is sign-extended to ten varint bytes, giving 11.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Date != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Date);
      }
      if (NewLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NewLevel);
      }
      return size;
    }

    /// <summary>
    /// A zero in other is treated as absent, so it cannot overwrite a non-zero value here.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AllianceLevelUpMessage other) {
      if (other == null) {
        return;
      }
      if (other.Date != 0L) {
        Date = other.Date;
      }
      if (other.NewLevel != 0) {
        NewLevel = other.NewLevel;
      }
    }

    /// <summary>
    /// Reads until ReadTag returns 0. A repeated tag keeps its last value, and unknown tags are
    /// skipped and discarded.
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
            Date = input.ReadInt64();
            break;
          }
          case 16: {
            NewLevel = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

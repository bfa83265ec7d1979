/*
 * Holds a protobuf message with an int64 currency amount and a resource type, and converts it to
 * and from the protobuf binary wire format. WriteTo and CalculateSize skip any field at its
 * default (0 or UndefinedResourceType), so the two must keep the same checks to agree on the byte
 * count. MergeFrom(CodedInputStream) reads back what WriteTo writes, and Parser builds each fresh
 * instance through the parameterless constructor. Equals and GetHashCode look at the same two
 * fields, so messages that are equal always hash alike.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class ExchangeBoosters : pb::IMessage<ExchangeBoosters> {
    private static readonly pb::MessageParser<ExchangeBoosters> _parser = new pb::MessageParser<ExchangeBoosters>(() => new ExchangeBoosters());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ExchangeBoosters> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's descriptor by its position in the reflection descriptor's list of
      // message types.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[15]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExchangeBoosters() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExchangeBoosters(ExchangeBoosters other) : this() {
      // Both fields are value types, so plain assignment gives a copy that changes independently
      // of the source.
      currency_ = other.currency_;
      type_ = other.type_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExchangeBoosters Clone() {
      return new ExchangeBoosters(this);
    }

    /// <summary>Field number for the "currency" field.</summary>
    public const int CurrencyFieldNumber = 1;
    private long currency_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Currency {
      get { return currency_; }
      set {
        currency_ = value;
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 3;
    private global::selrizo.ResourceType type_ = global::selrizo.ResourceType.UndefinedResourceType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ResourceType Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ExchangeBoosters);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ExchangeBoosters other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Currency != other.Currency) return false;
      if (Type != other.Type) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Fields at their default are left out of the hash, as they are left out of the wire form;
      // an all-default message hashes to 1.
      if (Currency != 0L) hash ^= Currency.GetHashCode();
      if (Type != global::selrizo.ResourceType.UndefinedResourceType) hash ^= Type.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Currency != 0L) {
        // Tag 8 is field 1 with varint wire type (1 << 3 | 0); int64 is not zigzag encoded, so a
        // negative Currency is written as a 10-byte varint.
        output.WriteRawTag(8);
        output.WriteInt64(Currency);
      }
      if (Type != global::selrizo.ResourceType.UndefinedResourceType) {
        // Tag 24 is field 3 with varint wire type (3 << 3 | 0 = 24).
        output.WriteRawTag(24);
        output.WriteEnum((int) Type);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Currency != 0L) {
        // One byte for the tag plus the varint length: Currency 300 costs 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Currency);
      }
      if (Type != global::selrizo.ResourceType.UndefinedResourceType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ExchangeBoosters other) {
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging can never reset Currency back to 0.
      if (other.Currency != 0L) {
        Currency = other.Currency;
      }
      if (other.Type != global::selrizo.ResourceType.UndefinedResourceType) {
        Type = other.Type;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not stored, so a later WriteTo does not reproduce them.
            input.SkipLastField();
            break;
          case 8: {
            Currency = input.ReadInt64();
            break;
          }
          case 24: {
            // The raw integer is cast without a range check, so numbers with no named ResourceType
            // member are kept as they are.
            Type = (global::selrizo.ResourceType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

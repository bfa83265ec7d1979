/*
 * Holds four 32-bit integer fields and converts them to and from protobuf binary form. Each field
 * counts as absent when 0, so WriteTo, CalculateSize, GetHashCode and MergeFrom(Tshirt) skip zero
 * values, while MergeFrom(CodedInputStream) sets whatever it reads. Fields are written in
 * field-number order with one-byte tags, and reading accepts them in any order.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace selrizo {
  public sealed class Tshirt : pb::IMessage<Tshirt> {
    private static readonly pb::MessageParser<Tshirt> _parser = new pb::MessageParser<Tshirt>(() => new Tshirt());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Tshirt> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 15 must match this message's position among the schema's top-level messages, or
      // Descriptor returns another type's metadata.
      get { return global::selrizo.TeamReflection.Descriptor.MessageTypes[15]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Tshirt() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Tshirt(Tshirt other) : this() {
      // Plain value copies give a full copy, since every field is an int.
      primaryColor_ = other.primaryColor_;
      secondaryColor_ = other.secondaryColor_;
      type_ = other.type_;
      ternaryColor_ = other.ternaryColor_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Tshirt Clone() {
      return new Tshirt(this);
    }

    public const int PrimaryColorFieldNumber = 1;
    private int primaryColor_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PrimaryColor {
      get { return primaryColor_; }
      set {
        primaryColor_ = value;
      }
    }

    public const int SecondaryColorFieldNumber = 2;
    private int secondaryColor_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SecondaryColor {
      get { return secondaryColor_; }
      set {
        secondaryColor_ = value;
      }
    }

    public const int TypeFieldNumber = 3;
    private int type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    public const int TernaryColorFieldNumber = 4;
    private int ternaryColor_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TernaryColor {
      get { return ternaryColor_; }
      set {
        ternaryColor_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Tshirt);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Tshirt other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // All four fields are compared, zeros included, so two default instances are equal.
      if (PrimaryColor != other.PrimaryColor) return false;
      if (SecondaryColor != other.SecondaryColor) return false;
      if (Type != other.Type) return false;
      if (TernaryColor != other.TernaryColor) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Int32.GetHashCode returns the value itself, so PrimaryColor 3 and SecondaryColor 5 give 1
      // ^ 3 ^ 5 = 7; different shirts can collide, and Equals tells them apart.
      if (PrimaryColor != 0) hash ^= PrimaryColor.GetHashCode();
      if (SecondaryColor != 0) hash ^= SecondaryColor.GetHashCode();
      if (Type != 0) hash ^= Type.GetHashCode();
      if (TernaryColor != 0) hash ^= TernaryColor.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PrimaryColor != 0) {
        // Tags are field number × 8 with wire type 0 (varint): 8, 16, 24, 32. PrimaryColor = 300
        // writes 8, then the two varint bytes 172 and 2.
        output.WriteRawTag(8);
        output.WriteInt32(PrimaryColor);
      }
      if (SecondaryColor != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(SecondaryColor);
      }
      if (Type != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Type);
      }
      if (TernaryColor != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(TernaryColor);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each non-zero field costs one tag byte plus its varint length: PrimaryColor = 300 adds 1 +
      // 2 = 3 bytes, and a negative value adds 1 + 10.
      if (PrimaryColor != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PrimaryColor);
      }
      if (SecondaryColor != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SecondaryColor);
      }
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (TernaryColor != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TernaryColor);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Tshirt other) {
      if (other == null) {
        return;
      }
      // Zero in the source is read as unset, so merging can't clear a field back to 0; non-zero
      // values overwrite.
      if (other.PrimaryColor != 0) {
        PrimaryColor = other.PrimaryColor;
      }
      if (other.SecondaryColor != 0) {
        SecondaryColor = other.SecondaryColor;
      }
      if (other.Type != 0) {
        Type = other.Type;
      }
      if (other.TernaryColor != 0) {
        TernaryColor = other.TernaryColor;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0 at the end of input; a field seen more than once keeps its
      // last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unrecognized tags, including a known field sent with another wire type, are skipped
          // and dropped.
          default:
            input.SkipLastField();
            break;
          case 8: {
            PrimaryColor = input.ReadInt32();
            break;
          }
          case 16: {
            SecondaryColor = input.ReadInt32();
            break;
          }
          case 24: {
            Type = input.ReadInt32();
            break;
          }
          case 32: {
            TernaryColor = input.ReadInt32();
            break;
          }
        }
      }
    }

  }
}

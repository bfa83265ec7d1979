/*
 * Carries a display name string and an int32 country id as a protobuf message, with binary
 * serialization, parsing, merging, copying and value equality. A field is written only when it
 * differs from its default (empty string or 0), and CalculateSize mirrors each of those checks so
 * the size it reports matches what WriteTo emits. The string property never holds null, which lets
 * Equals, GetHashCode and the writers read Length without null checks.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class GenerateTeamRequest : pb::IMessage<GenerateTeamRequest> {
    private static readonly pb::MessageParser<GenerateTeamRequest> _parser = new pb::MessageParser<GenerateTeamRequest>(() => new GenerateTeamRequest());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GenerateTeamRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[57]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GenerateTeamRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GenerateTeamRequest(GenerateTeamRequest other) : this() {
      // Strings are immutable, so copying the reference is enough for a clone whose fields change
      // independently.
      displayName_ = other.displayName_;
      countryId_ = other.countryId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GenerateTeamRequest Clone() {
      return new GenerateTeamRequest(this);
    }

    /// <summary>Field number for the "display_name" field.</summary>
    public const int DisplayNameFieldNumber = 1;
    private string displayName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DisplayName {
      get { return displayName_; }
      set {
        // Assigning null throws ArgumentNullException; the empty string, not null, is the unset
        // value.
        displayName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "country_id" field.</summary>
    public const int CountryIdFieldNumber = 2;
    private int countryId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CountryId {
      get { return countryId_; }
      set {
        countryId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GenerateTeamRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GenerateTeamRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String inequality here is ordinal by value, so names differing only in letter case are
      // unequal.
      if (DisplayName != other.DisplayName) return false;
      if (CountryId != other.CountryId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (DisplayName.Length != 0) hash ^= DisplayName.GetHashCode();
      if (CountryId != 0) hash ^= CountryId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (DisplayName.Length != 0) {
        // Tag 10 is field 1 with length-delimited wire type (1 << 3 | 2).
        output.WriteRawTag(10);
        output.WriteString(DisplayName);
      }
      if (CountryId != 0) {
        // Tag 16 is field 2 as a varint (2 << 3 | 0).
        output.WriteRawTag(16);
        output.WriteInt32(CountryId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (DisplayName.Length != 0) {
        // ComputeStringSize covers the length prefix and the UTF-8 bytes: "abc" gives 1 + (1 + 3)
        // = 5 bytes including the tag.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DisplayName);
      }
      if (CountryId != 0) {
        // A negative CountryId is sign-extended to a 10-byte varint, so -1 costs 1 + 10 = 11 bytes
        // here.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CountryId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GenerateTeamRequest other) {
      if (other == null) {
        return;
      }
      // An empty name in other leaves this name unchanged; merging only copies set values.
      if (other.DisplayName.Length != 0) {
        DisplayName = other.DisplayName;
      }
      if (other.CountryId != 0) {
        CountryId = other.CountryId;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // A later occurrence of the same tag overwrites the earlier value, as proto3 requires for
      // singular scalar fields.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any field number other than 1 or 2, or either one with an unexpected wire type, is
            // discarded here.
            input.SkipLastField();
            break;
          case 10: {
            DisplayName = input.ReadString();
            break;
          }
          case 16: {
            CountryId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

/*
 * Carries a display name, a nested Tshirt message, a nullable country id and a Language value as a
 * protobuf message. The name and the country id use protobuf wrapper encoding, so null means not
 * sent and is kept apart from an empty string or a zero. The Tshirt is a nested message, and null
 * there also means absent. Both MergeFrom overloads apply the same rule to the wrapped fields: an
 * empty or zero value fills a missing field but does not overwrite one already set. WriteTo and
 * CalculateSize go through the fields in the same order and under the same conditions.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using System;

namespace selrizo {

  public sealed class UpdateCommonInfo : pb::IMessage<UpdateCommonInfo> {
    private static readonly pb::MessageParser<UpdateCommonInfo> _parser = new pb::MessageParser<UpdateCommonInfo>(() => new UpdateCommonInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UpdateCommonInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[56]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdateCommonInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdateCommonInfo(UpdateCommonInfo other) : this() {
      DisplayName = other.DisplayName;
      // The Tshirt is cloned rather than shared, so editing the copy's TShirt leaves the source
      // untouched; a null stays null.
      TShirt = other.tShirt_ != null ? other.TShirt.Clone() : null;
      CountryId = other.CountryId;
      language_ = other.language_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdateCommonInfo Clone() {
      return new UpdateCommonInfo(this);
    }

    /// <summary>Field number for the "display_name" field.</summary>
    public const int DisplayNameFieldNumber = 1;
    /// <summary>
    /// Encodes the name as a nested wrapper message under tag 10 (field 1, length-delimited). Only
    /// a null name is left out.
    /// </summary>
    private static readonly pb::FieldCodec<string> _single_displayName_codec = pb::FieldCodec.ForClassWrapper<string>(10);
    private string displayName_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DisplayName {
      get { return displayName_; }
      set {
        displayName_ = value;
      }
    }

    /// <summary>Field number for the "t_shirt" field.</summary>
    public const int TShirtFieldNumber = 2;
    private global::selrizo.Tshirt tShirt_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Tshirt TShirt {
      get { return tShirt_; }
      set {
        tShirt_ = value;
      }
    }

    /// <summary>Field number for the "country_id" field.</summary>
    public const int CountryIdFieldNumber = 3;
    /// <summary>
    /// A wrapper codec under tag 26 (field 3, length-delimited). CountryId 0 is still written when
    /// it is not null, unlike a plain int field.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_countryId_codec = pb::FieldCodec.ForStructWrapper<int>(26);
    private int? countryId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int? CountryId {
      get { return countryId_; }
      set {
        countryId_ = value;
      }
    }

    /// <summary>Field number for the "language" field.</summary>
    public const int LanguageFieldNumber = 4;
    /// <summary>
    /// Defaults to the enum's zero value, which is never serialized.
    /// </summary>
    private global::selrizo.Language language_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Language Language {
      get { return language_; }
      set {
        language_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as UpdateCommonInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(UpdateCommonInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (DisplayName != other.DisplayName) return false;
      // object.Equals treats two nulls as equal and a null against a set Tshirt as different;
      // otherwise it defers to Tshirt.Equals.
      if (!object.Equals(TShirt, other.TShirt)) return false;
      // This is a nullable comparison, so null and 0 differ and an unsent country id never equals
      // a sent zero.
      if (CountryId != other.CountryId) return false;
      if (Language != other.Language) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (displayName_ != null) hash ^= DisplayName.GetHashCode();
      if (tShirt_ != null) hash ^= TShirt.GetHashCode();
      if (countryId_ != null) hash ^= CountryId.GetHashCode();
      if (Language != 0) hash ^= Language.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (displayName_ != null) {
        // Writes tag 10, then the wrapper's length, then the inner string. This must mirror the
        // size logic in CalculateSize.
        _single_displayName_codec.WriteTagAndValue(output, DisplayName);
      }
      if (tShirt_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(TShirt);
      }
      if (countryId_ != null) {
        _single_countryId_codec.WriteTagAndValue(output, CountryId);
      }
      if (Language != 0) {
        output.WriteRawTag(32);
        output.WriteEnum((int) Language);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (displayName_ != null) {
        // For "Ann", the inner wrapper is 1 tag + 1 length + 3 bytes = 5, so the field costs 1 + 1
        // + 5 = 7 bytes.
        size += _single_displayName_codec.CalculateSizeWithTag(DisplayName);
      }
      if (tShirt_ != null) {
        // One byte for tag 18, then ComputeMessageSize adds the Tshirt's length prefix and its own
        // encoded size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TShirt);
      }
      if (countryId_ != null) {
        // CountryId 5 gives an inner wrapper of 1 + 1 = 2 bytes and a field of 1 + 1 + 2 = 4.
        size += _single_countryId_codec.CalculateSizeWithTag(CountryId);
      }
      if (Language != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Language);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(UpdateCommonInfo other) {
      if (other == null) {
        return;
      }
      if (other.displayName_ != null) {
        // A non-null name from other replaces this one unless it is empty and this name is already
        // set. An empty name only fills a missing one.
        if (displayName_ == null || other.DisplayName != "") {
          DisplayName = other.DisplayName;
        }
      }
      if (other.tShirt_ != null) {
        // A missing Tshirt is created first, so other's fields are merged into it instead of being
        // shared by reference.
        if (tShirt_ == null) {
          TShirt = new global::selrizo.Tshirt();
        }
        TShirt.MergeFrom(other.TShirt);
      }
      if (other.countryId_ != null) {
        // The same rule as the name applies, with 0 in place of the empty string. This 5 merged
        // with other's 0 stays 5, and this null merged with other's 0 becomes 0.
        if (countryId_ == null || other.CountryId != 0) {
          CountryId = other.CountryId;
        }
      }
      if (other.Language != 0) {
        Language = other.Language;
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
            string value = _single_displayName_codec.Read(input);
            if (displayName_ == null || value != "") {
              DisplayName = value;
            }
            break;
          }
          case 18: {
            // Repeated tag-18 records merge into one Tshirt rather than replacing it.
            if (tShirt_ == null) {
              TShirt = new global::selrizo.Tshirt();
            }
            input.ReadMessage(TShirt);
            break;
          }
          case 26: {
            int? value = _single_countryId_codec.Read(input);
            // Decoded wrapper values follow the same fill-but-never-clear rule as
            // MergeFrom(UpdateCommonInfo).
            if (countryId_ == null || value != 0) {
              CountryId = value;
            }
            break;
          }
          case 32: {
            // Any number read is cast to Language and kept, even if it names no member.
            language_ = (global::selrizo.Language) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

/*
 * Describes an alliance by id, title and an optional nested AllianceEmblem message, with protobuf
 * binary encoding, merging, cloning, equality and JSON diagnostic text. The emblem is the only
 * field that holds another message. A null emblem means absent and is skipped by hashing, sizing
 * and writing, while both merge paths create an emblem on demand and then merge into it rather
 * than replacing it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class AllianceInfo : pb::IMessage<AllianceInfo> {
    private static readonly pb::MessageParser<AllianceInfo> _parser = new pb::MessageParser<AllianceInfo>(() => new AllianceInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AllianceInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 10 selects this type in AllianceReflection's message types.
      get { return global::selrizo.AllianceReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceInfo(AllianceInfo other) : this() {
      allianceId_ = other.allianceId_;
      title_ = other.title_;
      // The emblem is cloned rather than shared, so changing the copy's emblem leaves the original
      // untouched; a null emblem stays null.
      emblem_ = other.emblem_ != null ? other.emblem_.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceInfo Clone() {
      return new AllianceInfo(this);
    }

    /// <summary>Field number for the "alliance_id" field.</summary>
    public const int AllianceIdFieldNumber = 1;
    private long allianceId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long AllianceId {
      get { return allianceId_; }
      set {
        allianceId_ = value;
      }
    }

    /// <summary>Field number for the "title" field.</summary>
    public const int TitleFieldNumber = 2;
    private string title_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Title {
      get { return title_; }
      set {
        title_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "emblem" field.</summary>
    public const int EmblemFieldNumber = 3;
    private global::selrizo.AllianceEmblem emblem_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.AllianceEmblem Emblem {
      get { return emblem_; }
      set {
        // Assigning null is accepted and clears the emblem, which then counts as absent
        // everywhere.
        emblem_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AllianceInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AllianceInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (AllianceId != other.AllianceId) return false;
      if (Title != other.Title) return false;
      // object.Equals treats two null emblems as equal and otherwise defers to AllianceEmblem's
      // own Equals.
      if (!object.Equals(Emblem, other.Emblem)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (AllianceId != 0L) hash ^= AllianceId.GetHashCode();
      if (Title.Length != 0) hash ^= Title.GetHashCode();
      if (emblem_ != null) hash ^= Emblem.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (AllianceId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(AllianceId);
      }
      if (Title.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Title);
      }
      if (emblem_ != null) {
        // Tag 26 is field 3 with wire type 2: (3 << 3) | 2, so the emblem is written with a length
        // prefix.
        output.WriteRawTag(26);
        output.WriteMessage(Emblem);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (AllianceId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AllianceId);
      }
      if (Title.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Title);
      }
      if (emblem_ != null) {
        // ComputeMessageSize adds the emblem's own encoded size plus the varint length prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Emblem);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AllianceInfo other) {
      if (other == null) {
        return;
      }
      if (other.AllianceId != 0L) {
        AllianceId = other.AllianceId;
      }
      if (other.Title.Length != 0) {
        Title = other.Title;
      }
      if (other.emblem_ != null) {
        // A new emblem is created only when this instance has none; otherwise other's emblem is
        // merged field by field into the existing one, keeping its current non-default fields.
        if (emblem_ == null) {
          Emblem = new global::selrizo.AllianceEmblem();
        }
        Emblem.MergeFrom(other.Emblem);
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
            AllianceId = input.ReadInt64();
            break;
          }
          case 18: {
            Title = input.ReadString();
            break;
          }
          case 26: {
            // Parsing uses the same on-demand creation, so if tag 26 appears twice the second
            // emblem is merged into the first instead of replacing it.
            if (emblem_ == null) {
              Emblem = new global::selrizo.AllianceEmblem();
            }
            input.ReadMessage(Emblem);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

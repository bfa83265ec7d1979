/*
 * Carries two nested messages, a ChampionshipDivision and a ResourceUpdateList, as a proto3
 * message and converts them to and from the protobuf binary format. A null field means absent:
 * WriteTo, CalculateSize and GetHashCode all skip it, and the copy constructor deep-clones
 * whichever field is set. Both MergeFrom overloads merge into an existing nested instance instead
 * of replacing it, creating one first when the field is null, so data from several inputs combines
 * field by field. Its descriptor is entry 1 of ChampReflection's descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class CompleteChampionshipTourResponse : pb::IMessage<CompleteChampionshipTourResponse> {
    private static readonly pb::MessageParser<CompleteChampionshipTourResponse> _parser = new pb::MessageParser<CompleteChampionshipTourResponse>(() => new CompleteChampionshipTourResponse());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CompleteChampionshipTourResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 in ChampReflection's message list identifies this type and must track that list's
      // order.
      get { return global::selrizo.ChampReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CompleteChampionshipTourResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CompleteChampionshipTourResponse(CompleteChampionshipTourResponse other) : this() {
      // Nested messages are cloned rather than shared, so changes to the copy never reach the
      // source; a null field stays null.
      championship_ = other.championship_ != null ? other.championship_.Clone() : null;
      reward_ = other.reward_ != null ? other.reward_.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CompleteChampionshipTourResponse Clone() {
      return new CompleteChampionshipTourResponse(this);
    }

    /// <summary>Field number for the "championship" field.</summary>
    public const int ChampionshipFieldNumber = 1;
    private global::selrizo.ChampionshipDivision championship_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ChampionshipDivision Championship {
      get { return championship_; }
      set {
        // There is no null check here. Assigning null clears the field, and WriteTo and
        // CalculateSize then omit it.
        championship_ = value;
      }
    }

    /// <summary>Field number for the "reward" field.</summary>
    public const int RewardFieldNumber = 2;
    private global::selrizo.ResourceUpdateList reward_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ResourceUpdateList Reward {
      get { return reward_; }
      set {
        reward_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CompleteChampionshipTourResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CompleteChampionshipTourResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and a null against a set field as unequal;
      // otherwise it defers to the nested message's Equals.
      if (!object.Equals(Championship, other.Championship)) return false;
      if (!object.Equals(Reward, other.Reward)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (championship_ != null) hash ^= Championship.GetHashCode();
      if (reward_ != null) hash ^= Reward.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (championship_ != null) {
        // Tags 10 and 18 are fields 1 and 2 with wire type 2 (length-delimited). WriteMessage
        // writes the nested size before the nested bytes.
        output.WriteRawTag(10);
        output.WriteMessage(Championship);
      }
      if (reward_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Reward);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (championship_ != null) {
        // ComputeMessageSize includes the varint length prefix, so a 5-byte nested message costs 1
        // tag + 1 length + 5 = 7 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Championship);
      }
      if (reward_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Reward);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CompleteChampionshipTourResponse other) {
      if (other == null) {
        return;
      }
      if (other.championship_ != null) {
        // Creates the nested message lazily so the merge below has a target; when this side
        // already has one, its fields are kept unless other sets them.
        if (championship_ == null) {
          Championship = new global::selrizo.ChampionshipDivision();
        }
        Championship.MergeFrom(other.Championship);
      }
      if (other.reward_ != null) {
        if (reward_ == null) {
          Reward = new global::selrizo.ResourceUpdateList();
        }
        Reward.MergeFrom(other.Reward);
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
            // Repeated occurrences of a message field in the input are merged into the same
            // instance, following protobuf rules, instead of replacing earlier data.
            if (championship_ == null) {
              Championship = new global::selrizo.ChampionshipDivision();
            }
            input.ReadMessage(Championship);
            break;
          }
          case 18: {
            if (reward_ == null) {
              Reward = new global::selrizo.ResourceUpdateList();
            }
            input.ReadMessage(Reward);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

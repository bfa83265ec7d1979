/*
 * Holds a protobuf message with a tournament, a map of int-keyed daily attempt counts, a 64-bit
 * next reset time and a resource update. Bytes come in through MergeFrom(CodedInputStream), which
 * dispatches on wire tags, and go out through WriteTo, whose output CalculateSize must match field
 * for field. Clone and the copy constructor deep-copy both nested messages and the map.
 * MergeFrom(other) lays another instance over this one.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {
  #region Messages
  public sealed class TournamentJoinResponse : pb::IMessage<TournamentJoinResponse> {
    private static readonly pb::MessageParser<TournamentJoinResponse> _parser = new pb::MessageParser<TournamentJoinResponse>(() => new TournamentJoinResponse());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TournamentJoinResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is looked up by position, the sixth message type in TournamentReflection,
      // so reordering messages there changes what this returns.
      get { return global::selrizo.TournamentReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TournamentJoinResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TournamentJoinResponse(TournamentJoinResponse other) : this() {
      // Nested messages are cloned, so the copy and the source never share a mutable Tournament or
      // ResourceUpdate; the long is a value type and is copied directly.
      Tournament = other.tournament_ != null ? other.Tournament.Clone() : null;
      dailyAttempts_ = other.dailyAttempts_.Clone();
      nextResetTime_ = other.nextResetTime_;
      ResourceUpdate = other.resourceUpdate_ != null ? other.ResourceUpdate.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TournamentJoinResponse Clone() {
      return new TournamentJoinResponse(this);
    }

    /// <summary>Field number for the "tournament" field.</summary>
    public const int TournamentFieldNumber = 1;
    private global::selrizo.PvPTournament tournament_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.PvPTournament Tournament {
      get { return tournament_; }
      set {
        tournament_ = value;
      }
    }

    /// <summary>Field number for the "daily_attempts" field.</summary>
    public const int DailyAttemptsFieldNumber = 2;
    /// <summary>
    /// Each map entry is its own record under tag 18, which is field 2 as length-delimited:
    /// (2&lt;&lt;3)|2. Inside it, the key uses tag 8 (field 1, varint) and the value uses tag 16
    /// (field 2, varint).
    /// </summary>
    private static readonly pbc::MapField<int, int>.Codec _map_dailyAttempts_codec
        = new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt32(16), 18);
    /// <summary>
    /// The map is readonly and has no setter, so callers edit it in place. Because it is never
    /// null, Equals, GetHashCode and WriteTo use it without null checks.
    /// </summary>
    private readonly pbc::MapField<int, int> dailyAttempts_ = new pbc::MapField<int, int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, int> DailyAttempts {
      get { return dailyAttempts_; }
    }

    /// <summary>Field number for the "next_reset_time" field.</summary>
    public const int NextResetTimeFieldNumber = 3;
    private long nextResetTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long NextResetTime {
      get { return nextResetTime_; }
      set {
        nextResetTime_ = value;
      }
    }

    /// <summary>Field number for the "resource_update" field.</summary>
    public const int ResourceUpdateFieldNumber = 4;
    private global::selrizo.ResourceUpdate resourceUpdate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ResourceUpdate ResourceUpdate {
      get { return resourceUpdate_; }
      set {
        resourceUpdate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TournamentJoinResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TournamentJoinResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals handles the case where one or both nested messages are null before it calls
      // the message's own Equals.
      if (!object.Equals(Tournament, other.Tournament)) return false;
      // The maps are compared by their entries, not by reference.
      if (!DailyAttempts.Equals(other.DailyAttempts)) return false;
      if (NextResetTime != other.NextResetTime) return false;
      if (!object.Equals(ResourceUpdate, other.ResourceUpdate)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Hashes are combined with XOR. Unset nested messages and a zero reset time add nothing, the
      // same way they add nothing to the wire form.
      if (tournament_ != null) hash ^= Tournament.GetHashCode();
      hash ^= DailyAttempts.GetHashCode();
      if (NextResetTime != 0L) hash ^= NextResetTime.GetHashCode();
      if (resourceUpdate_ != null) hash ^= ResourceUpdate.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (tournament_ != null) {
        // Tag 10 is (1<<3)|2, field 1 as length-delimited.
        output.WriteRawTag(10);
        output.WriteMessage(Tournament);
      }
      // An empty map writes no bytes.
      dailyAttempts_.WriteTo(output, _map_dailyAttempts_codec);
      // A reset time of zero is left out, so on the wire zero cannot be told apart from unset.
      if (NextResetTime != 0L) {
        // Tag 24 is (3<<3)|0, field 3 as a varint.
        output.WriteRawTag(24);
        output.WriteInt64(NextResetTime);
      }
      if (resourceUpdate_ != null) {
        // Tag 34 is (4<<3)|2, field 4 as length-delimited.
        output.WriteRawTag(34);
        output.WriteMessage(ResourceUpdate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (tournament_ != null) {
        // The 1 counts the single-byte tag; ComputeMessageSize already counts the length prefix
        // and the body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Tournament);
      }
      size += dailyAttempts_.CalculateSize(_map_dailyAttempts_codec);
      if (NextResetTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(NextResetTime);
      }
      if (resourceUpdate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResourceUpdate);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TournamentJoinResponse other) {
      if (other == null) {
        return;
      }
      // The nested message is merged into the existing one rather than replaced, so fields left
      // unset in other keep their current values here.
      if (other.tournament_ != null) {
        if (tournament_ == null) {
          Tournament = new global::selrizo.PvPTournament();
        }
        Tournament.MergeFrom(other.Tournament);
      }
      // The entries of other's map are added into this map.
      dailyAttempts_.Add(other.dailyAttempts_);
      // A zero in other leaves the current value in place, so a merge can never clear the reset
      // time.
      if (other.NextResetTime != 0L) {
        NextResetTime = other.NextResetTime;
      }
      if (other.resourceUpdate_ != null) {
        if (resourceUpdate_ == null) {
          ResourceUpdate = new global::selrizo.ResourceUpdate();
        }
        ResourceUpdate.MergeFrom(other.ResourceUpdate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Fields with unknown tags are skipped and not kept, so they are lost on
            // re-serialization.
            input.SkipLastField();
            break;
          case 10: {
            // The read goes into any existing instance, so repeated occurrences of field 1 are
            // combined rather than overwritten.
            if (tournament_ == null) {
              Tournament = new global::selrizo.PvPTournament();
            }
            input.ReadMessage(Tournament);
            break;
          }
          case 18: {
            // Each tag 18 record holds one key/value entry.
            dailyAttempts_.AddEntriesFrom(input, _map_dailyAttempts_codec);
            break;
          }
          case 24: {
            // If field 3 appears more than once, the last value read wins.
            NextResetTime = input.ReadInt64();
            break;
          }
          case 34: {
            if (resourceUpdate_ == null) {
              ResourceUpdate = new global::selrizo.ResourceUpdate();
            }
            input.ReadMessage(ResourceUpdate);
            break;
          }
        }
      }
    }
  }

  #endregion
}

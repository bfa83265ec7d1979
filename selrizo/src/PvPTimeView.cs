/*
 * Holds one PvP match time view as a protobuf message with six fields: match id, state, time
 * length in seconds, a final-time flag, an optional nested PvPTimeResult and a repeated list of
 * UpdatedKicker entries. CalculateSize and WriteTo encode only fields that differ from their
 * defaults (0, LineUp, false, null, empty), and MergeFrom(CodedInputStream) decodes the same tags
 * back into an instance. MergeFrom(PvPTimeView) folds another instance in using the same
 * default-skipping rule. Equals and GetHashCode compare field by field, and Clone goes through the
 * copy constructor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class PvPTimeView : pb::IMessage<PvPTimeView> {
    /// <summary>
    /// Shared parser whose factory makes an empty PvPTimeView that parsing then fills through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<PvPTimeView> _parser = new pb::MessageParser<PvPTimeView>(() => new PvPTimeView());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PvPTimeView> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 6 picks the seventh message of pvp.proto, and the seventh GeneratedClrTypeInfo entry
      // in PvpReflection is PvPTimeView, so the two orders must stay in step.
      get { return global::selrizo.PvpReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PvPTimeView() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PvPTimeView(PvPTimeView other) : this() {
      matchId_ = other.matchId_;
      state_ = other.state_;
      timeLengthSec_ = other.timeLengthSec_;
      finalTime_ = other.finalTime_;
      // The nested result is cloned rather than shared, so changing it on the copy leaves the
      // source alone; a null result stays null.
      lastTimeResult_ = other.lastTimeResult_ != null ? other.lastTimeResult_.Clone() : null;
      // Gives the copy its own list instance, so adding or removing kickers on one message does
      // not change the other.
      kickers_ = other.kickers_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PvPTimeView Clone() {
      return new PvPTimeView(this);
    }

    /// <summary>Field number for the "match_id" field.</summary>
    public const int MatchIdFieldNumber = 1;
    private long matchId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long MatchId {
      get { return matchId_; }
      set {
        matchId_ = value;
      }
    }

    /// <summary>Field number for the "state" field.</summary>
    public const int StateFieldNumber = 2;
    /// <summary>
    /// The code treats LineUp as the default state: WriteTo and CalculateSize omit it, and
    /// MergeFrom never copies it over another value.
    /// </summary>
    private global::selrizo.PvPState state_ = global::selrizo.PvPState.LineUp;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.PvPState State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    /// <summary>Field number for the "time_length_sec" field.</summary>
    public const int TimeLengthSecFieldNumber = 3;
    private int timeLengthSec_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TimeLengthSec {
      get { return timeLengthSec_; }
      set {
        timeLengthSec_ = value;
      }
    }

    /// <summary>Field number for the "final_time" field.</summary>
    public const int FinalTimeFieldNumber = 4;
    private bool finalTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool FinalTime {
      get { return finalTime_; }
      set {
        finalTime_ = value;
      }
    }

    /// <summary>Field number for the "last_time_result" field.</summary>
    public const int LastTimeResultFieldNumber = 5;
    private global::selrizo.PvPTimeResult lastTimeResult_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.PvPTimeResult LastTimeResult {
      get { return lastTimeResult_; }
      set {
        lastTimeResult_ = value;
      }
    }

    /// <summary>Field number for the "kickers" field.</summary>
    public const int KickersFieldNumber = 6;
    /// <summary>
    /// Tag 50 is field 6 with wire type 2 (6 &lt;&lt; 3 | 2 = 50), so each kicker is written as its
    /// own length-prefixed UpdatedKicker message.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.UpdatedKicker> _repeated_kickers_codec
        = pb::FieldCodec.ForMessage(50, global::selrizo.UpdatedKicker.Parser);
    /// <summary>
    /// Readonly and exposed only through a getter, so callers edit this list in place instead of
    /// replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::selrizo.UpdatedKicker> kickers_ = new pbc::RepeatedField<global::selrizo.UpdatedKicker>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.UpdatedKicker> Kickers {
      get { return kickers_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PvPTimeView);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PvPTimeView other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (MatchId != other.MatchId) return false;
      if (State != other.State) return false;
      if (TimeLengthSec != other.TimeLengthSec) return false;
      if (FinalTime != other.FinalTime) return false;
      // object.Equals treats two null results as equal and exactly one null as unequal before it
      // reaches PvPTimeResult.Equals.
      if (!object.Equals(LastTimeResult, other.LastTimeResult)) return false;
      if(!kickers_.Equals(other.kickers_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A field at its default value is left out of the hash, just as it is left out of the wire
      // form; because both sides skip the same defaults, equal messages still get equal hashes.
      if (MatchId != 0L) hash ^= MatchId.GetHashCode();
      if (State != global::selrizo.PvPState.LineUp) hash ^= State.GetHashCode();
      if (TimeLengthSec != 0) hash ^= TimeLengthSec.GetHashCode();
      if (FinalTime != false) hash ^= FinalTime.GetHashCode();
      if (lastTimeResult_ != null) hash ^= LastTimeResult.GetHashCode();
      hash ^= kickers_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (MatchId != 0L) {
        // Tag 8 is field 1 with varint wire type (1 << 3 | 0); tags 16, 24 and 32 below follow the
        // same rule for fields 2, 3 and 4.
        output.WriteRawTag(8);
        output.WriteInt64(MatchId);
      }
      if (State != global::selrizo.PvPState.LineUp) {
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (TimeLengthSec != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(TimeLengthSec);
      }
      if (FinalTime != false) {
        output.WriteRawTag(32);
        output.WriteBool(FinalTime);
      }
      if (lastTimeResult_ != null) {
        // Tag 42 is field 5 with wire type 2; WriteMessage puts the nested result's length in
        // front of its bytes.
        output.WriteRawTag(42);
        output.WriteMessage(LastTimeResult);
      }
      // An empty list writes nothing.
      kickers_.WriteTo(output, _repeated_kickers_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (MatchId != 0L) {
        // The leading 1 is the tag byte: every field number here is below 16, so each tag fits in
        // a single byte.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MatchId);
      }
      if (State != global::selrizo.PvPState.LineUp) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      }
      if (TimeLengthSec != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TimeLengthSec);
      }
      if (FinalTime != false) {
        // One tag byte plus one byte for the value; only true reaches this branch.
        size += 1 + 1;
      }
      if (lastTimeResult_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LastTimeResult);
      }
      size += kickers_.CalculateSize(_repeated_kickers_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PvPTimeView other) {
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge can never reset a field back to 0, LineUp or
      // false.
      if (other.MatchId != 0L) {
        MatchId = other.MatchId;
      }
      if (other.State != global::selrizo.PvPState.LineUp) {
        State = other.State;
      }
      if (other.TimeLengthSec != 0) {
        TimeLengthSec = other.TimeLengthSec;
      }
      if (other.FinalTime != false) {
        FinalTime = other.FinalTime;
      }
      if (other.lastTimeResult_ != null) {
        // An existing nested result is merged into field by field rather than replaced.
        if (lastTimeResult_ == null) {
          LastTimeResult = new global::selrizo.PvPTimeResult();
        }
        LastTimeResult.MergeFrom(other.LastTimeResult);
      }
      // Kickers are appended, not replaced, so merging the same source twice duplicates its
      // entries.
      kickers_.Add(other.kickers_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not listed below are skipped and dropped, so they are not written out again by
            // WriteTo.
            input.SkipLastField();
            break;
          case 8: {
            MatchId = input.ReadInt64();
            break;
          }
          case 16: {
            // The number is cast without a range check, so a value outside PvPState is stored as a
            // plain number.
            State = (global::selrizo.PvPState) input.ReadEnum();
            break;
          }
          case 24: {
            TimeLengthSec = input.ReadInt32();
            break;
          }
          case 32: {
            FinalTime = input.ReadBool();
            break;
          }
          case 42: {
            // A second field-5 record in the input merges into the same result object instead of
            // replacing it.
            if (lastTimeResult_ == null) {
              LastTimeResult = new global::selrizo.PvPTimeResult();
            }
            input.ReadMessage(LastTimeResult);
            break;
          }
          case 50: {
            // Appends to any kickers already present, so parsing into a filled message adds to its
            // list.
            kickers_.AddEntriesFrom(input, _repeated_kickers_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

/*
 * PvPTimeInfo is a protocol buffer message that holds data for a match: a 64-bit match id, a
 * PvPState, two Formation messages, an opponent Team and a 64-bit time seed. The scalars and the
 * state are omitted at their defaults, 0 and LineUp, while the three nested messages are null when
 * absent. Equals, GetHashCode, WriteTo, CalculateSize and both MergeFrom overloads walk the six
 * fields in the same field-number order. WriteTo and CalculateSize must agree on every byte.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class PvPTimeInfo : pb::IMessage<PvPTimeInfo> {
    private static readonly pb::MessageParser<PvPTimeInfo> _parser = new pb::MessageParser<PvPTimeInfo>(() => new PvPTimeInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PvPTimeInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor sits at a fixed position in PvpReflection's message list, so the index must
      // follow that list's order.
      get { return global::selrizo.PvpReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PvPTimeInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PvPTimeInfo(PvPTimeInfo other) : this() {
      // Value fields are copied directly, while Formation, BotFormation and OppTeamSync are
      // cloned, so the copy owns separate nested messages.
      matchId_ = other.matchId_;
      state_ = other.state_;
      formation_ = other.formation_ != null ? other.formation_.Clone() : null;
      botFormation_ = other.botFormation_ != null ? other.botFormation_.Clone() : null;
      oppTeamSync_ = other.oppTeamSync_ != null ? other.oppTeamSync_.Clone() : null;
      timeSeed_ = other.timeSeed_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PvPTimeInfo Clone() {
      return new PvPTimeInfo(this);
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
    /// LineUp is the default state; it is not written, hashed or merged, so a message in LineUp
    /// reads back identical to one with no state set.
    /// </summary>
    private global::selrizo.PvPState state_ = global::selrizo.PvPState.LineUp;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.PvPState State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    /// <summary>Field number for the "formation" field.</summary>
    public const int FormationFieldNumber = 3;
    /// <summary>
    /// Formation and BotFormation share the Formation type but are separate fields with their own
    /// tags, 26 and 34.
    /// </summary>
    private global::selrizo.Formation formation_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Formation Formation {
      get { return formation_; }
      set {
        formation_ = value;
      }
    }

    /// <summary>Field number for the "bot_formation" field.</summary>
    public const int BotFormationFieldNumber = 4;
    private global::selrizo.Formation botFormation_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Formation BotFormation {
      get { return botFormation_; }
      set {
        botFormation_ = value;
      }
    }

    /// <summary>Field number for the "opp_team_sync" field.</summary>
    public const int OppTeamSyncFieldNumber = 5;
    /// <summary>
    /// Null means no opponent team; the setter stores the caller's reference as is.
    /// </summary>
    private global::selrizo.Team oppTeamSync_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Team OppTeamSync {
      get { return oppTeamSync_; }
      set {
        oppTeamSync_ = value;
      }
    }

    /// <summary>Field number for the "time_seed" field.</summary>
    public const int TimeSeedFieldNumber = 6;
    /// <summary>
    /// Zero is the default and is not written, so after serialization a seed of 0 is
    /// indistinguishable from a missing seed.
    /// </summary>
    private long timeSeed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TimeSeed {
      get { return timeSeed_; }
      set {
        timeSeed_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PvPTimeInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PvPTimeInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (MatchId != other.MatchId) return false;
      if (State != other.State) return false;
      // object.Equals counts two nulls as equal and otherwise defers to Formation's value
      // equality.
      if (!object.Equals(Formation, other.Formation)) return false;
      if (!object.Equals(BotFormation, other.BotFormation)) return false;
      if (!object.Equals(OppTeamSync, other.OppTeamSync)) return false;
      if (TimeSeed != other.TimeSeed) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (MatchId != 0L) hash ^= MatchId.GetHashCode();
      // Only non-default fields contribute, matching the fields Equals compares.
      if (State != global::selrizo.PvPState.LineUp) hash ^= State.GetHashCode();
      if (formation_ != null) hash ^= Formation.GetHashCode();
      if (botFormation_ != null) hash ^= BotFormation.GetHashCode();
      if (oppTeamSync_ != null) hash ^= OppTeamSync.GetHashCode();
      if (TimeSeed != 0L) hash ^= TimeSeed.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag is (field << 3) | wire type: 8 and 16 are fields 1 and 2 as varints, 26, 34 and
      // 42 are fields 3 to 5 length-delimited, and 48 is field 6 as a varint.
      if (MatchId != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(MatchId);
      }
      if (State != global::selrizo.PvPState.LineUp) {
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (formation_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Formation);
      }
      if (botFormation_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(BotFormation);
      }
      if (oppTeamSync_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(OppTeamSync);
      }
      if (TimeSeed != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(TimeSeed);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (MatchId != 0L) {
        // A MatchId of 1000 needs a 2-byte varint, so this adds 1 + 2 = 3; negative values take 10
        // bytes and add 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MatchId);
      }
      if (State != global::selrizo.PvPState.LineUp) {
        // An enum's size is the varint size of its int value, so a state numbered between 1 and
        // 127 adds 1 + 1 = 2.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      }
      if (formation_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Formation);
      }
      if (botFormation_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BotFormation);
      }
      if (oppTeamSync_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(OppTeamSync);
      }
      if (TimeSeed != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TimeSeed);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PvPTimeInfo other) {
      if (other == null) {
        return;
      }
      if (other.MatchId != 0L) {
        MatchId = other.MatchId;
      }
      // A source in LineUp cannot move this message back to LineUp; only other states are copied.
      if (other.State != global::selrizo.PvPState.LineUp) {
        State = other.State;
      }
      // Nested fields merge rather than replace: a missing target is created empty, and then the
      // source's set fields are layered onto it.
      if (other.formation_ != null) {
        if (formation_ == null) {
          Formation = new global::selrizo.Formation();
        }
        Formation.MergeFrom(other.Formation);
      }
      if (other.botFormation_ != null) {
        if (botFormation_ == null) {
          BotFormation = new global::selrizo.Formation();
        }
        BotFormation.MergeFrom(other.BotFormation);
      }
      if (other.oppTeamSync_ != null) {
        if (oppTeamSync_ == null) {
          OppTeamSync = new global::selrizo.Team();
        }
        OppTeamSync.MergeFrom(other.OppTeamSync);
      }
      if (other.TimeSeed != 0L) {
        TimeSeed = other.TimeSeed;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input; tags other than the six handled below are skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            MatchId = input.ReadInt64();
            break;
          }
          case 16: {
            // The read number is cast without checking that it names a PvPState member, so unknown
            // states are kept and written back as the same number.
            State = (global::selrizo.PvPState) input.ReadEnum();
            break;
          }
          case 26: {
            // If tag 26 appears more than once, each occurrence merges into the same Formation.
            if (formation_ == null) {
              Formation = new global::selrizo.Formation();
            }
            input.ReadMessage(Formation);
            break;
          }
          case 34: {
            if (botFormation_ == null) {
              BotFormation = new global::selrizo.Formation();
            }
            input.ReadMessage(BotFormation);
            break;
          }
          case 42: {
            if (oppTeamSync_ == null) {
              OppTeamSync = new global::selrizo.Team();
            }
            input.ReadMessage(OppTeamSync);
            break;
          }
          case 48: {
            TimeSeed = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

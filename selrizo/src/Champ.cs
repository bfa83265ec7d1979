/*
 * Declares the protobuf descriptor for championship data, plus the message that records one match:
 * a tour number, two team ids and two scores, all int32. ChampReflection builds the descriptor
 * once in its static constructor and ties each listed type to its parser and property names.
 * ChampionshipMatchResult then finds its own descriptor through it. The message reads by tag,
 * writes its non-zero fields in field order and sizes that same output, treating 0 as unset
 * throughout.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public static class ChampReflection {

    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Decodes the base64 descriptor bytes and resolves them against the SelrizoReflection and
    /// ResourceReflection descriptors. The GeneratedClrTypeInfo array must list message types in
    /// the order the descriptor declares them. Each name array gives the C# properties in
    /// field-number order. Index 0 here is what ChampionshipMatchResult.Descriptor reads.
    /// </summary>
    static ChampReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgtjaGFtcC5wcm90bxIFbGx4bGwaC2xseGxsLnByb3RvGg5yZXNvdXJjZS5w",
            "cm90byKUAQoXQ2hhbXBpb25zaGlwTWF0Y2hSZXN1bHQSEwoLdG91cl9udW1i",
            "ZXIYASABKAUSFAoMc2VsZl90ZWFtX2lkGAIgASgFEhgKEG9wcG9uZW50X3Rl",
            "YW1faWQYAyABKAUSFwoPc2VsZl90ZWFtX3Njb3JlGAQgASgFEhsKE29wcG9u",
            "ZW50X3RlYW1fc2NvcmUYBSABKAUigAEKIENvbXBsZXRlQ2hhbXBpb25zaGlw",
            "VG91clJlc3BvbnNlEjEKDGNoYW1waW9uc2hpcBgBIAEoCzIbLmxseGxsLkNo",
            "YW1waW9uc2hpcERpdmlzaW9uEikKBnJld2FyZBgCIAEoCzIZLmxseGxsLlJl",
            "c291cmNlVXBkYXRlTGlzdEIyCh5ydS5uZWtraS5sbHhsbC5zaGFyZWQucHJv",
            "dG9idWZCCENoYW1wRFRPqgIFbGx4bGxiBnByb3RvMw=="));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::selrizo.SelrizoReflection.Descriptor, global::selrizo.ResourceReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.ChampionshipMatchResult), global::selrizo.ChampionshipMatchResult.Parser, new[]{ "TourNumber", "SelfTeamId", "OpponentTeamId", "SelfTeamScore", "OpponentTeamScore" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.CompleteChampionshipTourResponse), global::selrizo.CompleteChampionshipTourResponse.Parser, new[]{ "Championship", "Reward" }, null, null, null)
          }));
    }
    #endregion

  }

  #region Messages
  /// <summary>
  /// Five int32 fields numbered 1 to 5. A value of 0 cannot be told apart from never set, so a 0-0
  /// score is sent as no score fields at all.
  /// </summary>
  public sealed class ChampionshipMatchResult : pb::IMessage<ChampionshipMatchResult> {
    private static readonly pb::MessageParser<ChampionshipMatchResult> _parser = new pb::MessageParser<ChampionshipMatchResult>(() => new ChampionshipMatchResult());
    public const int TourNumberFieldNumber = 1;
    private int tourNumber_;
    public const int SelfTeamIdFieldNumber = 2;
    private int selfTeamId_;
    public const int OpponentTeamIdFieldNumber = 3;
    private int opponentTeamId_;
    public const int SelfTeamScoreFieldNumber = 4;
    private int selfTeamScore_;
    public const int OpponentTeamScoreFieldNumber = 5;
    private int opponentTeamScore_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ChampionshipMatchResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::selrizo.ChampReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChampionshipMatchResult() {
    }

    /// <summary>
    /// Every field is a value type, so copying each one gives a fully independent instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChampionshipMatchResult(ChampionshipMatchResult other) : this() {
      tourNumber_ = other.tourNumber_;
      selfTeamId_ = other.selfTeamId_;
      opponentTeamId_ = other.opponentTeamId_;
      selfTeamScore_ = other.selfTeamScore_;
      opponentTeamScore_ = other.opponentTeamScore_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChampionshipMatchResult Clone() {
      return new ChampionshipMatchResult(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TourNumber {
      get { return tourNumber_; }
      set {
        tourNumber_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SelfTeamId {
      get { return selfTeamId_; }
      set {
        selfTeamId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int OpponentTeamId {
      get { return opponentTeamId_; }
      set {
        opponentTeamId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SelfTeamScore {
      get { return selfTeamScore_; }
      set {
        selfTeamScore_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int OpponentTeamScore {
      get { return opponentTeamScore_; }
      set {
        opponentTeamScore_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ChampionshipMatchResult);
    }

    /// <summary>
    /// Null returns false and the same reference returns true; otherwise all five fields must
    /// match.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ChampionshipMatchResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (TourNumber != other.TourNumber) return false;
      if (SelfTeamId != other.SelfTeamId) return false;
      if (OpponentTeamId != other.OpponentTeamId) return false;
      if (SelfTeamScore != other.SelfTeamScore) return false;
      if (OpponentTeamScore != other.OpponentTeamScore) return false;
      return true;
    }

    /// <summary>
    /// XORs the non-zero fields into a start value of 1, so equal values can cancel out. For
    /// example, SelfTeamScore 2 and OpponentTeamScore 2 give 1 ^ 2 ^ 2 = 1, the same hash as an
    /// empty message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (TourNumber != 0) hash ^= TourNumber.GetHashCode();
      if (SelfTeamId != 0) hash ^= SelfTeamId.GetHashCode();
      if (OpponentTeamId != 0) hash ^= OpponentTeamId.GetHashCode();
      if (SelfTeamScore != 0) hash ^= SelfTeamScore.GetHashCode();
      if (OpponentTeamScore != 0) hash ^= OpponentTeamScore.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags 8, 16, 24, 32 and 40 are fields 1 to 5 with the varint wire type (field number times
    /// 8), written in ascending order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (TourNumber != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(TourNumber);
      }
      if (SelfTeamId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(SelfTeamId);
      }
      if (OpponentTeamId != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(OpponentTeamId);
      }
      if (SelfTeamScore != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(SelfTeamScore);
      }
      if (OpponentTeamScore != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(OpponentTeamScore);
      }
    }

    /// <summary>
    /// Each present field costs a one-byte tag plus its varint. For example, TourNumber 5 adds 2, a
    /// value of 200 adds 3, and any negative value adds 11.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (TourNumber != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TourNumber);
      }
      if (SelfTeamId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SelfTeamId);
      }
      if (OpponentTeamId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(OpponentTeamId);
      }
      if (SelfTeamScore != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SelfTeamScore);
      }
      if (OpponentTeamScore != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(OpponentTeamScore);
      }
      return size;
    }

    /// <summary>
    /// Copies only non-zero source fields, so merging a result whose score is 0 leaves the existing
    /// score in place.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ChampionshipMatchResult other) {
      if (other == null) {
        return;
      }
      if (other.TourNumber != 0) {
        TourNumber = other.TourNumber;
      }
      if (other.SelfTeamId != 0) {
        SelfTeamId = other.SelfTeamId;
      }
      if (other.OpponentTeamId != 0) {
        OpponentTeamId = other.OpponentTeamId;
      }
      if (other.SelfTeamScore != 0) {
        SelfTeamScore = other.SelfTeamScore;
      }
      if (other.OpponentTeamScore != 0) {
        OpponentTeamScore = other.OpponentTeamScore;
      }
    }

    /// <summary>
    /// Loops until ReadTag yields 0. Unknown tags are skipped, and a field repeated in the input
    /// keeps the last value read.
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
            TourNumber = input.ReadInt32();
            break;
          }
          case 16: {
            SelfTeamId = input.ReadInt32();
            break;
          }
          case 24: {
            OpponentTeamId = input.ReadInt32();
            break;
          }
          case 32: {
            SelfTeamScore = input.ReadInt32();
            break;
          }
          case 40: {
            OpponentTeamScore = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
  #endregion

}

#endregion Designer generated code

/*
 * Holds two optional nested Strategy messages and converts them to and from protobuf binary form.
 * Both fields have the same Strategy type but separate field numbers, 1 and 2, and separate tags,
 * so every method handles them in parallel. A null field is absent and is left out of output,
 * size, hash and merging. Parsing and MergeFrom create a Strategy on demand and merge into it.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace selrizo {
  public sealed class UpdateTacticsRequest : pb::IMessage<UpdateTacticsRequest> {
    private static readonly pb::MessageParser<UpdateTacticsRequest> _parser = new pb::MessageParser<UpdateTacticsRequest>(() => new UpdateTacticsRequest());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UpdateTacticsRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 16 must match this message's place among the schema's top-level messages.
      get { return global::selrizo.TeamReflection.Descriptor.MessageTypes[16]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdateTacticsRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdateTacticsRequest(UpdateTacticsRequest other) : this() {
      // Each Strategy is cloned, so the copy owns its own nested objects; null stays null.
      Strategy = other.strategy_ != null ? other.Strategy.Clone() : null;
      TeamBuilderStrategy = other.teamBuilderStrategy_ != null ? other.TeamBuilderStrategy.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdateTacticsRequest Clone() {
      return new UpdateTacticsRequest(this);
    }

    public const int StrategyFieldNumber = 1;
    private global::selrizo.Strategy strategy_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Strategy Strategy {
      get { return strategy_; }
      set {
        // Assigning null clears the field, and assigning one Strategy to both properties makes
        // them share one object.
        strategy_ = value;
      }
    }

    public const int TeamBuilderStrategyFieldNumber = 2;
    private global::selrizo.Strategy teamBuilderStrategy_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Strategy TeamBuilderStrategy {
      get { return teamBuilderStrategy_; }
      set {
        teamBuilderStrategy_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as UpdateTacticsRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(UpdateTacticsRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals handles nulls: two nulls match, a single null doesn't, and otherwise
      // Strategy's own Equals decides.
      if (!object.Equals(Strategy, other.Strategy)) return false;
      if (!object.Equals(TeamBuilderStrategy, other.TeamBuilderStrategy)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (strategy_ != null) hash ^= Strategy.GetHashCode();
      if (teamBuilderStrategy_ != null) hash ^= TeamBuilderStrategy.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (strategy_ != null) {
        // Tag 10 is field 1 with wire type 2 (length-delimited), and tag 18 is field 2;
        // WriteMessage writes the body's length before the body, which CalculateSize counts
        // through ComputeMessageSize.
        output.WriteRawTag(10);
        output.WriteMessage(Strategy);
      }
      if (teamBuilderStrategy_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(TeamBuilderStrategy);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (strategy_ != null) {
        // If Strategy.CalculateSize returns 3, this adds 1 tag byte + 1 length byte + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Strategy);
      }
      if (teamBuilderStrategy_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TeamBuilderStrategy);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(UpdateTacticsRequest other) {
      if (other == null) {
        return;
      }
      // The source's Strategy is merged into this object's own instance, created if missing,
      // rather than its reference being taken.
      if (other.strategy_ != null) {
        if (strategy_ == null) {
          strategy_ = new global::selrizo.Strategy();
        }
        Strategy.MergeFrom(other.Strategy);
      }
      if (other.teamBuilderStrategy_ != null) {
        if (teamBuilderStrategy_ == null) {
          teamBuilderStrategy_ = new global::selrizo.Strategy();
        }
        TeamBuilderStrategy.MergeFrom(other.TeamBuilderStrategy);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0; tags other than 10 and 18, including field 1 or 2
      // sent with another wire type, go to SkipLastField and are dropped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Creating the Strategy only when it is null lets repeated occurrences of field 1
            // merge into one Strategy, as protobuf requires for message fields.
            if (strategy_ == null) {
              strategy_ = new global::selrizo.Strategy();
            }
            input.ReadMessage(strategy_);
            break;
          }
          case 18: {
            if (teamBuilderStrategy_ == null) {
              teamBuilderStrategy_ = new global::selrizo.Strategy();
            }
            input.ReadMessage(teamBuilderStrategy_);
            break;
          }
        }
      }
    }

  }
}

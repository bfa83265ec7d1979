/*
 * Holds a server reply with one optional sub-message, a common.Timestamp, and converts it to and
 * from the protocol buffers wire format. A null ServerTimestamp means the field is absent: nothing
 * is written, nothing is counted in the size, and equality treats two absent timestamps as equal.
 * The copy constructor clones the timestamp, and MergeFrom combines a received timestamp into any
 * one already present.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public sealed class PingResponse : pb::IMessage<PingResponse> {
    private static readonly pb::MessageParser<PingResponse> _parser = new pb::MessageParser<PingResponse>(() => new PingResponse());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PingResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 in the ResourceReflection descriptor's message list.
      get { return global::selrizo.ResourceReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PingResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PingResponse(PingResponse other) : this() {
      // Cloning the timestamp keeps later edits to the copy away from the original.
      serverTimestamp_ = other.serverTimestamp_ != null ? other.serverTimestamp_.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PingResponse Clone() {
      return new PingResponse(this);
    }

    /// <summary>Field number for the "server_timestamp" field.</summary>
    public const int ServerTimestampFieldNumber = 1;
    private global::common.Timestamp serverTimestamp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::common.Timestamp ServerTimestamp {
      get { return serverTimestamp_; }
      set {
        // Accepts null, which clears the field.
        serverTimestamp_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PingResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PingResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(ServerTimestamp, other.ServerTimestamp)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The hash stays 1 when no timestamp is set.
      if (serverTimestamp_ != null) hash ^= ServerTimestamp.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (serverTimestamp_ != null) {
        // Tag 10 is field 1 with wire type 2; the timestamp is written as a length prefix followed
        // by its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(ServerTimestamp);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (serverTimestamp_ != null) {
        // The size covers the tag, the length prefix and the timestamp's own encoded size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ServerTimestamp);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PingResponse other) {
      if (other == null) {
        return;
      }
      if (other.serverTimestamp_ != null) {
        // A fresh timestamp is made first so the source's timestamp is merged into it and never
        // shared by reference.
        if (serverTimestamp_ == null) {
          ServerTimestamp = new global::common.Timestamp();
        }
        ServerTimestamp.MergeFrom(other.ServerTimestamp);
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
            // If the field shows up more than once, later occurrences merge into the first
            // timestamp instead of replacing it.
            if (serverTimestamp_ == null) {
              ServerTimestamp = new global::common.Timestamp();
            }
            input.ReadMessage(ServerTimestamp);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

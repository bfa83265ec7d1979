/*
 * Builds the protobuf file descriptor for chat.proto once per process from embedded serialized
 * bytes, and links it to its dependency descriptors and to the C# types that carry its messages
 * and enum. The static constructor decodes the base64 text and passes it to FromGeneratedCode
 * along with four dependency descriptors and a type table, then stores the result. ChatRequest
 * reads its own descriptor from it by position in MessageTypes. The runtime runs a static
 * constructor before the first member access, so Descriptor is already set whenever a caller reads
 * it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  /// <summary>Holder for reflection information generated from chat.proto</summary>
  public static class ChatReflection {

    #region Descriptor
    /// <summary>File descriptor for chat.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set only by the static constructor and never reassigned afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs the first time any member of this class is touched, which includes every
    /// ChatRequest.Descriptor lookup. A failure here, such as malformed data or a broken
    /// dependency, surfaces as a TypeInitializationException on that access.
    /// </summary>
    static ChatReflection() {
      // The serialized descriptor is stored as base64 text split over several literals. Concat
      // joins them before decoding, so the pieces must stay in order and unchanged.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgpjaGF0LnByb3RvEgVsbHhsbBoKZW51bS5wcm90bxoMY29tbW9uLnByb3Rv",
            "Ggp0ZWFtLnByb3RvGg5hbGxpYW5jZS5wcm90byJECgtDaGF0UmVxdWVzdBIP",
            "CgdtZXNzYWdlGAEgASgJEiQKBHR5cGUYAiABKA4yFi5sbHhsbC5DaGF0TWVz",
            "c2FnZVR5cGUiLwoJS2lja0V2ZW50EiIKBnJlYXNvbhgBIAEoDjISLmNvbW1v",
            "bi5LaWNrUmVhc29uIpMCChRBbGxpYW5jZUV2ZW50TWVzc2FnZRITCgthbGxp",
            "YW5jZV9pZBgBIAEoAxImCgR0eXBlGAIgASgOMhgubGx4bGwuQWxsaWFuY2VF",
            "dmVudFR5cGUSEwoLbWVtYmVyX25hbWUYAyABKAkSDAoEZGF0ZRgFIAEoAxId",
            "CgZ0c2hpcnQYBiABKAsyDS5sbHhsbC5Uc2hpcnQSJQoIbmV3X3JvbGUYByAB",
            "KA4yEy5sbHhsbC5BbGxpYW5jZVJvbGUSOgoRYm9vc3RlcnNfdHJhbnNmZXIY",
            "CCABKAsyHy5sbHhsbC5BbGxpYW5jZUJvb3N0ZXJzVHJhbnNmZXISGQoEY2hp",
            "cBgJIAEoCzILLmxseGxsLkNoaXAiOQoWQWxsaWFuY2VMZXZlbFVwTWVzc2Fn",
            "ZRIMCgRkYXRlGAEgASgDEhEKCW5ld19sZXZlbBgCIAEoBSJcChNBbGxpYW5j",
            "ZUNoYXRNZXNzYWdlEhMKC2FsbGlhbmNlX2lkGAEgASgDEjAKDmNvbW1vbl9t",
            "ZXNzYWdlGAIgASgLMhgubGx4bGwuQ29tbW9uQ2hhdE1lc3NhZ2UifgoRQ29t",
            "bW9uQ2hhdE1lc3NhZ2USEQoJc2VuZGVyX2lkGAEgASgDEhsKE3NlbmRlcl9k",
            "aXNwbGF5X25hbWUYAiABKAkSDAoEdGV4dBgDIAEoCRIMCgRkYXRlGAQgASgD",
            "Eh0KBnRzaGlydBgFIAEoCzINLmxseGxsLlRzaGlydCpoCg9DaGF0TWVzc2Fn",
            "ZVR5cGUSCgoGQ09NTU9OEAASDAoIQUxMSUFOQ0UQAhIQCgxBTExJQU5DRV9B",
            "RFMQAxISCg5BTExJQU5DRV9FVkVOVBAEEhUKEUFMTElBTkNFX0xFVkVMX1VQ",
            "EAVCCqoCB3NlbHJpem9iBnByb3RvMw=="));
      // The dependency descriptors are read here, so their static constructors run first.
      // FromGeneratedCode pairs each type entry with the message at the same position in the
      // descriptor, so the six entries and their property-name arrays must keep the descriptor's
      // order; that is what lets ChatRequest use MessageTypes[0].
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::selrizo.EnumReflection.Descriptor, global::common.CommonReflection.Descriptor, global::selrizo.TeamReflection.Descriptor, global::selrizo.AllianceReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::selrizo.ChatMessageType), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.ChatRequest), global::selrizo.ChatRequest.Parser, new[]{ "Message", "Type" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.KickEvent), global::selrizo.KickEvent.Parser, new[]{ "Reason" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.AllianceEventMessage), global::selrizo.AllianceEventMessage.Parser, new[]{ "AllianceId", "Type", "MemberName", "Date", "Tshirt", "NewRole", "BoostersTransfer", "Chip" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.AllianceLevelUpMessage), global::selrizo.AllianceLevelUpMessage.Parser, new[]{ "Date", "NewLevel" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.AllianceChatMessage), global::selrizo.AllianceChatMessage.Parser, new[]{ "AllianceId", "CommonMessage" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.CommonChatMessage), global::selrizo.CommonChatMessage.Parser, new[]{ "SenderId", "SenderDisplayName", "Text", "Date", "Tshirt" }, null, null, null)
          }));
    }
    #endregion

  }

}

#endregion Designer generated code

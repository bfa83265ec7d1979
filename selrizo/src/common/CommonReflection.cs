/*
 * Builds the protobuf file descriptor for the common schema once and exposes it through
 * Descriptor. The static constructor decodes a base64 serialized descriptor and links it with no
 * dependency files. It then binds the descriptor's four enums and its one message, Timestamp, to
 * their C# types, so Timestamp's own Descriptor can look itself up here.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace common {

  /// <summary>Holder for reflection information generated from common.proto</summary>
  public static class CommonReflection {

    #region Descriptor
    /// <summary>File descriptor for common.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static CommonReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cgxjb21tb24ucHJvdG8SBmNvbW1vbiIaCglUaW1lc3RhbXASDQoFdmFsdWUY",
            "ASABKAMqUgoIQXV0aFR5cGUSCAoETk9ORRAAEgoKBkRFVklDRRABEg8KC0dB",
            "TUVfQ0VOVEVSEAISDwoLR09PR0xFX1BMQVkQAxIGCgJWSxAEEgYKAkZCEAUq",
            "HgoJU29ydE9yZGVyEgcKA0FTQxAAEggKBERFU0MQASpfCgpLaWNrUmVhc29u",
            "EhkKFUFOT1RIRVJfU0VTU0lPTl9MT0dJThAAEgcKA0JBThABEhMKD0lOVkFM",
            "SURfVkVSU0lPThACEhgKFExPQ0tfRk9SX01BSU5URU5BTkNFEAMqGgoQUmVx",
            "dWVzdEVycm9yQ29kZRIGCgJPSxAAQgmqAgZjb21tb25iBnByb3RvMw=="));
      // The CLR types are matched to the descriptor's entries by position, so their order must
      // follow the descriptor. "Value" names the property behind Timestamp's only field.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::common.AuthType), typeof(global::common.SortOrder), typeof(global::common.KickReason), typeof(global::common.RequestErrorCode), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::common.Timestamp), global::common.Timestamp.Parser, new[]{ "Value" }, null, null, null)
          }));
    }
    #endregion

  }

}

#endregion Designer generated code

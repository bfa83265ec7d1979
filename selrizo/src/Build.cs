/*
 * Builds and exposes the protobuf file descriptor for a proto file that declares the
 * BuildErrorCode enum and no message types.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  public static class BuildReflection {

    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Decodes the embedded base64 descriptor bytes and links them against the protobuf wrappers
    /// descriptor, which is resolved first as a dependency. The null second argument to
    /// GeneratedClrTypeInfo means only the enum type is registered here, with no message classes.
    /// </summary>
    static BuildReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgtidWlsZC5wcm90bxIFbGx4bGwaHmdvb2dsZS9wcm90b2J1Zi93cmFwcGVy",
            "cy5wcm90byqoAgoOQnVpbGRFcnJvckNvZGUSHAoYVU5ERUZJTkVEX0JVSUxE",
            "SU5HX0VSUk9SEAASFQoQVU5LTk9XTl9CVUlMRElORxD5VRIYChNOT1RfRU5P",
            "VUdIX0JVSUxERVJTEPpVEh0KGEJVSUxESU5HX05PVF9JTl9QUk9HUkVTUxD7",
            "VRIhChxCVUlMRElOR19BTFJFQURZX0lOX1BST0dSRVNTEPxVEhYKEU5PX0JV",
            "TERFUlNfQVRfQUxMEP1VEhkKFFVOS05PV05fUkVRVUVTVF9UWVBFEP5VEhsK",
            "Fk1PUkVfVEhBTl9PTkVfUkVTT1VSQ0UQgVYSHAoXTk9fQ09ORklHVVJFRF9S",
            "RVNPVVJDRVMQglYSFwoSTE9XX0JVSUxESU5HX0xFVkVMEINWQjIKHnJ1Lm5l",
            "a2tpLmxseGxsLnNoYXJlZC5wcm90b2J1ZkIIQnVpbGREVE+qAgVsbHhsbGIG",
            "cHJvdG8z"));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] { typeof(global::selrizo.BuildErrorCode), }, null));
    }
    #endregion

  }

}

#endregion Designer generated code

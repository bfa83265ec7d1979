/*
 * Builds the protobuf file descriptor for six message types about sponsor packs, shop packs and
 * resource updates, and exposes it through Descriptor. The static constructor runs before any
 * member of this class is first used, so Descriptor is always set by the time anyone reads it. The
 * descriptor also lets the message classes named below reach their reflection data.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  /// <summary>Holder for reflection information generated from pack.proto</summary>
  public static class PackReflection {
    #region Descriptor
  
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static PackReflection() {
      // Decodes the serialized descriptor bytes from base64 text split across several literals. If
      // any piece is altered so that it is no longer valid base64 or a valid descriptor, building
      // the type fails, and every later access throws TypeInitializationException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgpwYWNrLnByb3RvEgVsbHhsbBoOcmVzb3VyY2UucHJvdG8aCnRlYW0ucHJv",
            "dG8idgoLU3BvbnNvclBhY2sSIgoaaW5kZXhfaW5fcGxheWVyX3BhY2tzX2xp",
            "c3QYASABKAUSDwoHcGFja19pZBgCIAEoBRIRCglsZWFndWVfaWQYAyABKAUS",
            "EQoJb3Blbl90aW1lGAQgASgDEgwKBHR5cGUYBSABKAUiNwoSU3BvbnNvclBh",
            "Y2tzVXBkYXRlEiEKBXBhY2tzGAEgAygLMhIubGx4bGwuU3BvbnNvclBhY2si",
            "cgoYU3BvbnNvclBhY2tDb2xsZWN0UmVzdWx0EiEKBXBhY2tzGAEgAygLMhIu",
            "bGx4bGwuU3BvbnNvclBhY2sSMwoQcmVzb3VyY2VfdXBkYXRlcxgCIAEoCzIZ",
            "LmxseGxsLlJlc291cmNlVXBkYXRlTGlzdCKGAQoWRGVidWdSZXNvdXJjZXNS",
            "ZXNwb25zZRIzChByZXNvdXJjZV91cGRhdGVzGAEgASgLMhkubGx4bGwuUmVz",
            "b3VyY2VVcGRhdGVMaXN0EjcKFHNwb25zb3JfcGFja3NfdXBkYXRlGAIgASgL",
            "MhkubGx4bGwuU3BvbnNvclBhY2tzVXBkYXRlImoKCFNob3BQYWNrEgoKAmlk",
            "GAEgASgFEjMKEHJlc291cmNlX3VwZGF0ZXMYAiABKAsyGS5sbHhsbC5SZXNv",
            "dXJjZVVwZGF0ZUxpc3QSHQoGa2lja2VyGAMgASgLMg0ubGx4bGwuS2lja2Vy",
            "ImcKC0FuY2llbnRHaWZ0EjMKEHJlc291cmNlX3VwZGF0ZXMYASABKAsyGS5s",
            "bHhsbC5SZXNvdXJjZVVwZGF0ZUxpc3QSIwoKc2hvcF9wYWNrcxgCIAMoCzIP",
            "LmxseGxsLlNob3BQYWNrQjEKHnJ1Lm5la2tpLmxseGxsLnNoYXJlZC5wcm90",
            "b2J1ZkIHUGFja0RUT6oCBWxseGxsYgZwcm90bzM="));
      // Reading each dependency's Descriptor runs that class's static constructor first, so the
      // imported files are built before this one. The type-info array must list the messages in
      // the order the descriptor declares them, and each array of property names must follow field
      // order so reflection binds each field to the right property. The four trailing nulls on
      // each entry leave the remaining optional parts unset.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::selrizo.ResourceReflection.Descriptor, global::selrizo.TeamReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.SponsorPack), global::selrizo.SponsorPack.Parser, new[]{ "IndexInPlayerPacksList", "PackId", "LeagueId", "OpenTime", "Type" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.SponsorPacksUpdate), global::selrizo.SponsorPacksUpdate.Parser, new[]{ "Packs" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.SponsorPackCollectResult), global::selrizo.SponsorPackCollectResult.Parser, new[]{ "Packs", "ResourceUpdates" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.DebugResourcesResponse), global::selrizo.DebugResourcesResponse.Parser, new[]{ "ResourceUpdates", "SponsorPacksUpdate" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.ShopPack), global::selrizo.ShopPack.Parser, new[]{ "Id", "ResourceUpdates", "Kicker" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.AncientGift), global::selrizo.AncientGift.Parser, new[]{ "ResourceUpdates", "ShopPacks" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code

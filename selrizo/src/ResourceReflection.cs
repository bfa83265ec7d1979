/*
 * Builds and holds the protobuf file descriptor that describes six message types: ResourceUpdate,
 * ResourceUpdateList, PingResponse, TrainKickerResult, DebugResources and MedkitRefill. The static
 * constructor decodes an embedded serialized descriptor, links it to three dependency descriptors,
 * and attaches each CLR message type together with its parser and property names. The message
 * classes reach their own descriptors by indexing into MessageTypes of this descriptor. The order
 * of entries registered here and the indexes used in those classes must therefore agree.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  /// <summary>Holder for reflection information generated from resource.proto</summary>
  public static class ResourceReflection {

    #region Descriptor
    /// <summary>File descriptor for resource.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property first triggers the static constructor, so callers get a fully built
      // descriptor. The CLR runs that constructor once, even when several threads make the first
      // access at the same time.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor below; nothing else writes it.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static ResourceReflection() {
      // The bytes are parsed by the protobuf library, not by this class. A change to the message
      // layout has to change these bytes and the type list registered below together.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5yZXNvdXJjZS5wcm90bxIFbGx4bGwaCmVudW0ucHJvdG8aDGNvbW1vbi5w",
            "cm90bxoeZ29vZ2xlL3Byb3RvYnVmL3dyYXBwZXJzLnByb3RvIlkKDlJlc291",
            "cmNlVXBkYXRlEiEKBHR5cGUYASABKA4yEy5sbHhsbC5SZXNvdXJjZVR5cGUS",
            "FQoNYWN0dWFsX2Ftb3VudBgCIAEoAxINCgVkZWx0YRgDIAEoAyJFChJSZXNv",
            "dXJjZVVwZGF0ZUxpc3QSLwoQcmVzb3VyY2VfdXBkYXRlcxgBIAMoCzIVLmxs",
            "eGxsLlJlc291cmNlVXBkYXRlIjsKDFBpbmdSZXNwb25zZRIrChBzZXJ2ZXJf",
            "dGltZXN0YW1wGAEgASgLMhEuY29tbW9uLlRpbWVzdGFtcCJhChFUcmFpbktp",
            "Y2tlclJlc3VsdBIKCgJpZBgBIAEoBRIQCghlbmRfdGltZRgCIAEoAxIuCg9y",
            "ZXNvdXJjZV91cGRhdGUYAyABKAsyFS5sbHhsbC5SZXNvdXJjZVVwZGF0ZSL1",
            "BQoORGVidWdSZXNvdXJjZXMSEAoIYm9vc3RlcnMYASABKAMSCgoCeHAYAiAB",
            "KAMSDQoFbW9uZXkYAyABKAMSDQoFcmVzZXQYBCABKAgSDgoGZGVsZXRlGAUg",
            "ASgIEhkKEWZpbmlzaF93b3JsZF90b3VyGAYgASgIEhoKEnJlc2V0X2RhaWx5",
            "X3F1ZXN0cxgHIAEoCBIRCgl2aXBfbGV2ZWwYCCABKAUSKgoFc3BlZWQYCSAB",
            "KAsyGy5nb29nbGUucHJvdG9idWYuSW50MzJWYWx1ZRITCgttYW5hZ2VyX2x2",
            "bBgKIAEoBRIdChVjb29sZG93bl9jaGFtcGlvbnNoaXAYCyABKAgSEgoKcHJv",
            "X3BvaW50cxgNIAEoAxIVCg1yYXRpbmdfcG9pbnRzGA4gASgFEhcKD3Jlc2V0",
            "X3B2cF9tdWxjdBgPIAEoCBIdChVyZXNldF93b25fdG91cm5hbWVudHMYECAB",
            "KAgSOAoTc3BvbnNvcl9wYWNrX2xlYWd1ZRgSIAEoCzIbLmdvb2dsZS5wcm90",
            "b2J1Zi5JbnQzMlZhbHVlEhIKCmFjdHVhbF9lbG8YEyABKAUSIAoYY29tcGxl",
            "dGVfZGFpbHlfdWlfcXVlc3RzGBQgASgIEhcKD3VwZGF0ZV90cmFuc2ZlchgV",
            "IAEoCBIWCg5yYXJlX2NvbnRyYWN0cxgWIAEoBRIYChB1bmlxdWVfY29udHJh",
            "Y3RzGBcgASgFEhsKE2xlZ2VuZGFyeV9jb250cmFjdHMYGCABKAUSGgoSc3Vw",
            "ZXJpb3JfY29udHJhY3RzGBkgASgFEiIKGnJlc2V0X2RhaWx5X3F1ZXN0c19t",
            "aW51dGVzGBogASgFEg4KBm1lZGtpdBgbIAEoBRIeChZyZWZyZXNoX21lZGtp",
            "dF9taW51dGVzGBwgASgFEkIKHXNldF9idWlsZGluZ19yZXNvdXJjZV9wZXJj",
            "ZW50GB0gASgLMhsuZ29vZ2xlLnByb3RvYnVmLkludDMyVmFsdWUiWAoMTWVk",
            "a2l0UmVmaWxsEhgKEG5leHRfdXBkYXRlX3RpbWUYASABKAMSLgoPcmVzb3Vy",
            "Y2VfdXBkYXRlGAIgASgLMhUubGx4bGwuUmVzb3VyY2VVcGRhdGVCCqoCB3Nl",
            "bHJpem9iBnByb3RvMw=="));
      // Passing the dependency descriptors reads their Descriptor properties, which runs those
      // classes' static constructors before this file's descriptor is built. The outer
      // GeneratedClrTypeInfo gets null because the file declares no top-level enums here. The
      // inner entries are matched to the messages in declared order: ResourceUpdate is entry 0 and
      // ResourceUpdateList entry 1, as their Descriptor getters expect. Each name array maps
      // fields in their declared order to properties. The three trailing nulls mean a type has no
      // oneofs, nested enums or nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::selrizo.EnumReflection.Descriptor, global::common.CommonReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.ResourceUpdate), global::selrizo.ResourceUpdate.Parser, new[]{ "Type", "ActualAmount", "Delta" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.ResourceUpdateList), global::selrizo.ResourceUpdateList.Parser, new[]{ "ResourceUpdates" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.PingResponse), global::selrizo.PingResponse.Parser, new[]{ "ServerTimestamp" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.TrainKickerResult), global::selrizo.TrainKickerResult.Parser, new[]{ "Id", "EndTime", "ResourceUpdate" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.DebugResources), global::selrizo.DebugResources.Parser, new[]{ "Boosters", "Xp", "Money", "Reset", "Delete", "FinishWorldTour", "ResetDailyQuests", "VipLevel", "Speed", "ManagerLvl", "CooldownChampionship", "ProPoints", "RatingPoints", "ResetPvpMulct", "ResetWonTournaments", "SponsorPackLeague", "ActualElo", "CompleteDailyUiQuests", "UpdateTransfer", "RareContracts", "UniqueContracts", "LegendaryContracts", "SuperiorContracts", "ResetDailyQuestsMinutes", "Medkit", "RefreshMedkitMinutes", "SetBuildingResourcePercent" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.MedkitRefill), global::selrizo.MedkitRefill.Parser, new[]{ "NextUpdateTime", "ResourceUpdate" }, null, null, null)
          }));
    }
    #endregion

  }

}

#endregion Designer generated code

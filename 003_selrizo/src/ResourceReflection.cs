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
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static ResourceReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5yZXNvdXJjZS5wcm90bxIFbGx4bGwaCmVudW0ucHJvdG8aDGNvbW1vbi5w",
            "cm90bxoeZ29vZ2xlL3Byb3RvYnVmL3dyYXBwZXJzLnByb3RvIlkKDlJlc291",
            "cmNlVXBkYXRlEiEKBHR5cGUYASABKA4yEy5sbHhsbC5SZXNvdXJjZVR5cGUS",
            "FQoNYWN0dWFsX2Ftb3VudBgCIAEoAxINCgVkZWx0YRgDIAEoAyJFChJSZXNv",
            "dXJjZVVwZGF0ZUxpc3QSLwoQcmVzb3VyY2VfdXBkYXRlcxgBIAMoCzIVLmxs",
            "eGxsLlJlc291cmNlVXBkYXRlIjsKDFBpbmdSZXNwb25zZRIrChBzZXJ2ZXJf",
            "dGltZXN0YW1wGAEgASgLMhEuY29tbW9uLlRpbWVzdGFtcCIxChFUcmFpbktp",
            "Y2tlclJlc3VsdBIKCgJpZBgBIAEoBRIQCghlbmRfdGltZRgCIAEoAyL1BQoO",
            "RGVidWdSZXNvdXJjZXMSEAoIYm9vc3RlcnMYASABKAMSCgoCeHAYAiABKAMS",
            "DQoFbW9uZXkYAyABKAMSDQoFcmVzZXQYBCABKAgSDgoGZGVsZXRlGAUgASgI",
            "EhkKEWZpbmlzaF93b3JsZF90b3VyGAYgASgIEhoKEnJlc2V0X2RhaWx5X3F1",
            "ZXN0cxgHIAEoCBIRCgl2aXBfbGV2ZWwYCCABKAUSKgoFc3BlZWQYCSABKAsy",
            "Gy5nb29nbGUucHJvdG9idWYuSW50MzJWYWx1ZRITCgttYW5hZ2VyX2x2bBgK",
            "IAEoBRIdChVjb29sZG93bl9jaGFtcGlvbnNoaXAYCyABKAgSEgoKcHJvX3Bv",
            "aW50cxgNIAEoAxIVCg1yYXRpbmdfcG9pbnRzGA4gASgFEhcKD3Jlc2V0X3B2",
            "cF9tdWxjdBgPIAEoCBIdChVyZXNldF93b25fdG91cm5hbWVudHMYECABKAgS",
            "OAoTc3BvbnNvcl9wYWNrX2xlYWd1ZRgSIAEoCzIbLmdvb2dsZS5wcm90b2J1",
            "Zi5JbnQzMlZhbHVlEhIKCmFjdHVhbF9lbG8YEyABKAUSIAoYY29tcGxldGVf",
            "ZGFpbHlfdWlfcXVlc3RzGBQgASgIEhcKD3VwZGF0ZV90cmFuc2ZlchgVIAEo",
            "CBIWCg5yYXJlX2NvbnRyYWN0cxgWIAEoBRIYChB1bmlxdWVfY29udHJhY3Rz",
            "GBcgASgFEhsKE2xlZ2VuZGFyeV9jb250cmFjdHMYGCABKAUSGgoSc3VwZXJp",
            "b3JfY29udHJhY3RzGBkgASgFEiIKGnJlc2V0X2RhaWx5X3F1ZXN0c19taW51",
            "dGVzGBogASgFEg4KBm1lZGtpdBgbIAEoBRIeChZyZWZyZXNoX21lZGtpdF9t",
            "aW51dGVzGBwgASgFEkIKHXNldF9idWlsZGluZ19yZXNvdXJjZV9wZXJjZW50",
            "GB0gASgLMhsuZ29vZ2xlLnByb3RvYnVmLkludDMyVmFsdWUiWAoMTWVka2l0",
            "UmVmaWxsEhgKEG5leHRfdXBkYXRlX3RpbWUYASABKAMSLgoPcmVzb3VyY2Vf",
            "dXBkYXRlGAIgASgLMhUubGx4bGwuUmVzb3VyY2VVcGRhdGVCCqoCB3NlbHJp",
            "em9iBnByb3RvMw=="));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::selrizo.EnumReflection.Descriptor, global::common.CommonReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.ResourceUpdate), global::selrizo.ResourceUpdate.Parser, new[]{ "Type", "ActualAmount", "Delta" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.ResourceUpdateList), global::selrizo.ResourceUpdateList.Parser, new[]{ "ResourceUpdates" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.PingResponse), global::selrizo.PingResponse.Parser, new[]{ "ServerTimestamp" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.TrainKickerResult), global::selrizo.TrainKickerResult.Parser, new[]{ "Id", "EndTime" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.DebugResources), global::selrizo.DebugResources.Parser, new[]{ "Boosters", "Xp", "Money", "Reset", "Delete", "FinishWorldTour", "ResetDailyQuests", "VipLevel", "Speed", "ManagerLvl", "CooldownChampionship", "ProPoints", "RatingPoints", "ResetPvpMulct", "ResetWonTournaments", "SponsorPackLeague", "ActualElo", "CompleteDailyUiQuests", "UpdateTransfer", "RareContracts", "UniqueContracts", "LegendaryContracts", "SuperiorContracts", "ResetDailyQuestsMinutes", "Medkit", "RefreshMedkitMinutes", "SetBuildingResourcePercent" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.MedkitRefill), global::selrizo.MedkitRefill.Parser, new[]{ "NextUpdateTime", "ResourceUpdate" }, null, null, null)
          }));
    }
    #endregion

  }

}

#endregion Designer generated code

/*
 * Registers the alliance.proto schema and defines three message classes that read and write its
 * AllianceAds, AllianceShort and AllianceEmblem messages in the protobuf binary format.
 * AllianceReflection's static constructor builds one shared FileDescriptor from embedded bytes
 * plus the Enum and Resource file descriptors, and each message class's Descriptor property picks
 * its entry out of that descriptor's message list by index. Each message class follows the same
 * cycle: CalculateSize must predict exactly the bytes WriteTo emits, MergeFrom(CodedInputStream)
 * reverses WriteTo by switching on tags, and MergeFrom(other) overlays only non-default fields.
 * AllianceShort holds an AllianceEmblem and hands cloning, equality, hashing, sizing, writing and
 * merging of it to the emblem's own methods. Zero, false, empty string, LUnknown and a null emblem
 * all count as unset, so they are never written and never overwrite a value on merge.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  /// <summary>Holder for reflection information generated from alliance.proto</summary>
  public static class AllianceReflection {

    #region Descriptor
    /// <summary>File descriptor for alliance.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property is what first triggers the static constructor, so callers never see
      // the field before it is assigned.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned exactly once by the static constructor and never changed afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once, before the first access to any static member of the class; if it
    /// throws, every later access throws TypeInitializationException and the class cannot be used
    /// in that process.
    /// </summary>
    static AllianceReflection() {
      // The concatenated text is a base64 serialized file descriptor; if it were not valid base64,
      // FromBase64String would throw FormatException here and the whole type would fail to
      // initialise.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5hbGxpYW5jZS5wcm90bxIFbGx4bGwaCmVudW0ucHJvdG8aDnJlc291cmNl",
            "LnByb3RvInYKDkFsbGlhbmNlUmF0aW5nEigKA3RvcBgBIAMoCzIbLmxseGxs",
            "LkFsbGlhbmNlUmF0aW5nTWVtYmVyEioKBWV4dHJhGAIgAygLMhsubGx4bGwu",
            "QWxsaWFuY2VSYXRpbmdNZW1iZXISDgoGb2Zmc2V0GAMgASgFIjIKDEFsbGlh",
            "bmNlTGlzdBIiCglhbGxpYW5jZXMYASADKAsyDy5sbHhsbC5BbGxpYW5jZSKV",
            "AQoQRnVsbEFsbGlhbmNlSW5mbxIhCghhbGxpYW5jZRgBIAEoCzIPLmxseGxs",
            "LkFsbGlhbmNlEioKB21lbWJlcnMYAiADKAsyGS5sbHhsbC5BbGxpYW5jZU1l",
            "bWJlckluZm8SMgoLYW50aWNpcGFudHMYAyADKAsyHS5sbHhsbC5BbGxpYW5j",
            "ZUFudGljaXBhbnRJbmZvIqECCghBbGxpYW5jZRIsCg5hbGxpYW5jZV9zaG9y",
            "dBgBIAEoCzIULmxseGxsLkFsbGlhbmNlU2hvcnQSDQoFbGV2ZWwYAiABKAUS",
            "DgoGcG9pbnRzGAMgASgFEhQKDHRvZGF5X3BvaW50cxgEIAEoBRIYChB5ZXN0",
            "ZXJkYXlfcG9pbnRzGAUgASgFEhoKEnByZXZfc2Vhc29uX3BvaW50cxgGIAEo",
            "BRIPCgdtZW1iZXJzGAcgASgFEhUKDWNyZWF0aW9uX2RhdGUYCCABKAMSEgoK",
            "YWxpYW5jZV9pZBgJIAEoAxIfCgNhZHMYCyABKAsyEi5sbHhsbC5BbGxpYW5j",
            "ZUFkcxINCgVwbGFjZRgMIAEoAxIQCghib29zdGVycxgNIAEoAyJICgtBbGxp",
            "YW5jZUFkcxIPCgdhZHNfY250GAEgASgFEhAKCGFkc19kYXRlGAIgASgDEhYK",
            "DmFkc19sZWZ0X3RvZGF5GAMgASgFIqQBCg1BbGxpYW5jZVNob3J0Eg0KBXRp",
            "dGxlGAEgASgJEg0KBW1vdHRvGAIgASgJEhkKEW1pbl9tYW5hZ2VyX2xldmVs",
            "GAMgASgFEhAKCGFwcHJvdmFsGAQgASgIEiUKBmVtYmxlbRgFIAEoCzIVLmxs",
            "eGxsLkFsbGlhbmNlRW1ibGVtEiEKCGxhbmd1YWdlGAYgASgOMg8ubGx4bGwu",
            "TGFuZ3VhZ2UiYwoOQWxsaWFuY2VFbWJsZW0SDAoEdHlwZRgBIAEoBRITCgtm",
            "aXJzdF9jb2xvchgCIAEoBRIUCgxzZWNvbmRfY29sb3IYAyABKAUSGAoQYmFj",
            "a2dyb3VuZF9jb2xvchgEIAEoBSKHAgoSQWxsaWFuY2VNZW1iZXJJbmZvEhEK",
            "CXBsYXllcl9pZBgBIAEoAxIUCgxkaXNwbGF5X25hbWUYAiABKAkSEgoKY291",
            "bnRyeV9pZBgDIAEoBRIVCg1tYW5hZ2VyX2xldmVsGAQgASgFEg8KB3ZpcF9s",
            "dmwYBSABKAUSDQoFbGV2ZWwYBiABKAUSIQoEcm9sZRgHIAEoDjITLmxseGxs",
            "LkFsbGlhbmNlUm9sZRIOCgZwb2ludHMYCiABKAUSFAoMdG9kYXlfcG9pbnRz",
            "GAsgASgFEhgKEHllc3RlcmRheV9wb2ludHMYDCABKAUSGgoScHJldl9zZWFz",
            "b25fcG9pbnRzGA0gASgFIqkBChZBbGxpYW5jZUFudGljaXBhbnRJbmZvEhEK",
            "CXBsYXllcl9pZBgBIAEoAxIUCgxkaXNwbGF5X25hbWUYAiABKAkSEgoKY291",
            "bnRyeV9pZBgDIAEoBRIVCg1tYW5hZ2VyX2xldmVsGAQgASgFEg0KBWxldmVs",
            "GAUgASgFEhEKCXZpcF9sZXZlbBgGIAEoBRIZChFwdnBfbGVhZ3VlX3BvaW50",
            "cxgHIAEoBSJjChZTZWFyY2hBbGxpYW5jZXNSZXF1ZXN0Eg0KBXRpdGxlGAEg",
            "ASgJEgwKBHBhZ2UYAiABKAUSFgoOaXRlbXNfcGVyX3BhZ2UYAyABKAUSFAoM",
            "dXNlX2xhbmd1YWdlGAQgASgIIlkKDEFsbGlhbmNlSW5mbxITCgthbGxpYW5j",
            "ZV9pZBgBIAEoAxINCgV0aXRsZRgCIAEoCRIlCgZlbWJsZW0YAyABKAsyFS5s",
            "bHhsbC5BbGxpYW5jZUVtYmxlbSJMChNQcm9maWxlQWxsaWFuY2VSb2xlEhIK",
            "CnByb2ZpbGVfaWQYASABKAMSIQoEcm9sZRgCIAEoDjITLmxseGxsLkFsbGlh",
            "bmNlUm9sZSJQChhBcHByb3ZlSm9pbmluZ1RvQWxsaWFuY2USEQoJcGxheWVy",
            "X2lkGAEgASgDEiEKBXJlcGx5GAIgASgOMhIubGx4bGwuUmVwbHlUb0pvaW4i",
            "RwofVHJhbnNmZXJBbGxpYW5jZUJvb3N0ZXJzUmVxdWVzdBIUCgx0b19tZW1i",
            "ZXJfaWQYASABKAMSDgoGYW1vdW50GAIgASgFIlgKGEFsbGlhbmNlQm9vc3Rl",
            "cnNUcmFuc2ZlchIUCgx0b19tZW1iZXJfaWQYASABKAMSFgoOdG9fbWVtYmVy",
            "X25hbWUYAiABKAkSDgoGYW1vdW50GAMgASgFIkAKBENoaXASDwoHY2hpcF9p",
            "ZBgBIAEoBRISCgpjb3VudHJ5X2lkGAIgASgFEhMKC2FsbGlhbmNlX2lkGAMg",
            "ASgDIiMKBUNoaXBzEhoKBWNoaXBzGAEgAygLMgsubGx4bGwuQ2hpcCKNAQoP",
            "U2Vhc29uQ2hhbXBpb25zEhoKBWNoaXBzGAEgAygLMgsubGx4bGwuQ2hpcBIr",
            "Cg56b25lX2NoYW1waW9ucxgCIAMoCzITLmxseGxsLlpvbmVDaGFtcGlvbhIx",
            "ChFjb3VudHJ5X2NoYW1waW9ucxgDIAMoCzIWLmxseGxsLkNvdW50cnlDaGFt",
            "cGlvbiJDCgxab25lQ2hhbXBpb24SDAoEem9uZRgBIAEoCRIlCghjaGFtcGlv",
            "bhgCIAEoCzITLmxseGxsLkNoYW1waW9uSW5mbyJMCg9Db3VudHJ5Q2hhbXBp",
            "b24SEgoKY291bnRyeV9pZBgBIAEoBRIlCghjaGFtcGlvbhgCIAEoCzITLmxs",
            "eGxsLkNoYW1waW9uSW5mbyJ8CgxDaGFtcGlvbkluZm8SEwoLYWxsaWFuY2Vf",
            "aWQYASABKAMSDQoFdGl0bGUYAiABKAkSJQoGZW1ibGVtGAMgASgLMhUubGx4",
            "bGwuQWxsaWFuY2VFbWJsZW0SIQoIbGFuZ3VhZ2UYBCABKA4yDy5sbHhsbC5M",
            "YW5ndWFnZSI1Cg5TZXRDaGlwUmVxdWVzdBIPCgdjaGlwX2lkGAEgASgFEhIK",
            "CmNvdW50cnlfaWQYAiABKAUiFAoSQWxsaWFuY2VSZXNlcnZlZDIyIhQKEkFs",
            "bGlhbmNlUmVzZXJ2ZWQyMyIUChJBbGxpYW5jZVJlc2VydmVkMjQiFAoSQWxs",
            "aWFuY2VSZXNlcnZlZDI1IvoCCg5HbG9iYWxNYXBBd2FyZBIdChVwbGF5ZXJf",
            "dG90YWxfYm9vc3RlcnMYASABKAUSIgoaYWxsX21lbWJlcnNfdG90YWxfYm9v",
            "c3RlcnMYAiABKAUSGQoRYWxsaWFuY2VfYm9vc3RlcnMYAyABKAUSFQoNcGxh",
            "eWVyX3BvaW50cxgEIAEoBRIXCg9hbGxpYW5jZV9wb2ludHMYBSABKAUSMwoP",
            "Y291bnRyeV9yZXN1bHRzGAYgAygLMhoubGx4bGwuQ291bnRyeVNlYXNvblJl",
            "c3VsdBIuChFnbG9iYWxfbWFwX3N0YXR1cxgHIAEoDjITLmxseGxsLlNlYXNv",
            "blN0YXR1cxIXCg9zZWFzb25fZW5kX2RhdGUYCCABKAMSLAokc2Vhc29uX2Zp",
            "bmlzaF9wcmVwYXJhdG9yeV9zdGFnZV9kYXRlGAkgASgDEi4KD3Jlc291cmNl",
            "X3VwZGF0ZRgKIAEoCzIVLmxseGxsLlJlc291cmNlVXBkYXRlIlkKE0NvdW50",
            "cnlTZWFzb25SZXN1bHQSEgoKY291bnRyeV9pZBgBIAEoBRIPCgdjaGlwX2lk",
            "GAIgASgFEg0KBXBsYWNlGAMgASgFEg4KBnJhdGluZxgEIAEoBSI8ChVVcGRh",
            "dGVHbG9iYWxNYXBTdGF0dXMSIwoGc3RhdHVzGAEgASgOMhMubGx4bGwuU2Vh",
            "c29uU3RhdHVzIrQBChRBbGxpYW5jZVJhdGluZ01lbWJlchITCgthbGxpYW5j",
            "ZV9pZBgBIAEoAxINCgV0aXRsZRgCIAEoCRIlCgZlbWJsZW0YAyABKAsyFS5s",
            "bHhsbC5BbGxpYW5jZUVtYmxlbRIhCghsYW5ndWFnZRgEIAEoDjIPLmxseGxs",
            "Lkxhbmd1YWdlEg4KBnBvaW50cxgFIAEoBRINCgVsZXZlbBgGIAEoBRIPCgdt",
            "ZW1iZXJzGAcgASgFInYKFENyZWF0ZUFsbGlhbmNlUmVzdWx0Ei4KDWFsbGlh",
            "bmNlX2luZm8YASABKAsyFy5sbHhsbC5GdWxsQWxsaWFuY2VJbmZvEi4KD3Jl",
            "c291cmNlX3VwZGF0ZRgCIAEoCzIVLmxseGxsLlJlc291cmNlVXBkYXRlKsgB",
            "Cg1BbGxpYW5jZUVycm9yEhwKGFVOREVGSU5FRF9BTExJQU5DRV9FUlJPUhAA",
            "EhsKF0FMTElBTkNFX0FMUkVBRFlfRVhJU1RTEAESHgoaUExBWUVSX0FMUkVB",
            "RFlfSU5fQUxMSUFOQ0UQAhIbChdOT1RfRU5PVUdIVF9QRVJNSVNTSU9OUxAD",
            "EhUKEU1BWF9NRU1CRVJTX0xJTUlUEAQSFwoTRVhDRUVEX0xJTUlUX09OX0FE",
            "UxAFEg8KC0hBU19NRU1CRVJTEAYqzQEKEUFsbGlhbmNlRXZlbnRUeXBlEiEK",
            "HVVOREVGSU5FRF9BTExJQU5DRV9FVkVOVF9UWVBFEAASDwoLTUVNQkVSX0pP",
            "SU4QARIQCgxNRU1CRVJfTEVBVkUQAhIXChNNRU1CRVJfUk9MRV9DSEFOR0VE",
            "EAMSFwoTQk9PU1RFUlNfQ09OVFJJQlVURRAEEhUKEUJPT1NURVJTX1RSQU5T",
            "RkVSEAUSEgoOQ0hJUF9TRVRfRVZFTlQQBhIVChFDSElQX1VQREFURV9FVkVO",
            "VBAHKvMBChNBbGxpYW5jZVBlcm1pc3Npb25zEhsKF05PX0FMTElBTkNFX1BF",
            "Uk1JU1NJT05TEAASFAoQRElTQkFORF9BTExJQU5DRRABEgwKCFNFVF9ST0xF",
            "EAISEwoPQ0hBTkdFX1NFVFRJTkdTEAQSFQoRUkVKRUNUX01FTUJFUlNISVAQ",
            "CBIVChFBUFJPVkVfTUVNQkVSU0hJUBAQEgwKCEdJVkVfQURTECASEAoMUFVC",
            "TElTSF9ORVdTEEASEQoMRVZJQ1RfTUVNQkVSEIABEhYKEVRSQU5TRkVSX0JP",
            "T1NURVJTEIACEg0KCFNFVF9DSElQEIAEQgqqAgdzZWxyaXpvYgZwcm90bzM="));
      // Dependencies must be built before this file, and reading their Descriptor properties runs
      // their static constructors first. The enum types and the message infos must appear in the
      // same order as the descriptor declares them, and each name list is matched to the C#
      // properties of that class, in field order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::selrizo.EnumReflection.Descriptor, global::selrizo.ResourceReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::selrizo.AllianceError), typeof(global::selrizo.AllianceEventType), typeof(global::selrizo.AlliancePermissions), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.AllianceRating), global::selrizo.AllianceRating.Parser, new[]{ "Top", "Extra", "Offset" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.AllianceList), global::selrizo.AllianceList.Parser, new[]{ "Alliances" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.FullAllianceInfo), global::selrizo.FullAllianceInfo.Parser, new[]{ "Alliance", "Members", "Anticipants" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.Alliance), global::selrizo.Alliance.Parser, new[]{ "AllianceShort", "Level", "Points", "TodayPoints", "YesterdayPoints", "PrevSeasonPoints", "Members", "CreationDate", "AlianceId", "Ads", "Place", "Boosters" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.AllianceAds), global::selrizo.AllianceAds.Parser, new[]{ "AdsCnt", "AdsDate", "AdsLeftToday" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.AllianceShort), global::selrizo.AllianceShort.Parser, new[]{ "Title", "Motto", "MinManagerLevel", "Approval", "Emblem", "Language" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.AllianceEmblem), global::selrizo.AllianceEmblem.Parser, new[]{ "Type", "FirstColor", "SecondColor", "BackgroundColor" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.AllianceMemberInfo), global::selrizo.AllianceMemberInfo.Parser, new[]{ "PlayerId", "DisplayName", "CountryId", "ManagerLevel", "VipLvl", "Level", "Role", "Points", "TodayPoints", "YesterdayPoints", "PrevSeasonPoints" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.AllianceAnticipantInfo), global::selrizo.AllianceAnticipantInfo.Parser, new[]{ "PlayerId", "DisplayName", "CountryId", "ManagerLevel", "Level", "VipLevel", "PvpLeaguePoints" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.SearchAlliancesRequest), global::selrizo.SearchAlliancesRequest.Parser, new[]{ "Title", "Page", "ItemsPerPage", "UseLanguage" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.AllianceInfo), global::selrizo.AllianceInfo.Parser, new[]{ "AllianceId", "Title", "Emblem" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.ProfileAllianceRole), global::selrizo.ProfileAllianceRole.Parser, new[]{ "ProfileId", "Role" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.ApproveJoiningToAlliance), global::selrizo.ApproveJoiningToAlliance.Parser, new[]{ "PlayerId", "Reply" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.TransferAllianceBoostersRequest), global::selrizo.TransferAllianceBoostersRequest.Parser, new[]{ "ToMemberId", "Amount" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.AllianceBoostersTransfer), global::selrizo.AllianceBoostersTransfer.Parser, new[]{ "ToMemberId", "ToMemberName", "Amount" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.Chip), global::selrizo.Chip.Parser, new[]{ "ChipId", "CountryId", "AllianceId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.Chips), global::selrizo.Chips.Parser, new[]{ "Chips_" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.SeasonChampions), global::selrizo.SeasonChampions.Parser, new[]{ "Chips", "ZoneChampions", "CountryChampions" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.ZoneChampion), global::selrizo.ZoneChampion.Parser, new[]{ "Zone", "Champion" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.CountryChampion), global::selrizo.CountryChampion.Parser, new[]{ "CountryId", "Champion" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.ChampionInfo), global::selrizo.ChampionInfo.Parser, new[]{ "AllianceId", "Title", "Emblem", "Language" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.SetChipRequest), global::selrizo.SetChipRequest.Parser, new[]{ "ChipId", "CountryId" }, null, null, null),
            // [22] to [25] are messages of alliance.proto that the code never names: their descriptors
            // load without a C# class.
            null,
            null,
            null,
            null,
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.GlobalMapAward), global::selrizo.GlobalMapAward.Parser, new[]{ "PlayerTotalBoosters", "AllMembersTotalBoosters", "AllianceBoosters", "PlayerPoints", "AlliancePoints", "CountryResults", "GlobalMapStatus", "SeasonEndDate", "SeasonFinishPreparatoryStageDate", "ResourceUpdate" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.CountrySeasonResult), global::selrizo.CountrySeasonResult.Parser, new[]{ "CountryId", "ChipId", "Place", "Rating" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.UpdateGlobalMapStatus), global::selrizo.UpdateGlobalMapStatus.Parser, new[]{ "Status" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.AllianceRatingMember), global::selrizo.AllianceRatingMember.Parser, new[]{ "AllianceId", "Title", "Emblem", "Language", "Points", "Level", "Members" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.CreateAllianceResult), global::selrizo.CreateAllianceResult.Parser, new[]{ "AllianceInfo", "ResourceUpdate" }, null, null, null)
          }));
    }
    #endregion

  }

  /// <summary>
  /// Recruitment ad counters for a group. All three fields are proto3 scalars where 0 means absent.
  /// </summary>
  public sealed class AllianceAds : pb::IMessage<AllianceAds> {
    /// <summary>
    /// The factory creates a fresh empty AllianceAds for every parse, so parsed messages never
    /// share state.
    /// </summary>
    private static readonly pb::MessageParser<AllianceAds> _parser = new pb::MessageParser<AllianceAds>(() => new AllianceAds());

    /// <summary>
    /// Field numbers are part of the wire format: each tag written and read below is built from
    /// these numbers, so they must not change once data exists.
    /// </summary>
    public const int AdsCntFieldNumber = 1;
    private int adsCnt_;
    public const int AdsDateFieldNumber = 2;
    /// <summary>
    /// A 64-bit field, written as an int64 varint, so a negative value costs 10 bytes after its
    /// tag.
    /// </summary>
    private long adsDate_;

    public const int AdsLeftTodayFieldNumber = 3;
    private int adsLeftToday_;
    /// <summary>
    /// Shared, stateless parser; it builds an empty instance and fills it through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    public static pb::MessageParser<AllianceAds> Parser {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get {
        return _parser;
      }
    }

    public static pbr::MessageDescriptor Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get {
        // Index into the file's message list; it must match this message's position there, or
        // reflection and JSON use the wrong descriptor.
        return global::selrizo.AllianceReflection.Descriptor.MessageTypes[4];
      }
    }

    /// <summary>
    /// Explicit interface member so code working with IMessage gets the same static descriptor.
    /// </summary>
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get {
        return Descriptor;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceAds() {
    }

    /// <summary>
    /// All three fields are value types, so copying them field by field gives a fully independent
    /// copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceAds(AllianceAds other) : this() {
      adsCnt_ = other.adsCnt_;
      adsDate_ = other.adsDate_;
      adsLeftToday_ = other.adsLeftToday_;
    }

    /// <summary>
    /// Returns a new instance through the copy constructor; changing the clone never affects this
    /// message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceAds Clone() {
      return new AllianceAds(this);
    }

    /// <summary>
    /// No range check: any int is accepted, and 0 is indistinguishable from a field that was never
    /// set.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AdsCnt {
      get { return adsCnt_; }
      set {
        adsCnt_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long AdsDate {
      get { return adsDate_; }
      set {
        adsDate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AdsLeftToday {
      get { return adsLeftToday_; }
      set {
        adsLeftToday_ = value;
      }
    }

    /// <summary>
    /// The as cast turns an object of any other type into null, which the typed Equals answers with
    /// false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AllianceAds);
    }

    /// <summary>
    /// Compares every field by value after the null and same-reference shortcuts; two fresh
    /// instances are equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AllianceAds other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (AdsCnt != other.AdsCnt) return false;
      if (AdsDate != other.AdsDate) return false;
      if (AdsLeftToday != other.AdsLeftToday) return false;
      return true;
    }

    /// <summary>
    /// XORs the hashes of non-zero fields into a seed of 1. AdsCnt = 5 alone gives 1 ^ 5 = 4;
    /// AdsCnt = 3 with AdsLeftToday = 3 cancels back to 1, the same hash as an empty message, which
    /// Equals still tells apart.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero fields are skipped so the hash matches Equals, which treats a zero field the same
      // whether it was read or never set.
      if (AdsCnt != 0) hash ^= AdsCnt.GetHashCode();
      if (AdsDate != 0L) hash ^= AdsDate.GetHashCode();
      if (AdsLeftToday != 0) hash ^= AdsLeftToday.GetHashCode();
      return hash;
    }

    /// <summary>
    /// Produces the JSON form for logging and debugging, not for data exchange.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in ascending field-number order; the byte count must equal what CalculateSize
    /// returns, since enclosing messages write that count as a length prefix before calling this.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields equal to zero are left off the wire, so a zero and an absent field read back the
      // same.
      if (AdsCnt != 0) {
        // Tag is field number shifted left 3 bits ORed with wire type; 8 = (1 << 3) | 0, a varint
        // for field 1.
        output.WriteRawTag(8);
        output.WriteInt32(AdsCnt);
      }
      if (AdsDate != 0L) {
        // 16 is field 2 as a varint; the value is written as int64.
        output.WriteRawTag(16);
        output.WriteInt64(AdsDate);
      }
      if (AdsLeftToday != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(AdsLeftToday);
      }
    }

    /// <summary>
    /// Adds, for each non-zero field, one tag byte plus the varint size. AdsCnt = 5 and
    /// AdsLeftToday = 2 with AdsDate = 0 give 2 + 0 + 2 = 4 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (AdsCnt != 0) {
        // One tag byte plus the varint; AdsCnt = 5 takes 2 bytes, while a negative value takes 1 +
        // 10 because it is sign-extended to 64 bits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AdsCnt);
      }
      if (AdsDate != 0L) {
        // A varint holds 7 bits per byte, so AdsDate = 1000000 (20 bits) takes 3 bytes, adding 1 +
        // 3 = 4.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AdsDate);
      }
      if (AdsLeftToday != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AdsLeftToday);
      }
      return size;
    }

    /// <summary>
    /// Overlays the non-zero fields of other onto this message; other is left unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AllianceAds other) {
      // A null source is ignored rather than throwing.
      if (other == null) {
        return;
      }
      // Zero means unset here, so merging can never clear a field back to zero.
      if (other.AdsCnt != 0) {
        AdsCnt = other.AdsCnt;
      }
      if (other.AdsDate != 0L) {
        AdsDate = other.AdsDate;
      }
      if (other.AdsLeftToday != 0) {
        AdsLeftToday = other.AdsLeftToday;
      }
    }

    /// <summary>
    /// Reads tag and value pairs until ReadTag returns 0, assigning each known field as it appears.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input or at the end of an enclosing length limit, which ends
      // the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown or wrong-wire-type tags are skipped and not stored, so writing this message
          // out again drops them.
          default:
            input.SkipLastField();
            break;
          // 16 and 24 below are fields 2 and 3 as varints: (2 << 3) | 0 and (3 << 3) | 0.
          case 8: {
            // A field that occurs more than once in the stream is simply reassigned, so the last
            // occurrence wins.
            AdsCnt = input.ReadInt32();
            break;
          }
          case 16: {
            AdsDate = input.ReadInt64();
            break;
          }
          case 24: {
            AdsLeftToday = input.ReadInt32();
            break;
          }
        }
      }
    }

  }



  /// <summary>
  /// Group summary. Strings default to empty and Language to LUnknown; those defaults, like zero
  /// and false, are never written.
  /// </summary>
  public sealed class AllianceShort : pb::IMessage<AllianceShort> {
    /// <summary>
    /// Factory for fresh instances; parsing never reuses an existing AllianceShort.
    /// </summary>
    private static readonly pb::MessageParser<AllianceShort> _parser = new pb::MessageParser<AllianceShort>(() => new AllianceShort());

    public const int TitleFieldNumber = 1;
    /// <summary>
    /// Starts empty and the setters reject null, so Title.Length and Motto.Length below can never
    /// throw.
    /// </summary>
    private string title_ = "";
    public const int MottoFieldNumber = 2;
    /// <summary>
    /// Same rule as title_: starts empty and cannot become null through the setter.
    /// </summary>
    private string motto_ = "";
    public const int MinManagerLevelFieldNumber = 3;
    /// <summary>
    /// Plain int with no range check; 0 counts as unset.
    /// </summary>
    private int minManagerLevel_;
    public const int ApprovalFieldNumber = 4;
    /// <summary>
    /// false counts as unset, so only true is ever written.
    /// </summary>
    private bool approval_;
    public const int EmblemFieldNumber = 5;
    /// <summary>
    /// Null means the emblem is absent; a non-null emblem with all fields zero is present and is
    /// still written.
    /// </summary>
    private global::selrizo.AllianceEmblem emblem_;
    public const int LanguageFieldNumber = 6;
    /// <summary>
    /// LUnknown is the default and counts as unset, so it is not sent and merging cannot restore
    /// it over another language.
    /// </summary>
    private global::selrizo.Language language_ = global::selrizo.Language.LUnknown;
    /// <summary>
    /// Shared parser that builds an empty instance and fills it from the stream.
    /// </summary>
    public static pb::MessageParser<AllianceShort> Parser {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get {
        return _parser;
      }
    }

    /// <summary>
    /// Index 5 must stay aligned with this message's position in the file's message list.
    /// </summary>
    public static pbr::MessageDescriptor Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get {
        return global::selrizo.AllianceReflection.Descriptor.MessageTypes[5];
      }
    }

    /// <summary>
    /// Explicit interface member returning the same static descriptor.
    /// </summary>
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get {
        return Descriptor;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceShort() {
    }

    /// <summary>
    /// Strings are immutable, so copying their references is enough; only the emblem needs a
    /// separate copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceShort(AllianceShort other) : this() {
      title_ = other.title_;
      motto_ = other.motto_;
      minManagerLevel_ = other.minManagerLevel_;
      approval_ = other.approval_;
      // Deep copy: the clone gets its own emblem, so later edits to one message's emblem never
      // show in the other.
      Emblem = other.emblem_ != null ? other.Emblem.Clone() : null;
      language_ = other.language_;
    }

    /// <summary>
    /// Deep copy through the copy constructor, including a cloned emblem.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceShort Clone() {
      return new AllianceShort(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Title {
      get { return title_; }
      set {
        // Throws ArgumentNullException on null; to clear the field, assign an empty string
        // instead.
        title_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Same null rule as Title: throws on null, and an empty string clears it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Motto {
      get { return motto_; }
      set {
        motto_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MinManagerLevel {
      get { return minManagerLevel_; }
      set {
        minManagerLevel_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Approval {
      get { return approval_; }
      set {
        approval_ = value;
      }
    }

    /// <summary>
    /// Stores the given instance without copying, so later changes the caller makes to that emblem
    /// show here; null removes the emblem.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.AllianceEmblem Emblem {
      get { return emblem_; }
      set {
        emblem_ = value;
      }
    }

    /// <summary>
    /// Accepts any Language value, including numbers with no named member; only LUnknown is treated
    /// as unset.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Language Language {
      get { return language_; }
      set {
        language_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AllianceShort);
    }

    /// <summary>
    /// String fields compare with ==, which is an ordinal, case-sensitive comparison; the emblem is
    /// compared by its own Equals.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AllianceShort other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Title != other.Title) return false;
      if (Motto != other.Motto) return false;
      if (MinManagerLevel != other.MinManagerLevel) return false;
      if (Approval != other.Approval) return false;
      // object.Equals lets two null emblems compare equal and a null against a set emblem compare
      // unequal.
      if (!object.Equals(Emblem, other.Emblem)) return false;
      if (Language != other.Language) return false;
      return true;
    }

    /// <summary>
    /// XORs in the hashes of non-default fields, starting from 1. A present but all-zero emblem
    /// hashes to 1, so it turns the seed into 1 ^ 1 = 0, unlike a message with no emblem.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Empty strings are skipped to keep the hash in step with the wire defaults used by Equals.
      if (Title.Length != 0) hash ^= Title.GetHashCode();
      if (Motto.Length != 0) hash ^= Motto.GetHashCode();
      if (MinManagerLevel != 0) hash ^= MinManagerLevel.GetHashCode();
      if (Approval != false) hash ^= Approval.GetHashCode();
      if (emblem_ != null) hash ^= Emblem.GetHashCode();
      if (Language != global::selrizo.Language.LUnknown) hash ^= Language.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // JSON form for diagnostics only.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Fields go out in field-number order and default values are skipped; the total must match
    /// CalculateSize.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Title.Length != 0) {
        // 10 = (1 << 3) | 2, a length-delimited field 1; 18 is the same for field 2.
        output.WriteRawTag(10);
        // Writes a varint length prefix followed by the UTF-8 bytes of the string.
        output.WriteString(Title);
      }
      if (Motto.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Motto);
      }
      if (MinManagerLevel != 0) {
        // 24 = (3 << 3) | 0, a varint for field 3.
        output.WriteRawTag(24);
        output.WriteInt32(MinManagerLevel);
      }
      if (Approval != false) {
        // 32 = (4 << 3) | 0; since false is skipped above, the value written is always true.
        output.WriteRawTag(32);
        output.WriteBool(Approval);
      }
      if (emblem_ != null) {
        // 42 = (5 << 3) | 2; the emblem is written with a length prefix, and an emblem with all
        // fields zero still writes as tag plus a zero length.
        output.WriteRawTag(42);
        output.WriteMessage(Emblem);
      }
      if (Language != global::selrizo.Language.LUnknown) {
        output.WriteRawTag(48);
        // 48 = (6 << 3) | 0; the enum goes as its int varint.
        output.WriteEnum((int) Language);
      }
    }

    /// <summary>
    /// Must predict the exact number of bytes WriteTo emits, because an enclosing message writes
    /// that value as this message's length prefix.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Title.Length != 0) {
        // Counts the length prefix plus UTF-8 bytes, not characters: Title "Abc" gives 1 + 1 + 3 =
        // 5, and non-ASCII characters take more than one byte each.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Title);
      }
      if (Motto.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Motto);
      }
      if (MinManagerLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MinManagerLevel);
      }
      if (Approval != false) {
        // Tag byte plus one byte, since true always encodes as the single byte 1.
        size += 1 + 1;
      }
      if (emblem_ != null) {
        // Includes the length prefix; an emblem with Type = 3 and the rest zero is 2 bytes of
        // body, so this adds 1 + 1 + 2 = 4.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Emblem);
      }
      if (Language != global::selrizo.Language.LUnknown) {
        // Enum values are sized as int32 varints, so a negative enum value would take 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Language);
      }
      return size;
    }

    /// <summary>
    /// Overlays non-default fields of other; a null other is ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AllianceShort other) {
      if (other == null) {
        return;
      }
      if (other.Title.Length != 0) {
        // other.Title is never null, so this setter cannot throw here.
        Title = other.Title;
      }
      if (other.Motto.Length != 0) {
        Motto = other.Motto;
      }
      if (other.MinManagerLevel != 0) {
        MinManagerLevel = other.MinManagerLevel;
      }
      if (other.Approval != false) {
        Approval = other.Approval;
      }
      // A set emblem is merged field by field into any emblem already held, not swapped in, so
      // emblem fields left at zero in other keep their old values here.
      if (other.emblem_ != null) {
        if (emblem_ == null) {
          emblem_ = new global::selrizo.AllianceEmblem();
        }
        Emblem.MergeFrom(other.Emblem);
      }
      if (other.Language != global::selrizo.Language.LUnknown) {
        Language = other.Language;
      }
    }

    /// <summary>
    /// Reads tag and value pairs until ReadTag returns 0; a scalar field that repeats keeps its
    /// last value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Wire types here must match WriteTo; a Title sent as a varint would fall to default and
          // be skipped.
          case 10: {
            // Decodes UTF-8; a later occurrence of field 1 replaces the earlier one.
            Title = input.ReadString();
            break;
          }
          case 18: {
            Motto = input.ReadString();
            break;
          }
          case 24: {
            MinManagerLevel = input.ReadInt32();
            break;
          }
          case 32: {
            // A varint other than 0 reads as true.
            Approval = input.ReadBool();
            break;
          }
          case 42: {
            // A repeated field 5 in the stream merges into the emblem already read instead of
            // replacing it.
            if (emblem_ == null) {
              emblem_ = new global::selrizo.AllianceEmblem();
            }
            // ReadMessage reads the length prefix, limits the stream to that many bytes and merges
            // them into emblem_, so reading stops at the emblem's end.
            input.ReadMessage(emblem_);
            break;
          }
          case 48: {
            // The cast keeps any number, including ones with no named Language member, so unknown
            // values survive a read and write again.
            language_ = (global::selrizo.Language) input.ReadEnum();
            break;
          }
        }
      }
    }

  }



  /// <summary>
  /// Emblem shape and colours as four plain ints; 0 in any of them means absent and is not sent.
  /// </summary>
  public sealed class AllianceEmblem : pb::IMessage<AllianceEmblem> {
    /// <summary>
    /// Factory for fresh AllianceEmblem instances during parsing.
    /// </summary>
    private static readonly pb::MessageParser<AllianceEmblem> _parser = new pb::MessageParser<AllianceEmblem>(() => new AllianceEmblem());

    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Plain int with no range check; 0 means unset and is not sent.
    /// </summary>
    private int type_;
    public const int FirstColorFieldNumber = 2;
    /// <summary>
    /// The colour fields hold any int; their meaning is not checked anywhere in this class.
    /// </summary>
    private int firstColor_;
    public const int SecondColorFieldNumber = 3;
    private int secondColor_;

    public const int BackgroundColorFieldNumber = 4;
    private int backgroundColor_;
    /// <summary>
    /// Shared parser; it creates an empty emblem and fills it through MergeFrom(CodedInputStream).
    /// </summary>
    public static pb::MessageParser<AllianceEmblem> Parser {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get {
        return _parser;
      }
    }

    public static pbr::MessageDescriptor Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get {
        // Index into the file's message list; it must stay aligned with this message's position
        // there.
        return global::selrizo.AllianceReflection.Descriptor.MessageTypes[6];
      }
    }

    /// <summary>
    /// Explicit interface member returning the static descriptor.
    /// </summary>
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get {
        return Descriptor;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceEmblem() {
    }

    /// <summary>
    /// Only value-type fields, so a field-by-field copy is fully independent.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceEmblem(AllianceEmblem other) : this() {
      type_ = other.type_;
      firstColor_ = other.firstColor_;
      secondColor_ = other.secondColor_;
      backgroundColor_ = other.backgroundColor_;
    }

    /// <summary>
    /// Returns an independent copy; AllianceShort's copy constructor relies on this for its deep
    /// copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllianceEmblem Clone() {
      return new AllianceEmblem(this);
    }

    /// <summary>
    /// No range check on the setter; the value is stored as given.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FirstColor {
      get { return firstColor_; }
      set {
        firstColor_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SecondColor {
      get { return secondColor_; }
      set {
        secondColor_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BackgroundColor {
      get { return backgroundColor_; }
      set {
        backgroundColor_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AllianceEmblem);
    }

    /// <summary>
    /// Equal only when all four ints match; a fresh emblem equals another fresh emblem.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AllianceEmblem other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Type != other.Type) return false;
      if (FirstColor != other.FirstColor) return false;
      if (SecondColor != other.SecondColor) return false;
      if (BackgroundColor != other.BackgroundColor) return false;
      return true;
    }

    /// <summary>
    /// XORs non-zero fields into a seed of 1: Type = 3 and FirstColor = 5 give 1 ^ 3 ^ 5 = 7, and
    /// an all-zero emblem gives 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Type != 0) hash ^= Type.GetHashCode();
      if (FirstColor != 0) hash ^= FirstColor.GetHashCode();
      if (SecondColor != 0) hash ^= SecondColor.GetHashCode();
      if (BackgroundColor != 0) hash ^= BackgroundColor.GetHashCode();
      return hash;
    }

    /// <summary>
    /// JSON form for diagnostics.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes only non-zero fields, in field order; an all-zero emblem writes no bytes at all.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Type != 0) {
        // Tags 8, 16, 24, 32 are fields 1 to 4 as varints, the same numbers the reader switches
        // on.
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
      if (FirstColor != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(FirstColor);
      }
      if (SecondColor != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(SecondColor);
      }
      if (BackgroundColor != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(BackgroundColor);
      }
    }

    /// <summary>
    /// One tag byte plus varint size for each non-zero field; Type = 3 alone gives 2, which
    /// AllianceShort adds to its own tag and length prefix.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != 0) {
        // A colour packed above 0x7FFFFFFF reads as negative and costs 1 + 10 bytes on the wire.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (FirstColor != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FirstColor);
      }
      if (SecondColor != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SecondColor);
      }
      if (BackgroundColor != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BackgroundColor);
      }
      return size;
    }

    /// <summary>
    /// Copies only non-zero fields of other; a null other is ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AllianceEmblem other) {
      if (other == null) {
        return;
      }
      // Zero is treated as not set, so a merged emblem cannot reset a field to 0.
      if (other.Type != 0) {
        Type = other.Type;
      }
      if (other.FirstColor != 0) {
        FirstColor = other.FirstColor;
      }
      if (other.SecondColor != 0) {
        SecondColor = other.SecondColor;
      }
      if (other.BackgroundColor != 0) {
        BackgroundColor = other.BackgroundColor;
      }
    }

    /// <summary>
    /// Reads fields until ReadTag returns 0; inside AllianceShort that happens at the emblem's
    /// length limit.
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
            // A repeated field 1 in the stream overwrites the earlier value; the last occurrence
            // wins.
            Type = input.ReadInt32();
            break;
          }
          case 16: {
            FirstColor = input.ReadInt32();
            break;
          }
          case 24: {
            SecondColor = input.ReadInt32();
            break;
          }
          case 32: {
            // Last of the four known tags; any other tag goes to the default branch and is
            // skipped.
            BackgroundColor = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

/*
 * Builds, once, the protobuf file descriptor that describes 23 top-level message types and one
 * enum, and exposes it through Descriptor. The static constructor decodes a Base64 block into
 * serialized descriptor bytes and links them to the descriptors of the enum, resource and alliance
 * reflection classes. It then binds each message and the enum to its CLR class, parser and
 * property names. Reflection, JSON formatting and descriptor lookups on these types rely on that
 * binding, so the type table must stay in step with the descriptor bytes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  /// <summary>Holder for reflection information generated from team.proto</summary>
  public static class TeamReflection {

    #region Descriptor
    /// <summary>File descriptor for team.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property runs the static constructor first if it has not run yet, so the
      // getter never returns a half-built descriptor, and every call returns the same instance. If
      // construction threw, this access throws TypeInitializationException instead.
      get { return descriptor; }
    }
    /// <summary>
    /// Set once by the static constructor and read only through Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this constructor at most once, before the first access to a static member,
    /// and other threads that touch the class wait until it finishes. Evaluating the three
    /// dependency Descriptor properties in the call below runs those classes' static constructors
    /// first if needed, so the imported files are built before this one. An exception here leaves
    /// the class unusable for the rest of the process.
    /// </summary>
    static TeamReflection() {
      // string.Concat joins the chunks into one Base64 text, and Convert.FromBase64String turns it
      // into the serialized descriptor. The text must stay exactly as it is. A malformed chunk
      // throws FormatException here, and an altered but still valid one makes the parsing or type
      // binding below fail or disagree with the classes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cgp0ZWFtLnByb3RvEgVsbHhsbBoKZW51bS5wcm90bxoOcmVzb3VyY2UucHJv",
            "dG8aDmFsbGlhbmNlLnByb3RvIlIKF01hc3RlckNsYXNzU3RhcnRSZXF1ZXN0",
            "EhEKCWtpY2tlcl9pZBgBIAEoBRIkCgR0eXBlGAIgASgOMhYubGx4bGwuTWFz",
            "dGVyQ2xhc3NUeXBlIrYBChhNYXN0ZXJDbGFzc1N0YXJ0UmVzcG9uc2USJAoE",
            "dHlwZRgBIAEoDjIWLmxseGxsLk1hc3RlckNsYXNzVHlwZRIRCglraWNrZXJf",
            "aWQYAiABKAUSEAoIZW5kX3RpbWUYAyABKAMSLgoPcmVzb3VyY2VfdXBkYXRl",
            "GAQgASgLMhUubGx4bGwuUmVzb3VyY2VVcGRhdGUSHwoXZnJlZV9tYXN0ZXJf",
            "Y2xhc3Nfc2xvdHMYBSABKAUifgoYTWFzdGVyQ2xhc3NUaW1lRW5kUmVzdWx0",
            "EhEKCWtpY2tlcl9pZBgBIAEoBRIfChdmcmVlX21hc3Rlcl9jbGFzc19zbG90",
            "cxgCIAEoBRIuCg9yZXNvdXJjZV91cGRhdGUYAyABKAsyFS5sbHhsbC5SZXNv",
            "dXJjZVVwZGF0ZSJpChFNYXN0ZXJDbGFzc1Jlc3VsdBIRCglraWNrZXJfaWQY",
            "ASABKAUSJQoMY29tYmluYXRpb25zGAIgAygOMg8ubGx4bGwuUG9zaXRpb24S",
            "GgoFcGVya3MYAyADKAsyCy5sbHhsbC5QZXJrImkKE01hc3RlckNsYXNzQ29t",
            "cGxldGUSEQoJa2lja2VyX2lkGAEgASgFEiQKC2NvbWJpbmF0aW9uGAIgASgO",
            "Mg8ubGx4bGwuUG9zaXRpb24SGQoEcGVyaxgDIAEoCzILLmxseGxsLlBlcmsi",
            "JAoQR2VuZXJhdGVUcmFuc2ZlchIQCghib29zdGVycxgBIAEoCCLiBQoSTWFu",
            "YWdlclByb2ZpbGVJbmZvEhIKCnByb2ZpbGVfaWQYASABKAMSFAoMZGlzcGxh",
            "eV9uYW1lGAIgASgJEh0KBnRzaGlydBgDIAEoCzINLmxseGxsLlRzaGlydBIS",
            "Cgpjb3VudHJ5X2lkGAQgASgFEhUKDW1hbmFnZXJfbGV2ZWwYBSABKAUSEQoJ",
            "dmlwX2xldmVsGAYgASgFEg0KBXRvcDExGAcgASgFEiUKCGFsbGlhbmNlGAgg",
            "ASgLMhMubGx4bGwuQWxsaWFuY2VJbmZvEkYKD3dvbl90b3VybmFtZW50cxgJ",
            "IAMoCzItLmxseGxsLk1hbmFnZXJQcm9maWxlSW5mby5Xb25Ub3VybmFtZW50",
            "c0VudHJ5Eh4KB2tpY2tlcnMYCiADKAsyDS5sbHhsbC5LaWNrZXISGAoQcHZw",
            "X2xlYWd1ZV9sZXZlbBgLIAEoBRIZChFwdnBfbGVhZ3VlX3BvaW50cxgMIAEo",
            "BRILCgNlbG8YDSABKAUSDwoHbWF4X2VsbxgOIAEoBRIcChR3b3JsZF90b3Vy",
            "X3dpbl9jb3VudBgPIAEoBRIjChtjaGFtcGlvbmhpcF9kaXZpc2lvbl9udW1i",
            "ZXIYECABKAUSIwobY2hhbXBpb25oaXBfcGxheWVyX3Bvc2l0aW9uGBEgASgF",
            "Eg0KBXBybzExGBIgASgFEhIKCnJhbmtfbGV2ZWwYEyABKAUSHAoUcHZwX2xl",
            "YWd1ZV93aW5fY291bnQYFCABKAUSEwoLY3JlYXRlX2RhdGUYFSABKAMSDgoG",
            "b25saW5lGBYgASgIEhgKEGxhc3Rfb25saW5lX2RhdGUYFyABKAMSGwoTZmF2",
            "b3VyaXRlX2Zvcm1hdGlvbhgYIAEoCRIYChBmYXZvdXJpdGVfdGFjdGljGBkg",
            "ASgFGjUKE1dvblRvdXJuYW1lbnRzRW50cnkSCwoDa2V5GAEgASgFEg0KBXZh",
            "bHVlGAIgASgFOgI4ASJDChFVcGRhdGVLaWNrZXJTa2lsbBIRCglraWNrZXJf",
            "aWQYASABKAUSGwoFc2tpbGwYAiABKAsyDC5sbHhsbC5Ta2lsbCLEBAoGS2lj",
            "a2VyEgoKAmlkGAEgASgFEhUKDWZpcnN0X25hbWVfcnUYAiABKAkSFAoMbGFz",
            "dF9uYW1lX3J1GAMgASgJEhUKDWZpcnN0X25hbWVfZW4YBCABKAkSFAoMbGFz",
            "dF9uYW1lX2VuGAUgASgJEhIKCmNvdW50cnlfaWQYBiABKAUSDgoGbnVtYmVy",
            "GAcgASgFEiEKCHBvc2l0aW9uGAggASgOMg8ubGx4bGwuUG9zaXRpb24SJAoL",
            "Y29tYmluYXRpb24YCSABKA4yDy5sbHhsbC5Qb3NpdGlvbhINCgVsZXZlbBgK",
            "IAEoBRIOCgZyYXJpdHkYCyABKAUSDgoGdGFsZW50GAwgASgFEh0KBHJhY2UY",
            "DSABKA4yDy5sbHhsbC5SYWNlVHlwZRISCgpoZWFkX3BhcnRzGA4gAygFEhsK",
            "BXNraWxsGA8gASgLMgwubGx4bGwuU2tpbGwSIQoLZXh0cmFfc2tpbGwYECAB",
            "KAsyDC5sbHhsbC5Ta2lsbBIUCgxza2lsbF9wb2ludHMYESABKAUSGgoFcGVy",
            "a3MYEiADKAsyCy5sbHhsbC5QZXJrEigKDG1hc3Rlcl9jbGFzcxgTIAEoCzIS",
            "LmxseGxsLk1hc3RlckNsYXNzEhkKEXRyYWluaW5nX2VuZF9kYXRlGBQgASgD",
            "EiEKBmluanVyeRgVIAEoDjIRLmxseGxsLkluanVyeVR5cGUSGgoSaW5qdXJ5",
            "X3VwZGF0ZV90aW1lGBYgASgDEg8KB2Rpc3F1YWwYFyABKAUiNAoEUGVyaxId",
            "CgR0eXBlGAEgASgOMg8ubGx4bGwuUGVya1R5cGUSDQoFbGV2ZWwYAiABKAUi",
            "tQEKBVNraWxsEhIKCm9uZV9vbl9vbmUYASABKAUSEAoIcmVhY3Rpb24YAiAB",
            "KAUSFAoMZ2tfdGVjaG5pY2FsGAMgASgFEhMKC3Bvc2l0aW9uaW5nGAQgASgF",
            "EhAKCHNob290aW5nGAUgASgFEg8KB3Bhc3NpbmcYBiABKAUSEQoJZHJpYmJs",
            "aW5nGAcgASgFEhAKCHRhY2tsaW5nGAggASgFEhMKC2F0aGxldGljaXNtGAkg",
            "ASgFIl8KC01hc3RlckNsYXNzEh0KFW1hc3Rlcl9jbGFzc19lbmRfZGF0ZRgB",
            "IAEoAxIxChFtYXN0ZXJfY2xhc3NfdHlwZRgCIAEoDjIWLmxseGxsLk1hc3Rl",
            "ckNsYXNzVHlwZSItCgtJbml0aWFsVGVhbRIeCgdraWNrZXJzGAEgAygLMg0u",
            "bGx4bGwuS2lja2VyIlwKCFN0cmF0ZWd5EhYKDmdlbmVyYWxfdGFjdGljGAEg",
            "ASgFEhIKCnBhc3Nfc3R5bGUYAiABKAUSEgoKcGxheV9zdHlsZRgDIAEoBRIQ",
            "CghwcmVzc2luZxgEIAEoCCKBAQoJVGVhbVJvbGVzEhMKC2Nvcm5lcl9sZWZ0",
            "GAEgAygFEhQKDGNvcm5lcl9yaWdodBgCIAMoBRIWCg5mcmVlX2tpY2tfbGVm",
            "dBgDIAMoBRIXCg9mcmVlX2tpY2tfcmlnaHQYBCADKAUSGAoQcGVuYWx0eV9z",
            "aG9vdGVycxgFIAMoBSJdCgZUc2hpcnQSFQoNcHJpbWFyeV9jb2xvchgBIAEo",
            "BRIXCg9zZWNvbmRhcnlfY29sb3IYAiABKAUSDAoEdHlwZRgDIAEoBRIVCg10",
            "ZXJuYXJ5X2NvbG9yGAQgASgFImkKFFVwZGF0ZVRhY3RpY3NSZXF1ZXN0EiEK",
            "CHN0cmF0ZWd5GAEgASgLMg8ubGx4bGwuU3RyYXRlZ3kSLgoVdGVhbV9idWls",
            "ZGVyX3N0cmF0ZWd5GAIgASgLMg8ubGx4bGwuU3RyYXRlZ3kihAEKFlRyYWlu",
            "aW5nQ29tcGxldGVSZXN1bHQSHQoGa2lja2VyGAEgASgLMg0ubGx4bGwuS2lj",
            "a2VyEhsKE2ZyZWVfdHJhaW5pbmdfc2xvdHMYAiABKAUSLgoPcmVzb3VyY2Vf",
            "dXBkYXRlGAMgASgLMhUubGx4bGwuUmVzb3VyY2VVcGRhdGUiMgoMU3Vic3Rp",
            "dHV0aW9uEg4KBndob19pZBgBIAEoBRISCgpieV93aG9tX2lkGAIgASgFIp8C",
            "CglGb3JtYXRpb24SIQoIc3RyYXRlZ3kYASABKAsyDy5sbHhsbC5TdHJhdGVn",
            "eRIfCgVyb2xlcxgCIAEoCzIQLmxseGxsLlRlYW1Sb2xlcxI+ChBwbGF5ZXJz",
            "X29uX2ZpZWxkGAMgAygLMiQubGx4bGwuRm9ybWF0aW9uLlBsYXllcnNPbkZp",
            "ZWxkRW50cnkSKgoNc3Vic3RpdHV0aW9ucxgEIAMoCzITLmxseGxsLlN1YnN0",
            "aXR1dGlvbhIaChJwbGF5ZXJzX2luX3Jlc2VydmUYBSADKAUaRgoTUGxheWVy",
            "c09uRmllbGRFbnRyeRILCgNrZXkYASABKAUSHgoFdmFsdWUYAiABKA4yDy5s",
            "bHhsbC5Qb3NpdGlvbjoCOAEibwoWVXBkYXRlRm9ybWF0aW9uUmVxdWVzdBIj",
            "Cglmb3JtYXRpb24YASABKAsyEC5sbHhsbC5Gb3JtYXRpb24SMAoWdGVhbV9i",
            "dWlsZGVyX2Zvcm1hdGlvbhgCIAEoCzIQLmxseGxsLkZvcm1hdGlvbiJICgxE",
            "ZWJ1Z0tpY2tlcnMSJQoEdHlwZRgBIAEoDjIXLmxseGxsLkRlYnVnUmVxdWVz",
            "dFR5cGUSEQoJa2lja2VyX2lkGAIgASgFIjgKDlVwZGF0ZWRLaWNrZXJzEiYK",
            "D3VwZGF0ZWRfa2lja2VycxgBIAMoCzINLmxseGxsLktpY2tlcipoChBEZWJ1",
            "Z1JlcXVlc3RUeXBlEggKBEhFQUwQABIUChBQVVRfTElHSFRfSU5KVVJZEAES",
            "FAoQUFVUX0hFQVZZX0lOSlVSWRACEhEKDVJFU0VUX0RJU1FVQUwQAxILCgdE",
            "SVNRVUFMEARCCqoCB3NlbHJpem9iBnByb3RvMw=="));
      // FromGeneratedCode parses the bytes, resolves the file's imports against the three
      // dependency descriptors, then binds CLR types by position: the first array holds the file's
      // single enum type, the second one entry per message in descriptor order. Each entry names
      // the class, its static Parser and its property names in field order, followed by oneof
      // names, nested enums and nested types. These are null except ManagerProfileInfo's and
      // Formation's one-element nested arrays, whose null marks a nested type without its own CLR
      // class. UpdatedKickers_ ends in an underscore because C# forbids a member named like its
      // enclosing type.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::selrizo.EnumReflection.Descriptor, global::selrizo.ResourceReflection.Descriptor, global::selrizo.AllianceReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::selrizo.DebugRequestType), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.MasterClassStartRequest), global::selrizo.MasterClassStartRequest.Parser, new[]{ "KickerId", "Type" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.MasterClassStartResponse), global::selrizo.MasterClassStartResponse.Parser, new[]{ "Type", "KickerId", "EndTime", "ResourceUpdate", "FreeMasterClassSlots" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.MasterClassTimeEndResult), global::selrizo.MasterClassTimeEndResult.Parser, new[]{ "KickerId", "FreeMasterClassSlots", "ResourceUpdate" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.MasterClassResult), global::selrizo.MasterClassResult.Parser, new[]{ "KickerId", "Combinations", "Perks" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.MasterClassComplete), global::selrizo.MasterClassComplete.Parser, new[]{ "KickerId", "Combination", "Perk" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.GenerateTransfer), global::selrizo.GenerateTransfer.Parser, new[]{ "Boosters" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.ManagerProfileInfo), global::selrizo.ManagerProfileInfo.Parser, new[]{ "ProfileId", "DisplayName", "Tshirt", "CountryId", "ManagerLevel", "VipLevel", "Top11", "Alliance", "WonTournaments", "Kickers", "PvpLeagueLevel", "PvpLeaguePoints", "Elo", "MaxElo", "WorldTourWinCount", "ChampionhipDivisionNumber", "ChampionhipPlayerPosition", "Pro11", "RankLevel", "PvpLeagueWinCount", "CreateDate", "Online", "LastOnlineDate", "FavouriteFormation", "FavouriteTactic" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.UpdateKickerSkill), global::selrizo.UpdateKickerSkill.Parser, new[]{ "KickerId", "Skill" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.Kicker), global::selrizo.Kicker.Parser, new[]{ "Id", "FirstNameRu", "LastNameRu", "FirstNameEn", "LastNameEn", "CountryId", "Number", "Position", "Combination", "Level", "Rarity", "Talent", "Race", "HeadParts", "Skill", "ExtraSkill", "SkillPoints", "Perks", "MasterClass", "TrainingEndDate", "Injury", "InjuryUpdateTime", "Disqual" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.Perk), global::selrizo.Perk.Parser, new[]{ "Type", "Level" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.Skill), global::selrizo.Skill.Parser, new[]{ "OneOnOne", "Reaction", "GkTechnical", "Positioning", "Shooting", "Passing", "Dribbling", "Tackling", "Athleticism" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.MasterClass), global::selrizo.MasterClass.Parser, new[]{ "MasterClassEndDate", "MasterClassType" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.InitialTeam), global::selrizo.InitialTeam.Parser, new[]{ "Kickers" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.Strategy), global::selrizo.Strategy.Parser, new[]{ "GeneralTactic", "PassStyle", "PlayStyle", "Pressing" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.TeamRoles), global::selrizo.TeamRoles.Parser, new[]{ "CornerLeft", "CornerRight", "FreeKickLeft", "FreeKickRight", "PenaltyShooters" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.Tshirt), global::selrizo.Tshirt.Parser, new[]{ "PrimaryColor", "SecondaryColor", "Type", "TernaryColor" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.UpdateTacticsRequest), global::selrizo.UpdateTacticsRequest.Parser, new[]{ "Strategy", "TeamBuilderStrategy" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.TrainingCompleteResult), global::selrizo.TrainingCompleteResult.Parser, new[]{ "Kicker", "FreeTrainingSlots", "ResourceUpdate" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.Substitution), global::selrizo.Substitution.Parser, new[]{ "WhoId", "ByWhomId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.Formation), global::selrizo.Formation.Parser, new[]{ "Strategy", "Roles", "PlayersOnField", "Substitutions", "PlayersInReserve" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.UpdateFormationRequest), global::selrizo.UpdateFormationRequest.Parser, new[]{ "Formation", "TeamBuilderFormation" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.DebugKickers), global::selrizo.DebugKickers.Parser, new[]{ "Type", "KickerId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.UpdatedKickers), global::selrizo.UpdatedKickers.Parser, new[]{ "UpdatedKickers_" }, null, null, null)
          }));
    }
    #endregion

  }

}

#endregion Designer generated code

/*
 * Builds, once per process, the file descriptor for pvp.proto that this namespace's message
 * classes use for reflection. The static constructor decodes an embedded serialized descriptor,
 * links it to the descriptors it depends on, and pairs each message in it with a CLR type, a
 * parser and property names. Message classes such as PvPTimeView reach their own descriptor
 * through Descriptor.MessageTypes with a fixed index, so that index and the order of the type list
 * here must agree.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  /// <summary>Holder for reflection information generated from pvp.proto</summary>
  public static class PvpReflection {

    #region Descriptor
    /// <summary>File descriptor for pvp.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the shared descriptor. PvPTimeView.Descriptor reads MessageTypes[6] from it, which
      // is the PvPTimeView entry, since Cards, Injuries, TeamScore, PvPTimeResult, PvPTimeOrder
      // and PvPTimeInfo are listed before it.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor, which the runtime runs once, so every caller sees
    /// the same descriptor instance and never sees it as null.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs before the first use of Descriptor. Reading the dependency descriptors inside it runs
    /// their own static constructors first, so the referenced files are built before this one.
    /// </summary>
    static PvpReflection() {
      // The Base64 chunks are joined and decoded into the serialized descriptor bytes. A change to
      // any chunk that breaks the Base64 format makes FromBase64String throw FormatException here,
      // and the failed type initializer then makes every later use of this class throw as well.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CglwdnAucHJvdG8SBWxseGxsGgplbnVtLnByb3RvGgtsbHhsbC5wcm90bxoK",
            "dGVhbS5wcm90bxoOYWxsaWFuY2UucHJvdG8aDnJlc291cmNlLnByb3RvGgpw",
            "YWNrLnByb3RvGh5nb29nbGUvcHJvdG9idWYvd3JhcHBlcnMucHJvdG8iOQoF",
            "Q2FyZHMSEQoJa2lja2VyX2lkGAEgASgFEh0KBHR5cGUYAiABKA4yDy5sbHhs",
            "bC5DYXJkVHlwZSJACghJbmp1cmllcxIRCglraWNrZXJfaWQYASABKAUSIQoG",
            "aW5qdXJ5GAIgASgOMhEubGx4bGwuSW5qdXJ5VHlwZSJ/CglUZWFtU2NvcmUS",
            "EgoKcHJvZmlsZV9pZBgBIAEoAxINCgVzY29yZRgCIAEoBRIPCgdwZW5hbHR5",
            "GAMgASgFEhsKBWNhcmRzGAQgAygLMgwubGx4bGwuQ2FyZHMSIQoIaW5qdXJp",
            "ZXMYBSADKAsyDy5sbHhsbC5Jbmp1cmllcyK1AQoNUHZQVGltZVJlc3VsdBIe",
            "CgVzdGF0ZRgBIAEoDjIPLmxseGxsLlB2UFN0YXRlEhAKCG1hdGNoX2lkGAIg",
            "ASgDEioKEGZpcnN0X3RlYW1fc2NvcmUYBCABKAsyEC5sbHhsbC5UZWFtU2Nv",
            "cmUSKwoRc2Vjb25kX3RlYW1fc2NvcmUYBSABKAsyEC5sbHhsbC5UZWFtU2Nv",
            "cmUSGQoRbWF0Y2hfcGVya3NfY291bnQYBiABKAUioQEKDFB2UFRpbWVPcmRl",
            "chIQCghtYXRjaF9pZBgBIAEoAxIeCgVzdGF0ZRgCIAEoDjIPLmxseGxsLlB2",
            "UFN0YXRlEhMKC3RpbWVvdXRfZW5kGAMgASgDEhoKBWZpcnN0GAsgASgLMgsu",
            "bGx4bGwuVGVhbRIbCgZzZWNvbmQYDCABKAsyCy5sbHhsbC5UZWFtEhEKCXRp",
            "bWVfc2VlZBgNIAEoAyLEAQoLUHZQVGltZUluZm8SEAoIbWF0Y2hfaWQYASAB",
            "KAMSHgoFc3RhdGUYAiABKA4yDy5sbHhsbC5QdlBTdGF0ZRIjCglmb3JtYXRp",
            "b24YAyABKAsyEC5sbHhsbC5Gb3JtYXRpb24SJwoNYm90X2Zvcm1hdGlvbhgE",
            "IAEoCzIQLmxseGxsLkZvcm1hdGlvbhIiCg1vcHBfdGVhbV9zeW5jGAUgASgL",
            "MgsubGx4bGwuVGVhbRIRCgl0aW1lX3NlZWQYBiABKAMiwwEKC1B2UFRpbWVW",
            "aWV3EhAKCG1hdGNoX2lkGAEgASgDEh4KBXN0YXRlGAIgASgOMg8ubGx4bGwu",
            "UHZQU3RhdGUSFwoPdGltZV9sZW5ndGhfc2VjGAMgASgFEhIKCmZpbmFsX3Rp",
            "bWUYBCABKAgSLgoQbGFzdF90aW1lX3Jlc3VsdBgFIAEoCzIULmxseGxsLlB2",
            "UFRpbWVSZXN1bHQSJQoHa2lja2VycxgGIAMoCzIULmxseGxsLlVwZGF0ZWRL",
            "aWNrZXIiqAEKBFRlYW0SEgoKcHJvZmlsZV9pZBgBIAEoAxIUCgxkaXNwbGF5",
            "X25hbWUYAiABKAkSEgoKY291bnRyeV9pZBgDIAEoBRIdCgZ0c2hpcnQYBCAB",
            "KAsyDS5sbHhsbC5Uc2hpcnQSHgoHa2lja2VycxgFIAMoCzINLmxseGxsLktp",
            "Y2tlchIjCglmb3JtYXRpb24YBiABKAsyEC5sbHhsbC5Gb3JtYXRpb24iwwEK",
            "DE1hdGNoUmVzdG9yZRIQCghtYXRjaF9pZBgBIAEoAxIeCgR0eXBlGAIgASgO",
            "MhAubGx4bGwuTWF0Y2hUeXBlEhcKD3N0YXJ0X3ZpZXdfdGltZRgDIAEoAxIf",
            "CgpmaXJzdF90ZWFtGAQgASgLMgsubGx4bGwuVGVhbRIgCgtzZWNvbmRfdGVh",
            "bRgFIAEoCzILLmxseGxsLlRlYW0SJQoLdGltZV9zdGF0ZXMYBiADKAsyEC5s",
            "bHhsbC5UaW1lU3RhdGUi0wEKCVRpbWVTdGF0ZRIiCglwdnBfc3RhdGUYASAB",
            "KA4yDy5sbHhsbC5QdlBTdGF0ZRIRCgl0aW1lX3NlZWQYAiABKAMSKQoPZmly",
            "c3RfZm9ybWF0aW9uGAMgASgLMhAubGx4bGwuRm9ybWF0aW9uEioKEHNlY29u",
            "ZF9mb3JtYXRpb24YBCABKAsyEC5sbHhsbC5Gb3JtYXRpb24SGQoRbmVlZF9z",
            "ZW5kX3JlcXVlc3QYBSABKAgSHQoVb3BwZW5lbnRfc2VudF9yZXF1ZXN0GAYg",
            "ASgIIkcKCVB2cFNlYXNvbhIRCglzZWFzb25faWQYASABKAMSEgoKc3RhcnRf",
            "ZGF0ZRgCIAEoAxITCgtmaW5pc2hfZGF0ZRgDIAEoAyKkAwoLTWF0Y2hGaW5p",
            "c2gSMwoQcmVzb3VyY2VfdXBkYXRlcxgBIAEoCzIZLmxseGxsLlJlc291cmNl",
            "VXBkYXRlTGlzdBI0ChByZXNvdXJjZV9saW1pdGVkGAIgASgLMhouZ29vZ2xl",
            "LnByb3RvYnVmLkJvb2xWYWx1ZRIwCg1zcG9uc29yX3BhY2tzGAMgASgLMhku",
            "bGx4bGwuU3BvbnNvclBhY2tzVXBkYXRlEisKBmxlYWd1ZRgEIAEoCzIbLmdv",
            "b2dsZS5wcm90b2J1Zi5JbnQzMlZhbHVlEikKEHNob3BfcGFja19yZXdhcmQY",
            "BSABKAsyDy5sbHhsbC5TaG9wUGFjaxItChBraWNrZXJzX2luanVyaWVzGAYg",
            "AygLMhMubGx4bGwuSW5qdXJ5S2lja2VyEikKDWtpY2tlcnNfY2FyZHMYByAD",
            "KAsyEi5sbHhsbC5LaWNrZXJDYXJkcxIsCg53b25fdG91cm5hbWVudBgIIAEo",
            "CzIULmxseGxsLldvblRvdXJuYW1lbnQSGAoQdG91cm5hbWVudF9zdGFnZRgJ",
            "IAEoBSI3Cg9QdnBCb3RzUmVzcG9uc2USJAoEYm90cxgBIAMoCzIWLmxseGxs",
            "LlB2cEJvdFNob3J0SW5mbyKnAgoPUHZwQm90U2hvcnRJbmZvEgoKAmlkGAEg",
            "ASgDEhEKCXRlYW1fbmFtZRgCIAEoCRISCgpjb3VudHJ5X2lkGAMgASgFEhMK",
            "C2FsbGlhbmNlX2lkGAQgASgDEhYKDmFsbGlhbmNlX3RpdGxlGAUgASgJEi4K",
            "D2FsbGlhbmNlX2VtYmxlbRgGIAEoCzIVLmxseGxsLkFsbGlhbmNlRW1ibGVt",
            "Eg0KBXRvcDExGAcgASgFEg0KBXBybzExGAggASgFEh0KBnRzaGlydBgJIAEo",
            "CzINLmxseGxsLlRzaGlydBILCgNlbG8YCiABKAUSFwoPc2hvcnRfZm9ybWF0",
            "aW9uGAsgASgJEiEKCHN0cmF0ZWd5GAwgASgLMg8ubGx4bGwuU3RyYXRlZ3ki",
            "NQoKUHZwTWVzc2FnZRITCgtvcHBvbmVudF9pZBgBIAEoAxISCgptZXNzYWdl",
            "X2lkGAIgASgFImsKEVN0YXJ0TWF0Y2hSZXF1ZXN0EiQKCm1hdGNoX3R5cGUY",
            "ASABKA4yEC5sbHhsbC5NYXRjaFR5cGUSMAoLb3Bwb25lbnRfaWQYAiABKAsy",
            "Gy5nb29nbGUucHJvdG9idWYuSW50NjRWYWx1ZSJYCg9EZWJ1Z1B2cFJlcXVl",
            "c3QSRQohcmVzZXRfc3VnZ2VzdGVkX29wcG9uZW50c190aW1lb3V0GAEgASgL",
            "MhouZ29vZ2xlLnByb3RvYnVmLkJvb2xWYWx1ZSpiCghQdlBTdGF0ZRILCgdM",
            "SU5FX1VQEAASDgoKRklSU1RfVElNRRABEg8KC1NFQ09ORF9USU1FEAISDAoI",
            "T1ZFUlRJTUUQAxILCgdQRU5BTFRZEAQSDQoJQ0FOQ0VMTEVEEAVCCqoCB3Nl",
            "bHJpem9iBnByb3RvMw=="));
      // FromGeneratedCode parses the bytes and resolves references against the seven dependency
      // descriptors in the array, including the protobuf wrapper types. The info tree names
      // PvPState as the one top-level enum, then gives one entry per message with its type, parser
      // and property names in field order; for PvPTimeView these are MatchId through Kickers,
      // matching its field numbers 1 to 6. The three nulls in each entry mean no oneofs, nested
      // enums or nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::selrizo.EnumReflection.Descriptor, global::selrizo.SelrizoReflection.Descriptor, global::selrizo.TeamReflection.Descriptor, global::selrizo.AllianceReflection.Descriptor, global::selrizo.ResourceReflection.Descriptor, global::selrizo.PackReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::selrizo.PvPState), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.Cards), global::selrizo.Cards.Parser, new[]{ "KickerId", "Type" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.Injuries), global::selrizo.Injuries.Parser, new[]{ "KickerId", "Injury" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.TeamScore), global::selrizo.TeamScore.Parser, new[]{ "ProfileId", "Score", "Penalty", "Cards", "Injuries" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.PvPTimeResult), global::selrizo.PvPTimeResult.Parser, new[]{ "State", "MatchId", "FirstTeamScore", "SecondTeamScore", "MatchPerksCount" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.PvPTimeOrder), global::selrizo.PvPTimeOrder.Parser, new[]{ "MatchId", "State", "TimeoutEnd", "First", "Second", "TimeSeed" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.PvPTimeInfo), global::selrizo.PvPTimeInfo.Parser, new[]{ "MatchId", "State", "Formation", "BotFormation", "OppTeamSync", "TimeSeed" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.PvPTimeView), global::selrizo.PvPTimeView.Parser, new[]{ "MatchId", "State", "TimeLengthSec", "FinalTime", "LastTimeResult", "Kickers" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.Team), global::selrizo.Team.Parser, new[]{ "ProfileId", "DisplayName", "CountryId", "Tshirt", "Kickers", "Formation" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.MatchRestore), global::selrizo.MatchRestore.Parser, new[]{ "MatchId", "Type", "StartViewTime", "FirstTeam", "SecondTeam", "TimeStates" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.TimeState), global::selrizo.TimeState.Parser, new[]{ "PvpState", "TimeSeed", "FirstFormation", "SecondFormation", "NeedSendRequest", "OppenentSentRequest" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.PvpSeason), global::selrizo.PvpSeason.Parser, new[]{ "SeasonId", "StartDate", "FinishDate" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.MatchFinish), global::selrizo.MatchFinish.Parser, new[]{ "ResourceUpdates", "ResourceLimited", "SponsorPacks", "League", "ShopPackReward", "KickersInjuries", "KickersCards", "WonTournament", "TournamentStage" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.PvpBotsResponse), global::selrizo.PvpBotsResponse.Parser, new[]{ "Bots" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.PvpBotShortInfo), global::selrizo.PvpBotShortInfo.Parser, new[]{ "Id", "TeamName", "CountryId", "AllianceId", "AllianceTitle", "AllianceEmblem", "Top11", "Pro11", "Tshirt", "Elo", "ShortFormation", "Strategy" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.PvpMessage), global::selrizo.PvpMessage.Parser, new[]{ "OpponentId", "MessageId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.StartMatchRequest), global::selrizo.StartMatchRequest.Parser, new[]{ "MatchType", "OpponentId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::selrizo.DebugPvpRequest), global::selrizo.DebugPvpRequest.Parser, new[]{ "ResetSuggestedOpponentsTimeout" }, null, null, null)
          }));
    }
    #endregion

  }

}

#endregion Designer generated code

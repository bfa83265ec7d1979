using System;
using System.Collections.Generic;
using Google.Protobuf.Collections;
using UnityEngine;

/// <summary>
/// Conversions between the protocol's messages and the client's and engine's types, and small
/// helpers on enums and strings.
/// </summary>
public static class Extensions
{
    #region Match

    /// <summary>
    /// The client's match types and the protocol's share their bit values.
    /// </summary>
    public static selrizo.MatchType TollxllMatch(GameLogic.MatchType matchType)
    {
        return (selrizo.MatchType)(int)matchType;
    }

    public static selrizo.PvPState ToPvPState(this Library11x11.TimeNumber timeNumber)
    {
        switch (timeNumber)
        {
            case Library11x11.TimeNumber.FIRST_TIME:
                return selrizo.PvPState.FirstTime;
            case Library11x11.TimeNumber.SECOND_TIME:
                return selrizo.PvPState.SecondTime;
            case Library11x11.TimeNumber.EXTRA_TIME:
                return selrizo.PvPState.Overtime;
            case Library11x11.TimeNumber.PENALTY_SHOOTOUT:
                return selrizo.PvPState.Penalty;
            default:
                throw new ArgumentOutOfRangeException(nameof(timeNumber), timeNumber, null);
        }
    }

    /// <summary>
    /// The period that a PvP state stands for; the line-up comes before the first time, so it
    /// gives the first time.
    /// </summary>
    public static Library11x11.TimeNumber FromPvPState(this selrizo.PvPState state)
    {
        switch (state)
        {
            case selrizo.PvPState.LineUp:
            case selrizo.PvPState.FirstTime:
                return Library11x11.TimeNumber.FIRST_TIME;
            case selrizo.PvPState.SecondTime:
                return Library11x11.TimeNumber.SECOND_TIME;
            case selrizo.PvPState.Overtime:
                return Library11x11.TimeNumber.EXTRA_TIME;
            case selrizo.PvPState.Penalty:
                return Library11x11.TimeNumber.PENALTY_SHOOTOUT;
            default:
                throw new ArgumentOutOfRangeException(nameof(state), state, null);
        }
    }

    /// <summary>
    /// The formation that the player sent for this state of a restored match; null when the
    /// match has no such state or the player has not sent one. The first formation of a state
    /// belongs to the first team.
    /// </summary>
    public static selrizo.Formation PlayerFormationForPvPState(this selrizo.MatchRestore restore, selrizo.PvPState state, long playerId)
    {
        var timeState = FindTimeState(restore, state);
        if (timeState == null)
        {
            return null;
        }
        return IsFirstTeam(restore, playerId) ? timeState.FirstFormation : timeState.SecondFormation;
    }

    public static selrizo.Formation OpponentFormationForPvPState(this selrizo.MatchRestore restore, selrizo.PvPState state, long playerId)
    {
        var timeState = FindTimeState(restore, state);
        if (timeState == null)
        {
            return null;
        }
        return IsFirstTeam(restore, playerId) ? timeState.SecondFormation : timeState.FirstFormation;
    }

    private static selrizo.TimeState FindTimeState(selrizo.MatchRestore restore, selrizo.PvPState state)
    {
        // The newest state wins if the server sent one twice.
        for (int i = restore.TimeStates.Count - 1; i >= 0; i--)
        {
            if (restore.TimeStates[i].PvpState == state)
            {
                return restore.TimeStates[i];
            }
        }
        return null;
    }

    private static bool IsFirstTeam(selrizo.MatchRestore restore, long playerId)
    {
        return restore.FirstTeam != null && restore.FirstTeam.ProfileId == playerId;
    }

    #endregion

    #region Kicker

    /// <summary>
    /// The engine's perks and the protocol's perk types share their order, so the values match.
    /// </summary>
    public static List<Library11x11.Pair<Library11x11.Perk, int>> PerksForGenerator(this RepeatedField<selrizo.Perk> perks)
    {
        var result = new List<Library11x11.Pair<Library11x11.Perk, int>>(perks.Count);
        foreach (var perk in perks)
        {
            result.Add(new Library11x11.Pair<Library11x11.Perk, int>((Library11x11.Perk)perk.Type, perk.Level));
        }
        return result;
    }

    /// <summary>
    /// One skill's value from the protocol's skill set; a kicker without extra skills has none
    /// set, which reads as 0.
    /// </summary>
    public static int SkillFromProto(this selrizo.Skill skills, Library11x11.Skill skill)
    {
        if (skills == null)
        {
            return 0;
        }
        switch (skill)
        {
            case Library11x11.Skill.ONE_ON_ONE:
                return skills.OneOnOne;
            case Library11x11.Skill.REACTION:
                return skills.Reaction;
            case Library11x11.Skill.GK_TECHNICAL:
                return skills.GkTechnical;
            case Library11x11.Skill.POSITIONING:
                return skills.Positioning;
            case Library11x11.Skill.SHOOTING:
                return skills.Shooting;
            case Library11x11.Skill.PASSING:
                return skills.Passing;
            case Library11x11.Skill.TECHNICAL:
                return skills.Dribbling;
            case Library11x11.Skill.TACKLING:
                return skills.Tackling;
            case Library11x11.Skill.ATHLETICISM:
                return skills.Athleticism;
            default:
                throw new ArgumentOutOfRangeException(nameof(skill), skill, null);
        }
    }

    #endregion

    #region Sponsor pack

    /// <summary>
    /// OpenTime is the server time in milliseconds at which the opening ends; 0 until it starts.
    /// </summary>
    public static PackState GetPackState(this selrizo.SponsorPack pack)
    {
        if (pack.OpenTime == 0)
        {
            return PackState.OpeningNotStarted;
        }
        return GameLogic.Utils.ConvertServerTimeFromMs(pack.OpenTime) <= GameLogic.Utils.GetSelravexTime()
            ? PackState.OpeningComplete
            : PackState.OpeningInProgress;
    }

    /// <summary>
    /// True once the opening has started, whether it still runs or has ended.
    /// </summary>
    public static bool IsOpeningInProgress(this selrizo.SponsorPack pack)
    {
        return pack.GetPackState() != PackState.OpeningNotStarted;
    }

    /// <summary>
    /// Seconds until the opening ends; 0 or less once it has ended.
    /// </summary>
    public static long GetOpenTimeLeft(this selrizo.SponsorPack pack)
    {
        return GameLogic.Utils.GetTimeToServerEndTime(pack.OpenTime);
    }

    /// <summary>
    /// Sponsor pack ids follow their rarities from SPONSOR_PACK_FIRST_ID on.
    /// </summary>
    public static int GetRarity(this selrizo.SponsorPack pack)
    {
        return pack.PackId - GameLogic.Utils.SPONSOR_PACK_FIRST_ID;
    }

    #endregion

    #region Formation

    /// <summary>
    /// True when both strategies are the same.
    /// </summary>
    public static bool CompareTo(this selrizo.Strategy strategy, selrizo.Strategy other)
    {
        return Equals(strategy, other);
    }

    /// <summary>
    /// True when both hold the same players in the same order for every set piece.
    /// </summary>
    public static bool CompareTo(this selrizo.TeamRoles roles, selrizo.TeamRoles other)
    {
        return Equals(roles, other);
    }

    /// <summary>
    /// The ids of the players placed on the set pieces of one kind, left side first.
    /// </summary>
    public static List<int> GetRolesByType(this selrizo.TeamRoles roles, FootballerRole role)
    {
        var ids = new List<int>();
        switch (role)
        {
            case FootballerRole.FreeKick:
                ids.AddRange(roles.FreeKickLeft);
                ids.AddRange(roles.FreeKickRight);
                break;
            case FootballerRole.Corner:
                ids.AddRange(roles.CornerLeft);
                ids.AddRange(roles.CornerRight);
                break;
            case FootballerRole.Penalty:
                ids.AddRange(roles.PenaltyShooters);
                break;
        }
        return ids;
    }

    #endregion

    #region Resources

    public static Sprite GetResourceIconBig(this selrizo.ResourceType resourceType)
    {
        return GameLogic.Utils.GetResourceIconBig(resourceType);
    }

    #endregion

    #region Enums and strings

    public static T SetFlag<T>(this T value, T flag) where T : struct, Enum
    {
        return (T)Enum.ToObject(typeof(T), Convert.ToInt64(value) | Convert.ToInt64(flag));
    }

    public static bool HasFlag<T>(T value, T flag) where T : struct, Enum
    {
        long flagBits = Convert.ToInt64(flag);
        return (Convert.ToInt64(value) & flagBits) == flagBits;
    }

    /// <summary>
    /// The value of the member of an enum type named by a string; 0 when no member has that name.
    /// </summary>
    public static int EnumIntValue(string name, Type enumType, bool ignoreCase)
    {
        var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
        foreach (var memberName in Enum.GetNames(enumType))
        {
            if (string.Equals(memberName, name, comparison))
            {
                return Convert.ToInt32(Enum.Parse(enumType, memberName));
            }
        }
        return 0;
    }

    public static bool IsNullOrEmpty(this string value)
    {
        return string.IsNullOrEmpty(value);
    }

    #endregion
}

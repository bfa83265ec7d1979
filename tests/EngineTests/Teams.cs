/*
 * Loads the engine's generator once from the data files under the test output's
 * Resources/Generator folder, then builds a match order for each of two sides, each with eleven
 * starters and four substitutes. Match is the entry point. The static constructor runs before any
 * of the class's statics are used, so Generator.init always comes before the first order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Library11x11;
using Xunit;

// The engine keeps its configuration, ball physics and debug shapes in statics, so its tests run
// one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The engine loaded once from the client's data files, and two elevens whose orders are built
/// the way the client's BaseTeam builds one.
/// </summary>
static class Teams
{
    static readonly Positions[] HomeFormation = { Positions.GK, Positions.LD, Positions.CD_1_2, Positions.CD_2_2, Positions.RD,
        Positions.LM, Positions.CM_1_2, Positions.CM_2_2, Positions.RM, Positions.CF_1_2, Positions.CF_2_2 };
    static readonly Positions[] GuestFormation = { Positions.GK, Positions.LD, Positions.CD_1_3, Positions.CD_2_3, Positions.CD_3_3,
        Positions.DM, Positions.CM_1_2, Positions.CM_2_2, Positions.LF, Positions.CF, Positions.RF };
    static readonly Positions[] Bench = { Positions.GK, Positions.CD, Positions.CM, Positions.CF };

    static Teams()
    {
        string folder = Path.Combine(AppContext.BaseDirectory, "Resources", "Generator");
        // The mult files are sorted by ordinal name, so the list does not depend on the order the
        // file system lists them in; each pair is a file name without its extension and that
        // file's text.
        List<Pair<string, string>> mults = Directory.GetFiles(Path.Combine(folder, "Mults")).OrderBy(f => f, StringComparer.Ordinal)
            .Select(f => new Pair<string, string>(Path.GetFileNameWithoutExtension(f), File.ReadAllText(f))).ToList();
        Generator.init(File.ReadAllText(Path.Combine(folder, "config.xml")), File.ReadAllText(Path.Combine(folder, "triggers.xml")), mults);
    }

    public static MatchOrder Match(int seed, int homeSkill = 5, int guestSkill = 5, Library11x11.MatchType type = Library11x11.MatchType.PLAYOFF)
    {
        return new MatchOrder(Order(TeamType.HOME, HomeFormation, homeSkill), Order(TeamType.GUEST, GuestFormation, guestSkill), seed, type);
    }

    static Order Order(TeamType type, Positions[] formation, int skill)
    {
        Order order = new Order(type);
        // Home players are numbered 1 to 15 and guests 101 to 115, so numbers and footballer ids
        // never clash between the sides.
        int number = type == TeamType.HOME ? 1 : 101;
        foreach (Positions position in formation)
            order.FirstTeam.Add(Player(number++, type, position, position, skill));
        foreach (Positions position in Bench)
            order.Substitutes.Add(Player(number++, type, position, Positions.NONE, skill));
        // Set pieces go to the midfielders and the penalty to the first forward, as a manager
        // would choose them.
        order.LeftCornerList.Add(order.FirstTeam[5]);
        order.RightCornerList.Add(order.FirstTeam[8]);
        order.LeftFreekickList.Add(order.FirstTeam[6]);
        order.RightFreekickList.Add(order.FirstTeam[7]);
        // This gives the last five starters in reverse order: for the home side CF_2_2, CF_1_2,
        // RM, CM_2_2, then CM_1_2.
        order.PenaltyList.AddRange(order.FirstTeam.Skip(6).Reverse());
        return order;
    }

    static Footballer Player(int number, TeamType type, Positions position, Positions onField, int skill)
    {
        Footballer footballer = new Footballer();
        footballer.Number = number;
        footballer.FootballerId = number;
        footballer.TeamType = type;
        // Position takes the slot's primary position, while CurrentPositionOnField keeps the exact
        // slot; for a substitute the slot is NONE.
        footballer.Position = position.GetPrimaryPosition();
        footballer.CurrentPositionOnField = onField;
        Skill[] skills = position == Positions.GK
            ? new[] { Skill.ONE_ON_ONE, Skill.REACTION, Skill.GK_TECHNICAL, Skill.POSITIONING }
            : new[] { Skill.SHOOTING, Skill.PASSING, Skill.TECHNICAL, Skill.TACKLING };
        foreach (Skill s in skills)
            footballer.setSkill(s, skill + number % 3 - 1);
        footballer.setSkill(Skill.ATHLETICISM, skill);
        return footballer;
    }
}

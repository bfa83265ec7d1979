// Game server stand-in: "generate_team" names the club, sets its country and gives it a new squad: two
// goalkeepers and the field positions of a 4-4-2 with their substitutes, level 1, each with a talent drawn
// from the first league's range of the players-generation table (Resources/Parameters/playersGeneration.json
// beside the program, the client's own table) and the rarity of one of its player templates. The squad
// replaces the club's players.
using System;
using System.Linq;
using selrizo;

namespace GameServer.Handlers
{
    public static class TeamHandler
    {
        internal static readonly Position[] SquadPositions =
        {
            Position.Gk, Position.Ld, Position.Cd, Position.Cd, Position.Rd, Position.Lm, Position.Cm, Position.Cm,
            Position.Rm, Position.Cf, Position.Cf, Position.Gk, Position.Cd, Position.Dm, Position.Am, Position.Cf
        };

        static readonly string[] FirstNames = { "Alex", "Ben", "Carlos", "David", "Emil", "Felix", "Hugo", "Ivan", "Jonas", "Karl", "Luca", "Marco" };
        static readonly string[] LastNames = { "Adler", "Berg", "Costa", "Dahl", "Evans", "Fischer", "Gomez", "Hansen", "Iverson", "Jensen", "Keller", "Lund" };

        [Command("generate_team")]
        static InitialTeam GenerateTeam(GenerateTeamRequest request, Profile profile)
        {
            var table = SquadTables.Generation;
            var random = new Random();
            var detailed = profile.Data.DetailedProfile;
            detailed.DisplayName = request.DisplayName;
            detailed.ClubInfo.CountryId = request.CountryId;
            detailed.Kickers.Clear();

            var team = new InitialTeam();
            for (int i = 0; i < SquadPositions.Length; i++)
            {
                int talent = random.Next(table.Options.LeagueMinTalents[0], table.Options.LeagueMaxTalents[0] + 1);
                var template = table.PlayersTemplates[random.Next(table.PlayersTemplates.Count)];
                var kicker = NewKicker(i + 1, SquadPositions[i], talent, template.Rarity, request.CountryId, random);
                detailed.Kickers.Add(kicker);
                team.Kickers.Add(kicker.Clone());
            }
            return team;
        }

        internal static Kicker NewKicker(int id, Position position, int talent, int rarity, int countryId, Random random)
        {
            string firstName = FirstNames[random.Next(FirstNames.Length)], lastName = LastNames[random.Next(LastNames.Length)];
            var kicker = new Kicker
            {
                Id = id,
                FirstNameEn = firstName,
                LastNameEn = lastName,
                FirstNameRu = firstName,
                LastNameRu = lastName,
                CountryId = countryId,
                Number = id,
                Position = position,
                Level = 1,
                Rarity = rarity,
                Talent = talent,
                Race = (RaceType)random.Next(1, 5),
                Skill = NewSkill(position == Position.Gk, talent, random),
                ExtraSkill = new Skill()
            };
            kicker.HeadParts.AddRange(Enumerable.Range(0, 6).Select(_ => random.Next(1, 5)));
            return kicker;
        }

        /// <summary>A goalkeeper is strong in the keeper's skills, a field player in the others; talent raises both.</summary>
        static Skill NewSkill(bool goalkeeper, int talent, Random random)
        {
            Func<bool, int> value = strong => (strong ? 20 : 8) + 2 * talent + random.Next(0, 6);
            return new Skill
            {
                OneOnOne = value(goalkeeper),
                Reaction = value(goalkeeper),
                GkTechnical = value(goalkeeper),
                Positioning = value(goalkeeper),
                Shooting = value(!goalkeeper),
                Passing = value(!goalkeeper),
                Dribbling = value(!goalkeeper),
                Tackling = value(!goalkeeper),
                Athleticism = value(true)
            };
        }
    }
}

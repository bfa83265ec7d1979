// Game server stand-in: the club's quests. The client's quest table (Resources/Parameters/quests.json) names
// each quest, whether it is a daily one or an achievement, what it counts (its target) and whether it has a
// counter; the goal and the reward are the server's own: a quest with a counter is done at 3, one without
// at 1; a daily quest pays 200 money and 10 manager XP, an achievement 10 boosters. A new club gets every
// quest of the table; the daily ones start again, cleared, when the day (UTC) is over: at the next profile,
// or at once while the manager is logged in, the old ones hidden ("quest_hide") and the new pushed.
// The handlers count one towards the open quests whose target names what the club did (Advance): a league
// match played (PVP; the first win's achievement only for a won one), a complex's gathered money or
// experience collected (COLLECT_MONEY, COLLECT_XP), a training (TEAM), a player bought on the market
// (TRANSFER), a sponsor pack's rewards taken (SPONSOR_PACKS), a shop pack bought (SHOP_PACKS), a player
// signed with contracts (TEAM_CONTRACTS), a building's level or a complex part's built (the building's
// target, such as STADIUM). A quest completes at its goal, and the change is pushed as "quest_change".
// "quest_reward" pays a completed quest and closes it; "collect_manager_pack" pays the manager pack of the
// club's level (packs.json) once every daily quest of the day is paid; "facebook_login" and
// "facebook_like", sent once the club's manager signs in to Facebook or likes the game's page there,
// complete the two Facebook quests.
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using selrizo;

namespace GameServer.Handlers
{
    public static class QuestHandlers
    {
        const string QuestChangeCmd = "quest_change";
        const string QuestHideCmd = "quest_hide";
        const int Goal = 3;
        const int FacebookLoginQuest = 140;
        const int FacebookLikeQuest = 141;

        class QuestParam
        {
            public int Id { get; set; }
            public string QuestType { get; set; }
            public string Target { get; set; }
            public int HasCounter { get; set; }
        }

        class QuestsTable
        {
            public List<QuestParam> Quests { get; set; }
        }

        class ManagerPackReward
        {
            public int ManagerLevel { get; set; }
            public List<int> Money { get; set; } = new List<int>();
            public List<int> XP { get; set; } = new List<int>();
            public List<int> ProPoints { get; set; } = new List<int>();
            public List<int> RareContract { get; set; } = new List<int>();
            public List<int> UniqueContract { get; set; } = new List<int>();
            public List<int> LegendaryContract { get; set; } = new List<int>();
            public List<int> Boosters { get; set; } = new List<int>();
            public List<int> ManagerXP { get; set; } = new List<int>();
        }

        class ManagerPacks
        {
            public List<ManagerPackReward> Rewards { get; set; }
        }

        class PacksTable
        {
            public ManagerPacks ManagerPacks { get; set; }
        }

        class ManagerLevel
        {
            public int Level { get; set; }
            public int Experience { get; set; }
        }

        class ManagerProgress
        {
            public List<ManagerLevel> Levels { get; set; }
        }

        static readonly Lazy<List<QuestParam>> Table = new Lazy<List<QuestParam>>(() => Tables.Load<QuestsTable>("quests").Quests);
        static readonly Lazy<List<ManagerPackReward>> PackRewards = new Lazy<List<ManagerPackReward>>(() => Tables.Load<PacksTable>("packs").ManagerPacks.Rewards);
        static readonly Lazy<List<ManagerLevel>> Levels = new Lazy<List<ManagerLevel>>(() => Tables.Load<ManagerProgress>("managerProgress").Levels);
        static readonly Random Random = new Random();

        /// <summary>Gives a new club its quests, and the day's daily quests again once the day is over.</summary>
        public static void Renew(selrizo.Quests quests)
        {
            long now = Club.Now;
            if (quests.DailyUpdateTime > now)
            {
                return;
            }
            if (quests.DailyUpdateTime == 0)
            {
                quests.Quests_.AddRange(Table.Value.Where(q => q.QuestType != "Daily").Select(NewQuest));
            }
            var daily = Table.Value.Where(q => q.QuestType == "Daily").ToList();
            foreach (var done in quests.Quests_.Where(q => q.Type == QuestType.Daily).ToList())
            {
                quests.Quests_.Remove(done);
            }
            quests.Quests_.AddRange(daily.Select(NewQuest));
            quests.DailyCurrent = 0;
            quests.DailyTotal = daily.Count;
            quests.DailyWithdraw = false;
            quests.DailyUpdateTime = (now / 86400000 + 1) * 86400000;
        }

        /// <summary>
        /// Arms the renewal of the club's daily quests at the end of their day: the daily quests still
        /// shown are hidden, and the new day's quests are pushed with the day's counts.
        /// </summary>
        internal static void RenewAt(Profile profile)
        {
            var quests = profile.Data.DetailedProfile.Quests;
            long end = quests.DailyUpdateTime;
            profile.At(end, () =>
            {
                if (quests.DailyUpdateTime != end)
                {
                    return;
                }
                var hidden = new Int32List();
                hidden.Values.AddRange(quests.Quests_.Where(q => q.Type == QuestType.Daily && q.Show).Select(q => q.Id));
                Renew(quests);
                profile.Push(QuestHideCmd, hidden);
                var change = quests.Clone();
                change.Quests_.Clear();
                change.Quests_.AddRange(quests.Quests_.Where(q => q.Type == QuestType.Daily).Select(q => q.Clone()));
                profile.Push(QuestChangeCmd, change);
                RenewAt(profile);
            });
        }

        /// <summary>
        /// Counts amount towards the open quests of the target (the quest table's Target, such as
        /// "COLLECT_MONEY"), as the server does when the club does what they ask, and pushes the change.
        /// </summary>
        internal static void Advance(Profile profile, string target, long amount)
        {
            Advance(profile, Table.Value.Where(q => q.Target == target).Select(q => q.Id).ToList(), amount);
        }

        /// <summary>
        /// Counts a league match played towards the PVP quests: the day's matches, and the first win's
        /// achievement when the match is won.
        /// </summary>
        public static void LeagueMatch(Profile profile, bool won)
        {
            Advance(profile, Table.Value.Where(q => q.Target == "PVP" && (won || q.QuestType == "Daily")).Select(q => q.Id).ToList(), 1);
        }

        static void Advance(Profile profile, List<int> ids, long amount)
        {
            var stored = profile.Data.DetailedProfile.Quests;
            var change = stored.Clone();
            change.Quests_.Clear();
            foreach (var quest in stored.Quests_.Where(q => ids.Contains(q.Id) && q.Show && !q.Complete))
            {
                quest.CurrentProgress = Math.Min(quest.TotalProgress, quest.CurrentProgress + amount);
                quest.Complete = quest.CurrentProgress == quest.TotalProgress;
                change.Quests_.Add(quest.Clone());
            }
            if (change.Quests_.Count > 0)
            {
                profile.Push(QuestChangeCmd, change);
            }
        }

        [Command("quest_reward")]
        static QuestUpdateReward QuestReward(Int32Value request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var quests = detailed.Quests;
            var quest = quests.Quests_.FirstOrDefault(q => q.Id == request.Value && q.Show);
            if (quest == null || !quest.Complete)
            {
                throw new CommandError(Server.BadRequest, "Quest " + request.Value + " is not done");
            }
            quest.Show = false;
            quests.ClosedQuests.Add(quest.Id);
            if (quest.Type == QuestType.Daily)
            {
                quests.DailyCurrent++;
            }
            else
            {
                quests.AchievementsReached++;
            }
            var reward = quest.Reward;
            var updates = new ResourceUpdateList();
            Give(detailed.ClubInfo, updates, ResourceType.Money, reward.Money.Delta);
            Give(detailed.ClubInfo, updates, ResourceType.Boosters, reward.Boosters.Delta);
            Give(detailed.ClubInfo, updates, ResourceType.ManagerXp, reward.ManagerXp.Delta);
            return new QuestUpdateReward
            {
                DailyCurrent = quests.DailyCurrent,
                DailyTotal = quests.DailyTotal,
                AchievementsReached = quests.AchievementsReached,
                ResourceUpdate = updates
            };
        }

        [Command("collect_manager_pack")]
        static ResourceUpdateList CollectManagerPack(Empty request, Profile profile)
        {
            var club = profile.Data.DetailedProfile.ClubInfo;
            var quests = profile.Data.DetailedProfile.Quests;
            if (quests.DailyCurrent < quests.DailyTotal || quests.DailyWithdraw)
            {
                throw new CommandError(Server.BadRequest, "No manager pack to collect");
            }
            quests.DailyWithdraw = true;
            var reward = PackRewards.Value.FirstOrDefault(r => r.ManagerLevel == club.ManagerLevel) ?? PackRewards.Value.Last();
            var updates = new ResourceUpdateList();
            Give(club, updates, ResourceType.Money, Draw(reward.Money));
            Give(club, updates, ResourceType.Xp, Draw(reward.XP));
            Give(club, updates, ResourceType.ProPoints, Draw(reward.ProPoints));
            Give(club, updates, ResourceType.RareContract, Draw(reward.RareContract));
            Give(club, updates, ResourceType.UniqueContract, Draw(reward.UniqueContract));
            Give(club, updates, ResourceType.LegendaryContract, Draw(reward.LegendaryContract));
            Give(club, updates, ResourceType.Boosters, Draw(reward.Boosters));
            Give(club, updates, ResourceType.ManagerXp, Draw(reward.ManagerXP));
            return updates;
        }

        [Command("facebook_login")]
        static IMessage FacebookLogin(Empty request, Profile profile)
        {
            Advance(profile, new List<int> { FacebookLoginQuest }, Goal);
            return null;
        }

        [Command("facebook_like")]
        static IMessage FacebookLike(Empty request, Profile profile)
        {
            Advance(profile, new List<int> { FacebookLikeQuest }, Goal);
            return null;
        }

        static selrizo.Quest NewQuest(QuestParam param)
        {
            bool daily = param.QuestType == "Daily";
            int goal = param.HasCounter == 1 ? Goal : 1;
            var quest = new selrizo.Quest
            {
                Id = param.Id,
                Type = daily ? QuestType.Daily : QuestType.Achievement,
                Show = true,
                TotalProgress = goal,
                Reward = new Reward
                {
                    Money = new Int64ValueAndDelta { Delta = daily ? 200 : 0 },
                    ManagerXp = new Int64ValueAndDelta { Delta = daily ? 10 : 0 },
                    Boosters = new Int64ValueAndDelta { Delta = daily ? 0 : 10 }
                }
            };
            if (param.HasCounter == 1)
            {
                quest.DescriptionParam.Add(goal.ToString());
            }
            return quest;
        }

        /// <summary>Gives a positive amount of the resource; manager XP raises the manager's level as the client counts it.</summary>
        static void Give(ClubInfo club, ResourceUpdateList updates, ResourceType type, long amount)
        {
            if (amount <= 0)
            {
                return;
            }
            updates.ResourceUpdates.Add(Club.Add(club, type, amount));
            ManagerLevel level;
            while (type == ResourceType.ManagerXp && (level = Levels.Value.FirstOrDefault(l => l.Level == club.ManagerLevel)) != null && level.Experience > 0 && club.ManagerXp >= level.Experience)
            {
                club.ManagerXp -= level.Experience;
                club.ManagerLevel++;
            }
        }

        /// <summary>An amount of the range [min, max]; none for an empty range.</summary>
        static long Draw(List<int> range)
        {
            return range.Count == 0 ? 0 : Random.Next(range[0], range[range.Count - 1] + 1);
        }
    }
}

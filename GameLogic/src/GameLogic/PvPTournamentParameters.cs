/*
 * Holds the PvP tournament configuration as a tree. At the top are shared Options and a list of
 * tournaments; each tournament has tiers, each tier has stages, and each stage has per-round
 * reward lists. Lookups walk down by tournament Id and then by Tier number using List.Find. Each
 * reward keeps its kind as a serialized Type string, parsed to a ResourceType on demand.
 * IsResourceType separates entries whose Type is not a ResourceType name, and
 * WorldTourParameters.PackIdInZone relies on that.
 */
using System;
using System.Collections.Generic;
using selrizo;
namespace GameLogic
{
    [Serializable]
    public class PvPTournamentOptionsParameter
    {
        public BuildingLockParameter PvPTournamentsLock;
        public int TimeoutBeforeMatchStart;
        public int TimeInBuilder;
        public int TimeoutBeforeNextTime;
        public int TimeInStatsScreen;
        public int TimeInRewardsScreen;
        public int TimeInRewardsScreenTechWin;
    }

    [Serializable]
    public class PvPTournamentResourcesParameter
    {
        /// <summary>
        /// Private, but SerializeField lets Unity's serializer fill it from the data.
        /// </summary>
        [UnityEngine.SerializeField]
        private string Type;
        public int Amount;

        private ResourceType? _resourceType;

        /// <summary>
        /// Parses once and caches the result in the nullable field. A Type that is not a
        /// ResourceType name throws ArgumentException, so check IsResourceType first when the kind
        /// is uncertain.
        /// </summary>
        public ResourceType ResourceType
        {
            get
            {
                if(!_resourceType.HasValue)
				{
                    _resourceType = (ResourceType)(Enum.Parse(typeof(ResourceType), Type));
                }
				return _resourceType.Value;
            }
        }

        /// <summary>
        /// Checks for an exact, case-sensitive enum name and is recomputed on each read.
        /// </summary>
        public bool IsResourceType
        {
            get
            {
                return Enum.IsDefined(typeof(selrizo.ResourceType), Type);
            }
        }
    }

    [Serializable]
    public class PvPTournamentStagePrizeParameter
    {
        public int Round;
        public List<PvPTournamentResourcesParameter> Rewards;
    }

    [Serializable]
    public class PvPTournamentStageParameter
    {
        public int Id;
        public int Type;
        public int Participants;
        public PvPTournamentResourcesParameter OneTimeReward;
        public List<PvPTournamentStagePrizeParameter> Rounds;
    }

    [Serializable]
    public class PvPTournamentTiersParameter
    {
        public int Tier;
        public string Name;
        public string Cup;
        public int EntryPrice;
        public List<PvPTournamentStageParameter> Stages;
    }

    [Serializable]
    public class PvPTournamentParameter
    {
        public long Id;
        public string Name;
        public int DailyFreeEntries;
        public List<PvPTournamentTiersParameter> Tiers;
        public PvPTournamentTiersParameter GetTierParameter(int tierNum)
        {
            return Tiers.Find(a => a.Tier == tierNum);
        }
    }
    public class PvPTournamentParameters
    {
        public PvPTournamentOptionsParameter Options;
        public List<PvPTournamentParameter> Tournaments;
        /// <summary>
        /// Returns null when no tournament has this id.
        /// </summary>
        public PvPTournamentParameter GetTournamentParameters(long id)
        {
            return Tournaments.Find(a => a.Id == id);
        }

        /// <summary>
        /// An unknown tournament id throws NullReferenceException; a known tournament without that
        /// tier returns null.
        /// </summary>
        public PvPTournamentTiersParameter GetTournamentParameters(long id, int tier)
        {
            return Tournaments.Find(a => a.Id == id).GetTierParameter(tier);
        }
    }
}

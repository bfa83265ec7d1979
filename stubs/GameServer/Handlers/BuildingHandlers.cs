// Game server stand-in: the club's buildings, by the client's tables (buildings.json, complexUpgrades.json).
// "build_building" and "build_complex_part" start the next level when its prerequisites are met, a builder
// is free and the club pays its price in money; the end time comes from the server's clock, and when it
// is up the level rises, the builder is free again and BuildingLevelChange / ComplexUpgradeLevelChange is
// pushed. "boost_building" and "boost_complex_part" end the work at once for boosters (Club.BoostCost).
// A complex gathers its resource by the growth and up to the capacity of its parts' levels;
// "get_building_resource" hands the whole units gathered to the club. A level or a part built, and a
// collection, count towards the quests of the building and of the resource. The complex of the medkits
// (the medical centre), once built, refills the club's medkits every hour by its parts' growth, up to
// their capacity, and "medkit_refill_event" tells the next refill's time.
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using selrizo;

namespace GameServer.Handlers
{
    public static class BuildingHandlers
    {
        const string BuildingLevelChangeCmd = "building_level_change";
        const string ComplexPartLevelChangeCmd = "complex_part_level_change";
        const string MedkitRefillCmd = "medkit_refill_event";
        /// <summary>How often the medkits refill: an hour, the unit of the tables' growth.</summary>
        const long RefillPeriod = 3600000L;

        /// <summary>When each complex's stored amount was last brought up to date, by building.</summary>
        static readonly Dictionary<selrizo.Building, long> _gatheredAt = new Dictionary<selrizo.Building, long>();

        [Command("build_building")]
        static UpgradeBuildingResponse BuildBuilding(Int64Value request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var building = Stored(detailed, (int)request.Value);
            if (building.BuildFinishTime > 0)
            {
                throw Error(BuildErrorCode.BuildingAlreadyInProgress);
            }
            var upgrade = TableOf(building.Id).Upgrades.FirstOrDefault(u => u.Level == building.Level + 1);
            if (upgrade == null)
            {
                throw new CommandError((int)CommonError.MaxLevel, "Building " + building.Id + " is at its top level");
            }
            // A complex rises only once the parts of its level are built.
            var complex = Tables.Complexes.FirstOrDefault(c => c.BuildingId == building.Id);
            if (!Met(detailed, upgrade.NecessaryBuildings) || complex != null && PartsToBuild(building).Any())
            {
                throw Error(BuildErrorCode.LowBuildingLevel);
            }

            var money = StartWork(detailed, upgrade.Price);
            long end = Club.Now + upgrade.ConstructionTime * 1000L;
            building.BuildFinishTime = end;
            profile.At(end, () =>
            {
                if (building.BuildFinishTime == end)
                {
                    FinishBuilding(profile, building, null);
                }
            });
            return new UpgradeBuildingResponse { Id = building.Id, BuildFinishTime = end, ResourceUpdate = money, FreeBuildingSlots = detailed.FreeBuildingSlots };
        }

        [Command("boost_building")]
        static IMessage BoostBuilding(Int32Value request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var building = Stored(detailed, request.Value);
            if (building.BuildFinishTime == 0)
            {
                throw Error(BuildErrorCode.BuildingNotInProgress);
            }
            FinishBuilding(profile, building, Club.Pay(detailed.ClubInfo, ResourceType.Boosters, Club.BoostCost(building.BuildFinishTime), CommonError.NotEnoughBoosters));
            return null;
        }

        [Command("build_complex_part")]
        static ComplexUpgradeResponse BuildComplexPart(ComplexUpgradeRequest request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var building = Stored(detailed, request.BuildingId);
            var partTable = ComplexOf(building.Id).UpgradesList.FirstOrDefault(p => p.Id == request.Id);
            if (partTable == null)
            {
                throw Error(BuildErrorCode.UnknownBuilding);
            }
            var part = StoredPart(building, request.Id);
            if (part.BuildFinishTime > 0)
            {
                throw Error(BuildErrorCode.BuildingAlreadyInProgress);
            }
            // The parts that the complex's level allows, up to the level it allows them.
            var allowed = TableOf(building.Id).Upgrades.First(u => u.Level == building.Level).AllowedUpgrades;
            var target = allowed.Upgrades.FirstOrDefault(u => u.Id == part.Id && u.Level > part.Level);
            if (target == null)
            {
                throw new CommandError((int)CommonError.MaxLevel, "Part " + part.Id + " is at the level its complex allows");
            }
            if (!Met(detailed, allowed.NecessaryBuildings))
            {
                throw Error(BuildErrorCode.LowBuildingLevel);
            }

            var upgrade = partTable.Upgrades.First(u => u.Level == target.Level);
            var money = StartWork(detailed, upgrade.Price);
            long end = Club.Now + upgrade.ConstructionTime * 1000L;
            part.BuildFinishTime = end;
            profile.At(end, () =>
            {
                if (part.BuildFinishTime == end)
                {
                    FinishPart(profile, building, part, target.Level, null);
                }
            });
            return new ComplexUpgradeResponse { Id = part.Id, BuildingId = building.Id, BuildFinishTime = end, ResourceUpdate = money, FreeBuildingSlots = detailed.FreeBuildingSlots };
        }

        [Command("boost_complex_part")]
        static IMessage BoostComplexPart(ComplexUpgradeRequest request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var building = Stored(detailed, request.BuildingId);
            var part = StoredPart(building, request.Id);
            if (part.BuildFinishTime == 0)
            {
                throw Error(BuildErrorCode.BuildingNotInProgress);
            }
            var target = TableOf(building.Id).Upgrades.First(u => u.Level == building.Level).AllowedUpgrades.Upgrades.First(u => u.Id == part.Id);
            var boosters = Club.Pay(detailed.ClubInfo, ResourceType.Boosters, Club.BoostCost(part.BuildFinishTime), CommonError.NotEnoughBoosters);
            FinishPart(profile, building, part, target.Level, boosters);
            return null;
        }

        [Command("get_building_resource")]
        static ResourceUpdate GetBuildingResource(EnumValue request, Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var type = (ResourceType)request.Number;
            var complex = Tables.Complexes.FirstOrDefault(c => ResourceOf(c) == type);
            if (complex == null)
            {
                throw Error(BuildErrorCode.NoConfiguredResources);
            }
            var building = Stored(detailed, complex.BuildingId);
            Gather(building);
            int amount = (int)Math.Floor(building.AvailableResource);
            building.AvailableResource -= amount;
            QuestHandlers.Advance(profile, "COLLECT_" + type.ToString().ToUpperInvariant(), 1);
            return Club.Add(detailed.ClubInfo, type, amount);
        }

        /// <summary>Takes a builder and the price, or refuses when none is free or the money falls short.</summary>
        static ResourceUpdate StartWork(DetailedProfile detailed, int price)
        {
            if (detailed.FreeBuildingSlots <= 0)
            {
                throw Error(BuildErrorCode.NotEnoughBuilders);
            }
            var money = Club.Pay(detailed.ClubInfo, ResourceType.Money, price, CommonError.NotEnoughMoney);
            detailed.FreeBuildingSlots--;
            return money;
        }

        static void FinishBuilding(Profile profile, selrizo.Building building, ResourceUpdate boosters)
        {
            var detailed = profile.Data.DetailedProfile;
            // What a complex gathered runs at the old level's growth up to now.
            Gather(building);
            building.Level++;
            building.BuildFinishTime = 0;
            detailed.FreeBuildingSlots++;
            QuestHandlers.Advance(profile, QuestTarget(building.Id), 1);
            profile.Push(BuildingLevelChangeCmd, new BuildingLevelChange { Id = building.Id, Level = building.Level, ResourceUpdate = boosters, FreeBuildingSlots = detailed.FreeBuildingSlots });
            if (building.Id == MedicalCentre.BuildingId && building.Level == 1)
            {
                RefillMedkits(profile);
            }
        }

        static void FinishPart(Profile profile, selrizo.Building building, ComplexUpgrade part, int level, ResourceUpdate boosters)
        {
            var detailed = profile.Data.DetailedProfile;
            Gather(building);
            part.Level = level;
            part.BuildFinishTime = 0;
            detailed.FreeBuildingSlots++;
            QuestHandlers.Advance(profile, QuestTarget(building.Id), 1);
            profile.Push(ComplexPartLevelChangeCmd, new ComplexUpgradeLevelChange { Id = part.Id, BuildingId = building.Id, Level = level, ResourceUpdate = boosters, FreeBuildingSlots = detailed.FreeBuildingSlots });
        }

        /// <summary>
        /// Brings a complex's stored amount up to now: the growth of its parts (per hour) for the time
        /// since it was last brought up to date, up to their capacity. A complex at level 0 gathers nothing.
        /// </summary>
        static void Gather(selrizo.Building building)
        {
            var complex = Tables.Complexes.FirstOrDefault(c => c.BuildingId == building.Id);
            if (complex == null)
            {
                return;
            }
            long now = Club.Now, since;
            if (!_gatheredAt.TryGetValue(building, out since))
            {
                since = now;
            }
            _gatheredAt[building] = now;
            if (building.Level == 0)
            {
                return;
            }
            int growth, capacity;
            Bonuses(complex, building, out growth, out capacity);
            building.AvailableResource = Math.Min(capacity, building.AvailableResource + growth * (now - since) / 3600000f);
        }

        /// <summary>The growth (per hour) and the capacity of the complex's parts at their levels.</summary>
        static void Bonuses(Tables.Complex complex, selrizo.Building building, out int growth, out int capacity)
        {
            growth = 0;
            capacity = 0;
            foreach (var partTable in complex.UpgradesList)
            {
                var upgrade = partTable.Upgrades.FirstOrDefault(u => u.Level == StoredPart(building, partTable.Id).Level);
                if (upgrade != null)
                {
                    growth += upgrade.GrowthBonus;
                    capacity += upgrade.CapacityBonus;
                }
            }
        }

        /// <summary>
        /// Arms the club's next medkit refill, once its medical centre is built: at the medkits' update
        /// time (an hour on when none is set yet) the centre's growth is added to the medkits, up to its
        /// capacity, the next refill is set an hour later and armed, and "medkit_refill_event" is pushed.
        /// </summary>
        internal static void RefillMedkits(Profile profile)
        {
            var detailed = profile.Data.DetailedProfile;
            var medkit = detailed.ClubInfo.Medkit;
            if (MedicalCentreOf(detailed) == null)
            {
                return;
            }
            if (medkit.NextUpdateTime == 0)
            {
                medkit.NextUpdateTime = Club.Now + RefillPeriod;
            }
            long time = medkit.NextUpdateTime;
            profile.At(time, () =>
            {
                var building = MedicalCentreOf(detailed);
                if (medkit.NextUpdateTime != time || building == null)
                {
                    return;
                }
                int growth, capacity;
                Bonuses(MedicalCentre, building, out growth, out capacity);
                var medkits = Club.Add(detailed.ClubInfo, ResourceType.Medkit, Math.Max(0, Math.Min(growth, capacity - medkit.Count)));
                medkit.NextUpdateTime = time + RefillPeriod;
                profile.Push(MedkitRefillCmd, new MedkitRefill { NextUpdateTime = medkit.NextUpdateTime, ResourceUpdate = medkits });
                RefillMedkits(profile);
            });
        }

        /// <summary>Fills the club's complexes of that resource up to their parts' capacity, as the tutorial does.</summary>
        internal static void Fill(DetailedProfile detailed, ResourceType type)
        {
            foreach (var complex in Tables.Complexes.Where(c => ResourceOf(c) == type))
            {
                var building = Stored(detailed, complex.BuildingId);
                Gather(building);
                building.AvailableResource = complex.UpgradesList
                    .Select(p => p.Upgrades.FirstOrDefault(u => u.Level == StoredPart(building, p.Id).Level))
                    .Sum(u => u == null ? 0 : u.CapacityBonus);
            }
        }

        /// <summary>The complex whose resource is the medkits.</summary>
        static Tables.Complex MedicalCentre
        {
            get { return Tables.Complexes.First(c => ResourceOf(c) == ResourceType.Medkit); }
        }

        /// <summary>The club's medical centre, or null until it is built.</summary>
        static selrizo.Building MedicalCentreOf(DetailedProfile detailed)
        {
            var building = detailed.Buildings.FirstOrDefault(b => b.Id == MedicalCentre.BuildingId);
            return building == null || building.Level == 0 ? null : building;
        }

        /// <summary>The parts still to build on the complex's level.</summary>
        static IEnumerable<Tables.IdLevel> PartsToBuild(selrizo.Building building)
        {
            var allowed = TableOf(building.Id).Upgrades.First(u => u.Level == building.Level).AllowedUpgrades;
            return allowed.Upgrades.Where(u => StoredPart(building, u.Id).Level < u.Level);
        }

        static bool Met(DetailedProfile detailed, List<Tables.IdLevel> necessary)
        {
            return necessary.All(n => Stored(detailed, n.Id).Level >= n.Level);
        }

        /// <summary>The club's building, stored at level 0 if the club has not built it yet.</summary>
        static selrizo.Building Stored(DetailedProfile detailed, int id)
        {
            TableOf(id);
            var building = detailed.Buildings.FirstOrDefault(b => b.Id == id);
            if (building == null)
            {
                building = new selrizo.Building { Id = id };
                detailed.Buildings.Add(building);
            }
            return building;
        }

        static ComplexUpgrade StoredPart(selrizo.Building building, int id)
        {
            var part = building.Upgrades.FirstOrDefault(u => u.Id == id);
            if (part == null)
            {
                part = new ComplexUpgrade { Id = id, BuildingId = building.Id };
                building.Upgrades.Add(part);
            }
            return part;
        }

        static Tables.Building TableOf(int id)
        {
            var table = Tables.Buildings.FirstOrDefault(b => b.Id == id);
            if (table == null)
            {
                throw Error(BuildErrorCode.UnknownBuilding);
            }
            return table;
        }

        static Tables.Complex ComplexOf(int id)
        {
            var complex = Tables.Complexes.FirstOrDefault(c => c.BuildingId == id);
            if (complex == null)
            {
                throw Error(BuildErrorCode.UnknownBuilding);
            }
            return complex;
        }

        /// <summary>
        /// The building's target in the quest table: its name in the building table without "building_",
        /// in capitals (building_pro_complex is PRO_COMPLEX), as the client's targets focus the buildings;
        /// only the medical centre's quests name it MED_COMPLEX.
        /// </summary>
        static string QuestTarget(int id)
        {
            string target = TableOf(id).Name.Substring("building_".Length).ToUpperInvariant();
            return target == "MED_CENTRE" ? "MED_COMPLEX" : target;
        }

        static ResourceType ResourceOf(Tables.Complex complex)
        {
            return (ResourceType)System.Enum.Parse(typeof(ResourceType), complex.Resource);
        }

        static CommandError Error(BuildErrorCode code)
        {
            return new CommandError((int)code, code.ToString());
        }
    }
}

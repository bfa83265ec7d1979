/*
 * Keeps the client-side list of the player's buildings, built from static parameters merged with
 * profile data, in step with the server. InitFromProfile creates a Building or Complex for every
 * configured building and registers handlers for server-pushed level changes and resource
 * collection. It also starts a timer whose callback accrues resources on each generating complex.
 * Build requests add their response handler just before sending, and the handler removes itself
 * once it has applied a response. Lookup helpers report which building blocks an upgrade and how
 * many requirements are met.
 */
using System;
using System.Collections.Generic;
using selrizo;
using UnityEngine;

namespace GameLogic
{
    public class BuildingsManager
    {
        public List<Building> Buildings = new List<Building>();

        /// <summary>
        /// Every Complex except the administration block. Only these accrue resources on the timer
        /// and can match a collect response.
        /// </summary>
        private readonly List<Complex> _generatingComplexes = new List<Complex>();

        public BuildingsManager()
        {
        }

        public int BuildingSlots { get; private set; }

        public void InitFromProfile(DetailedProfile detailed)
        {
            BuildingSlots = detailed.FreeBuildingSlots;

            // Buildings is not cleared, so each call appends another full set. A profile record
            // takes precedence; buildings the player lacks still get an entry built from
            // parameters alone.
            foreach (var building in Game.Parameters.BuildingsParameters.Buildings)
            {
                var id = building.Id;
                var instBuilding = detailed.Buildings.FindOrDefault(b => b.Id == id);

                if (instBuilding != null)
                {
                    AddNewBuilding(instBuilding);
                }
                else
                {
                    AddNewBuilding(building);
                }
            }


            Game.ServerEventSystem.Add(ServerEvent.BuildingLevelChange, OnBuildingLevelChange, ServerConnection.ServerEventPriority.High);
            Game.ServerEventSystem.Add(ServerEvent.ComplexPartLevelChange, OnComplexPartLevelChange, ServerConnection.ServerEventPriority.High);
            Game.ServerEventSystem.Add(ServerEvent.GetBuildingResource, OnCollectBuildingResource, ServerConnection.ServerEventPriority.High);


            Game.Timer.AddEventListener(0, UpdatePerSec);
        }

        private void UpdatePerSec(ExtentionBehaviour.CallEventArgs obj)
        {
            foreach (var complex in _generatingComplexes)
            {
                // The floored amount before this tick, used to tell whether a whole unit was
                // gained.
                var lastId = complex.AvailableResourceInt;
                // True only on the tick the bubble turns on, so the bubble event fires once per
                // fill.
                if (complex.UpdateAccumulatedResources(1)) //update once a sec
                {
                    EventManager.Instance.CallEvent(InGameEvent.ComplexShowBubbleStateChanged, complex);
                }

                // Count updates go out only while the bubble is shown and the whole-number amount
                // changed, for example 4.9 to 5.0 but not 5.0 to 5.3.
                if (complex.ShowBubble && lastId != complex.AvailableResourceInt)
                {
                    EventManager.Instance.CallEvent(InGameEvent.ComplexResourceCountChanged, complex);
                }
            }
        }

        public Building GetBuildingByID(int id)
        {
            return Buildings.Find(b => b.Id == id);
        }

        public Building GetBuildingByBonus(BuildingBonusType bonusType)
        {
            // A bonus value of int.MinValue means the building lacks that bonus. Only the upgrade
            // at index 1 is checked, and the first matching building wins.
            return Buildings.Find(b => b.Parameters.Upgrades[1].GetBuildingBonusValue(bonusType) != int.MinValue);
        }


        public ComplexPart GetComplexPartByID(int buildingId, int id)
        {
            var building = (Complex)GetBuildingByID(buildingId);

            var part = building.ComplexParts.Find(cu => cu.UpgradeParamList.Id == id);

            return part;
        }


        /// <summary>
        /// Returns the first listed prerequisite whose level is below the required level, or null
        /// when upgParams is null or all are met. For example, needing A at 3 and B at 2, with A at
        /// 3 and B at 1, returns B.
        /// </summary>
        public Building GetRequiredBuilding(BuildingUpgradeParams upgParams)
        {
            if (upgParams != null)
            {
                foreach (var necessary in upgParams.NecessaryBuildings)
                {
                    var necessaryBuildingParams = GetBuildingByID(necessary.Id);

                    if (necessaryBuildingParams.Level < necessary.Level)
                    {
                        return necessaryBuildingParams;
                    }
                }
            }
            return null;
        }

        public List<IdLevelPair> GetNecessaryBuildings(Building b)
        {
            var upgParams = b.GetNextLevelUpgrade();
            // Null at the top level, which has no next upgrade.
            return upgParams != null ? upgParams.NecessaryBuildings : null;
        }

        public Building GetRequiredBuildingForUpgrades(ComplexPart complexPart)
        {
            var building = Buildings.Find(b => b.Id == complexPart.BuildingId);

            return GetRequiredBuildingForUpgrades(building);
        }

        public Building GetRequiredBuildingForUpgrades(Building b)
        {
            return GetRequiredBuildingForUpgrades(b.GetCurrentLevelUpgrade());
        }

        /// <summary>
        /// Same check as GetRequiredBuilding, but against the requirements for building complex
        /// parts at the current level. A null requirement list blocks nothing.
        /// </summary>
        public Building GetRequiredBuildingForUpgrades(BuildingUpgradeParams upgParams)
        {
            if (upgParams.AllowedUpgrades.NecessaryBuildings != null)
            {
                foreach (var necessary in upgParams.AllowedUpgrades.NecessaryBuildings)
                {
                    var necessaryBuildingParams = GetBuildingByID(necessary.Id);

                    if (necessaryBuildingParams.Level < necessary.Level)
                    {
                        return necessaryBuildingParams;
                    }
                }
            }
            return null;
        }

        public List<IdLevelPair> GetNecessaryBuildingsForComplexPart(ComplexPart complexPart)
        {
            var building = Buildings.Find(b => b.Id == complexPart.BuildingId);

            var lvlUpg = building.GetCurrentLevelUpgrade();

            // Null when the current level has no allowed-upgrades entry.
            return lvlUpg.AllowedUpgrades != null ? lvlUpg.AllowedUpgrades.NecessaryBuildings : null;
        }

        /// <summary>
        /// Counts requirements already met; 3 listed with 2 satisfied gives 2.
        /// </summary>
        public int GetCompletedRestrictionsCount(List<IdLevelPair> necessaryBuildings)
        {
            var counter = 0;
            foreach (var necessity in necessaryBuildings)
            {
                var necessaryBuildingParams = GetBuildingByID(necessity.Id);

                if (necessaryBuildingParams.Level >= necessity.Level)
                {
                    counter++;
                }
            }
            return counter;
        }

        public int GetBuildingCurrentBonusValue(BuildingBonusType bonusType)
        {
            // Reads the bonus at the current level of the building that GetBuildingByBonus finds.
            return GetBuildingByBonus(bonusType).GetCurrentLevelUpgrade().GetBuildingBonusValue(bonusType);
        }

        /// <summary>
        /// Overload for a building that exists in the profile. The complex constructor takes over
        /// the stored resource amount and part levels.
        /// </summary>
        private void AddNewBuilding(selrizo.Building building)
        {
            var parm = Game.Parameters.BuildingsParameters.GetById(building.Id);

            Building bu = null;

            switch (parm.BuildingType)
            {
                case BuildingType.Building:
                    bu = new Building(building);
                    break;

                case BuildingType.Complex:
                    bu = new Complex(building);
                    if (bu.Parameters.Id != (int)BuildingsNames.AdministrationBlock)
                    {
                        _generatingComplexes.Add(bu as Complex);
                    }
                    break;
            }
            Buildings.Add(bu);
        }

        /// <summary>
        /// Overload for a configured building the profile does not contain.
        /// </summary>
        private void AddNewBuilding(BuildingParams parm)
        {
            Building bu = null;

            switch (parm.BuildingType)
            {
                case BuildingType.Building:
                    bu = new Building(parm.Id);
                    break;

                case BuildingType.Complex:
                    bu = new Complex(parm.Id);
                    if (parm.Id != (int)BuildingsNames.AdministrationBlock)
                    {
                        _generatingComplexes.Add(bu as Complex);
                    }
                    break;
            }
            Buildings.Add(bu);
        }

        /// <summary>
        /// Returns the id of the first building, in list order, whose own build timer is at or
        /// above zero, or of a complex whose timer or next part's timer is above zero. Returns -1
        /// when there is none.
        /// </summary>
        public int GetBuildingInProgress()
        {
            foreach (var b in Buildings)
            {
                if (b.BuildTimeLeft >= 0)
                {
                    return b.Id;
                }
                var complex = b as Complex;
                if (complex != null)
                {
                    if (complex.BuildTimeLeft > 0 || complex.GetNextComplexPart() != null && complex.GetNextComplexPart().BuildTimeLeft > 0)
                    {
                        return b.Id;
                    }
                }
            }

            return -1;
        }

        //BUILDINGS

        public void RequestBuildingUpgrade(Building building)
        {
            // The handler is added before the request so the response is caught, and it removes
            // itself after a successful update.
            Game.ServerEventSystem.Add(ServerEvent.BuildBuilding, OnBuildingUpgrade, ServerConnection.ServerEventPriority.High);

            Game.ServerEventSystem.Request(ServerEvent.BuildBuilding, Game.ServerEventSystem.Protocol.GetInt64Value(building.Id));

        }

        private void OnBuildingUpgrade(object arg)
        {
            var res = arg as UpgradeBuildingResponse;

            var building = GetBuildingByID(res.Id);

            if (building == null)
            {
                Debug.LogError(string.Format("OnBuildingUpgrade error - unknown building id {0}", res.Id));
                return;
            }

            BuildingSlots = res.FreeBuildingSlots;

            building.UpdateFromUpgradeResponse(res);

            Game.ServerEventSystem.Remove(ServerEvent.BuildBuilding, OnBuildingUpgrade);
        }

        public void RequestBuildingUpgradeBoost(Building building)
        {
            // No response handler is registered for the boost.
            Game.ServerEventSystem.Request(ServerEvent.BoostBuilding, Game.ServerEventSystem.Protocol.GetInt32Value(building.Id));
        }

        /// <summary>
        /// Server-pushed through the handler registered in InitFromProfile; it updates the level
        /// and the free slot count.
        /// </summary>
        private void OnBuildingLevelChange(object arg)
        {
            var levelChange = arg as BuildingLevelChange;

            var building = GetBuildingByID(levelChange.Id);

            if (building == null)
            {
                Debug.LogError(string.Format("OnBuildingUpgrade error - unknown building id {0}", levelChange.Id));
                return;
            }
            building.UpdateFromLevelUp(levelChange);
            BuildingSlots = levelChange.FreeBuildingSlots;
        }

        //ADMINISTRATION BLOCK

        public void RequestCollectBuildingResource(ResourceType resourceType)
        {
            Game.ServerEventSystem.Request(ServerEvent.GetBuildingResource, Game.ServerEventSystem.Protocol.WrapIn(resourceType));
        }

        private void OnCollectBuildingResource(object arg)
        {
            var resourceUpdate = arg as ResourceUpdate;

            // Picks the first generating complex that produces the response's resource type;
            // responses for other types are ignored.
            var complex = _generatingComplexes.Find(c => c.ResourceType == resourceUpdate.Type);

            if (complex != null)
            {
                // Empties the stored amount and recomputes the bubble before listeners are told.
                complex.OnCollectResources(resourceUpdate);
                EventManager.Instance.CallEvent(InGameEvent.ComplexShowBubbleStateChanged, complex);
            }
        }

        //ROOMS

        public void RequestComplexPartBuild(ComplexPart complexPart)
        {
            // Same add-then-request pattern as RequestBuildingUpgrade.
            Game.ServerEventSystem.Add(ServerEvent.BuildComplexPart, OnComplexPartBuild, ServerConnection.ServerEventPriority.High);

            Game.ServerEventSystem.Request(ServerEvent.BuildComplexPart,
                    Game.ServerEventSystem.Protocol.GetComplexPartRequest(complexPart));
        }

        private void OnComplexPartBuild(object arg)
        {
            var res = arg as ComplexUpgradeResponse;

            // The building id must refer to a Complex, or the cast throws.
            var complex = (Complex)GetBuildingByID(res.BuildingId);

            var complexPart = complex.ComplexParts.Find(cu => cu.UpgradeParamList.Id == res.Id);

            if (complexPart == null)
            {
                Debug.LogError(string.Format("OnComplexPartUpgrade error - unknown complexUpgrade id {0}", res.Id));
                return;
            }
            BuildingSlots = res.FreeBuildingSlots;
            complexPart.UpdateFromResponse(res);

            Game.ServerEventSystem.Remove(ServerEvent.BuildComplexPart, OnComplexPartBuild);
        }

        public void RequestComplexPartBoost(ComplexPart complexPart)
        {
            Game.ServerEventSystem.Request(ServerEvent.BoostComplexPart,
                    Game.ServerEventSystem.Protocol.GetComplexPartRequest(complexPart));
        }

        private void OnComplexPartLevelChange(object arg)
        {
            var levelChange = arg as ComplexUpgradeLevelChange;

            var complex = (Complex)GetBuildingByID(levelChange.BuildingId);

            var complexPart = complex.ComplexParts.Find(cu => cu.UpgradeParamList.Id == levelChange.Id);

            if (complexPart == null)
            {
                Debug.LogError(string.Format("OnComplexPartUpgrade error - unknown complexUpgrade id {0}", levelChange.Id));
                return;
            }

            // Also recomputes the complex's growth and capacity through ComplexPart.
            complexPart.UpdateFromLevelUp(levelChange);

            if (complex.ShowBubble)
            {
                EventManager.Instance.CallEvent(InGameEvent.ComplexResourceCountChanged, complex);
            }
            BuildingSlots = levelChange.FreeBuildingSlots;
        }
    }
}

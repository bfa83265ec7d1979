/*
 * Wraps one part of a complex: the server record holding its level and build finish time, plus the
 * static parameters for that part. It reaches its owning Complex through the global
 * BuildingsManager, so a level change can refresh the complex's growth and capacity.
 */
using System;
using selrizo;

namespace GameLogic
{
    public class ComplexPart : IBuildableItem
    {
        public readonly ComplexPartParams UpgradeParamList;
        public readonly ComplexPartsParams ComplexesUpgradeItem;

        private ComplexUpgrade _internalUpgrade;

        public ComplexPart(ComplexUpgrade upgrade)
        {
            _internalUpgrade = upgrade;
            ComplexesUpgradeItem =
                Game.Parameters.ComplexesUpgradesParameters.ComplexesUpgrades.Find(
                    cu => cu.BuildingId == upgrade.BuildingId);

            UpgradeParamList = ComplexesUpgradeItem.UpgradesList.Find(ul => ul.Id == upgrade.Id);
        }

        /// <summary>
        /// A part not yet in the profile starts at level 0 with no build timer.
        /// </summary>
        public ComplexPart(int buildingId, int upgradeId)
        {
            _internalUpgrade = new ComplexUpgrade
            {
                BuildingId = buildingId,
                Id = upgradeId,
                BuildFinishTime = 0,
                Level = 0
            };

            ComplexesUpgradeItem =
                Game.Parameters.ComplexesUpgradesParameters.ComplexesUpgrades.Find(
                    cu => cu.BuildingId == buildingId);

            UpgradeParamList = ComplexesUpgradeItem.UpgradesList.Find(ul => ul.Id == upgradeId);
        }

        public int Level
        {
            get { return _internalUpgrade.Level; }
            protected set { _internalUpgrade.Level = value; }
        }

        public long BuildTimeLeft
        {
            get { return Utils.GetTimeToServerEndTime(_internalUpgrade.BuildFinishTime); }
        }

        public int Id
        {
            get { return UpgradeParamList.Id; }
        }

        public int BuildingId
        {
            get { return ComplexesUpgradeItem.BuildingId; }
        }

        public Complex Complex
        {
            // Looked up on every access. It is null if the id is not registered or the building is
            // not a Complex.
            get { return Game.State.BuildingsManager.GetBuildingByID(BuildingId) as Complex; }
        }

        public System.Collections.Generic.List<IdLevelPair> NecessaryBuildingsToUpgrade
        {
            get { return Game.State.BuildingsManager.GetNecessaryBuildingsForComplexPart(this); }
        }

        public void UpdateFromResponse(ComplexUpgradeResponse response)
        {
            // Only the finish time changes here; the new level arrives later through
            // UpdateFromLevelUp.
            _internalUpgrade.BuildFinishTime = response.BuildFinishTime;
        }

        public void UpdateFromLevelUp(ComplexUpgradeLevelChange levelChange)
        {
            _internalUpgrade.BuildFinishTime = 0;
            _internalUpgrade.Level = levelChange.Level;
            // The record must be updated first, because the complex sums each part's current-level
            // bonus.
            Complex.UpdateGrowthAndCapacity();
        }

        public ComplexPartUpgrade GetNextLevelUpgrade()
        {
            // Uses the required level of the complex's first unfinished part. Returns null when
            // that level is 0 or less, or when this part has no entry at that level.
            return Complex.GetNextComplexPartLvl() > 0
                ? UpgradeParamList.Upgrades.Find(u => u.Level == Complex.GetNextComplexPartLvl())
                : null;
        }

        public ComplexPartUpgrade GetCurrentLevelUpgrade()
        {
            // Null when the parameters have no entry for the current level.
            return UpgradeParamList.Upgrades.Find(u => u.Level == Level);
        }

        public override string ToString()
        {
            return string.Format("{0} - {1}, BuildTime: {2}", Localization.Get(UpgradeParamList.Name).String, Level,
                (BuildTimeLeft > 0 ? BuildTimeLeft : 0));
        }
    }
}

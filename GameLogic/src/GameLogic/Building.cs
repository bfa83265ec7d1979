/*
 * Wraps a selrizo.Building record together with the static parameters for its id, and exposes its
 * level, remaining build time and upgrade lookups. The record is either created fresh at level 0
 * with no build running or taken from the caller. Upgrade responses set its finish time, and
 * level-up events clear that time and set the new level. The upgrade queries search
 * Parameters.Upgrades with List.Find, so they return the first match in list order or null.
 */
using System.Collections.Generic;
using selrizo;
namespace GameLogic
{

    public class Building : IBuildableItem
    {
        /// <summary>
        /// Holds the level and build finish time, while Parameters holds the static data looked up
        /// by id.
        /// </summary>
        protected global::selrizo.Building _internalBuilding;
        public readonly BuildingParams Parameters;
        public const int STADIUM_ID = 1;
        public const int MED_CENTRE_ID = 5;
        public const int BASE_ID = 6;
        public const int OFFICE_ID = 7;
        public Building(int id)
        {
            this._internalBuilding = new global::selrizo.Building
            {
                Id = id,
                BuildFinishTime = 0,
                Level = 0
            };
            this.Parameters = Game.Parameters.BuildingsParameters.GetById(id);
        }

        public Building(global::selrizo.Building building)
        {
            this._internalBuilding = building;
            this.Parameters = Game.Parameters.BuildingsParameters.GetById(building.Id);
        }

        public int Level
        {
            get { return this._internalBuilding.Level; }
            set { this._internalBuilding.Level = value; }
        }

        /// <summary>
        /// Time until BuildFinishTime as computed by Utils.GetTimeToServerEndTime; ToString shows 0
        /// in place of a negative value.
        /// </summary>
        public long BuildTimeLeft
        {
            get { return Utils.GetTimeToServerEndTime(this._internalBuilding.BuildFinishTime); }
        }

        /// <summary>
        /// Taken from Parameters rather than from the record.
        /// </summary>
        public int Id
        {
            get { return this.Parameters.Id; }
        }

        public List<IdLevelPair> NecessaryBuildingsToUpgrade
        {
            get { return Game.State.BuildingsManager.GetNecessaryBuildings(this); }
        }

        #region Commands

        public void UpdateFromUpgradeResponse(UpgradeBuildingResponse buildingUpgrade)
        {
            this._internalBuilding.BuildFinishTime = buildingUpgrade.BuildFinishTime;
        }

        /// <summary>
        /// Clearing BuildFinishTime marks the build as finished at the same time as the level
        /// changes.
        /// </summary>
        public virtual void UpdateFromLevelUp(BuildingLevelChange buildingLevelChange)
        {
            this._internalBuilding.BuildFinishTime = 0;
            this._internalBuilding.Level = buildingLevelChange.Level;
        }

        #endregion

        #region Queries

        public BuildingUpgradeParams GetNextLevelUpgrade()
        {
            return this.GetLevelUpgrade(this.Level + 1);
        }

        public BuildingUpgradeParams GetCurrentLevelUpgrade()
        {
            return this.GetLevelUpgrade(this.Level);
        }

        public BuildingUpgradeParams GetLevelUpgrade(int lev)
        {
            return this.Parameters.Upgrades.Find(u => u.Level == lev);
        }

        /// <summary>
        /// Returns the first upgrade above the current level whose bonus of bonusType differs from
        /// the current level's bonus, or null if there is none. If Upgrades has no entry for the
        /// current level, the first lookup returns null and the call throws NullReferenceException.
        /// </summary>
        public BuildingUpgradeParams GetUpgradeForNextBonus(BuildingBonusType bonusType)
        {
            var currBonusValue = this.GetCurrentLevelUpgrade().GetBuildingBonusValue(bonusType);
            return this.Parameters.Upgrades.Find(u => (u.Level > this.Level && u.GetBuildingBonusValue(bonusType) != currBonusValue));
        }

        /// <summary>
        /// Anchors on the first upgrade whose bonus equals startBonusValue instead of on the
        /// current level, then returns the first higher-level upgrade with a different bonus.
        /// Returns null when either lookup finds nothing.
        /// </summary>
        public BuildingUpgradeParams GetUpgradeForNextBonus(BuildingBonusType bonusType, int startBonusValue)
        {
            BuildingUpgradeParams upgForStartBonus = this.Parameters.Upgrades.Find(u => (u.GetBuildingBonusValue(bonusType) == startBonusValue));
            if (upgForStartBonus == null) return null;
            return this.Parameters.Upgrades.Find(u => (u.Level > upgForStartBonus.Level && u.GetBuildingBonusValue(bonusType) != startBonusValue));
        }
        #endregion

        public override string ToString()
        {
            return string.Format("{0} - {1}, BuildTime: {2}", Localization.Get(this.Parameters.Name).String, this.Level, (BuildTimeLeft > 0) ? BuildTimeLeft : 0);
        }
    }
}

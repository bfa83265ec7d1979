/*
 * Extends a Building with the parts that drive its resource economy. Growth and capacity are the
 * summed bonuses of each part's current level, and the stored amount rises with elapsed time up to
 * capacity. BuildingsManager calls UpdateAccumulatedResources every tick; it switches on a bubble
 * flag once the amount passes a configured share of capacity. The flag stays on until resources
 * are collected. Helpers report which part must be built next for the current building level.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using selrizo;
using UnityEngine;

namespace GameLogic
{
    public class Complex : Building
    {
        public readonly ComplexPartsParams ComplexPartsParams;
        /// <summary>
        /// One part per entry in the complex's parameter list, in that order.
        /// </summary>
        public readonly List<ComplexPart> ComplexParts = new List<ComplexPart>();

        private int _totalGrowth;
        private int _totalCapacity;

        public Complex(selrizo.Building building) : base(building)
        {
            // The resource amount is carried over from the profile; parts missing from the profile
            // are created at level 0.
            AvailableResource = building.AvailableResource;
            ComplexPartsParams =
                Game.Parameters.ComplexesUpgradesParameters.ComplexesUpgrades.Find(
                    cu => cu.BuildingId == building.Id);

            foreach (var upgradesList in ComplexPartsParams.UpgradesList)
            {
                ComplexUpgrade instUpgrade = building.Upgrades.FindOrDefault(u => u.Id == upgradesList.Id);

                ComplexPart newItem = instUpgrade == null
                    ? new ComplexPart(Id, upgradesList.Id)
                    : new ComplexPart(instUpgrade);

                ComplexParts.Add(newItem);
            }

            // The totals need the finished parts list, so they are computed last.
            UpdateGrowthAndCapacity();
        }

        public Complex(int id) : base(id)
        {
            AvailableResource = 0;
            ComplexPartsParams =
                Game.Parameters.ComplexesUpgradesParameters.ComplexesUpgrades.Find(
                    cu => cu.BuildingId == id);

            foreach (var upgradesList in ComplexPartsParams.UpgradesList)
            {
                ComplexParts.Add(new ComplexPart(Id, upgradesList.Id));
            }

            UpdateGrowthAndCapacity();
        }

        public float AvailableResource
        {
            // Stored as a float on the wrapped building record, so fractional accrual survives
            // between ticks.
            get { return _internalBuilding.AvailableResource; }
            set { _internalBuilding.AvailableResource = value; }
        }

        public int AvailableResourceInt
        {
            get { return Mathf.FloorToInt(_internalBuilding.AvailableResource); }
        }

        public bool ShowBubble { get; private set; }

        public ResourceType ResourceType
        {
            get { return ComplexPartsParams.ResourceType; }
        }

        public int TotalGrowth
        {
            get { return _totalGrowth; }
        }

        public int TotalCapacity
        {
            get { return _totalCapacity; }
        }

        public bool IsFull
        {
            // The amount is capped at capacity, so this holds once the cap is reached. It is also
            // true with capacity 0 and nothing stored.
            get { return AvailableResourceInt == TotalCapacity; }
        }

        public float FillRatio
        {
            get { return TotalCapacity > 0 ? (float)AvailableResourceInt / TotalCapacity : 0; }
        }

        public float TimeUntilFull
        {
            // The result is in units of 3600 dt, which is hours when dt is in seconds. For
            // example, capacity 100, amount 40 and growth 30 give 2. It is 0 when capacity or
            // growth is missing.
            get { return TotalCapacity > 0 && TotalGrowth != 0 ? (TotalCapacity - AvailableResourceInt) / (float)TotalGrowth : 0; }
        }

        public void FullFill()
        {
            AvailableResource = TotalCapacity;
        }

        public bool UpdateAccumulatedResources(float dt)
        {
            // With growth 360 and dt 1 this adds 0.1, so 10 ticks yield one whole unit.
            AvailableResource += dt * _totalGrowth / 3600;
            if (_internalBuilding.AvailableResource >= _totalCapacity)
            {
                _internalBuilding.AvailableResource = _totalCapacity;
            }
            // The bubble is recomputed only while it is off, so once on it stays on until
            // OnCollectResources; the method returns true only on the tick it turns on.
            return !ShowBubble && UpdateShowBubble();
        }

        public override void UpdateFromLevelUp(BuildingLevelChange buildingLevelChange)
        {
            base.UpdateFromLevelUp(buildingLevelChange);
            UpdateGrowthAndCapacity();
        }

        private bool UpdateShowBubble()
        {
            // With capacity 200 and a threshold share of 0.5, the bubble shows from 100 whole
            // units. It never shows with zero growth.
            ShowBubble = _totalGrowth > 0 && AvailableResourceInt >= (_totalCapacity * Game.Parameters.ComplexesUpgradesParameters.ShowBubbleTresholdsPartial);
            return ShowBubble;
        }

        public void OnCollectResources(ResourceUpdate resourceUpdate)
        {
            // Collection empties the store; the fields of resourceUpdate are not read.
            AvailableResource = 0;
            UpdateShowBubble();
        }

        //this method returns the first complex part that can still be upgraded on the current level. If all of them are built, returns null;

        public ComplexPart GetNextComplexPart()
        {
            // The current level's AllowedUpgrades lists the part levels required at this level.
            var nextUpgrade = GetLevelUpgrade(Level);

            if (nextUpgrade.AllowedUpgrades.Upgrades != null)
            {
                foreach (var upgrade in nextUpgrade.AllowedUpgrades.Upgrades)
                {
                    var compPart = ComplexParts.Find(u => u.Id == upgrade.Id);
                    if (compPart.Level < upgrade.Level)
                    {
                        return compPart;
                    }
                }
            }
            return null;
        }

        public int GetNextComplexPartLvl()
        {
            // Same search as GetNextComplexPart, but returns the required level instead of the
            // part.
            var nextUpgrade = GetLevelUpgrade(Level);

            if (nextUpgrade.AllowedUpgrades.Upgrades != null)
            {
                foreach (var upgrade in nextUpgrade.AllowedUpgrades.Upgrades)
                {
                    var compPart = ComplexParts.Find(u => u.Id == upgrade.Id);
                    if (compPart.Level < upgrade.Level)
                    {
                        return upgrade.Level;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Counts parts already at or above their required level; 3 targets with 1 met gives 1.
        /// </summary>
        public int GetBuiltUpgradesOnCurrentLevel()
        {
            var counter = 0;
            var nextUpgrade = GetLevelUpgrade(Level);

            if (nextUpgrade.AllowedUpgrades.Upgrades != null)
            {
                foreach (var upgrade in nextUpgrade.AllowedUpgrades.Upgrades)
                {
                    var compPart = ComplexParts.Find(u => u.Id == upgrade.Id);
                    if (compPart.Level >= upgrade.Level)
                    {
                        counter++;
                    }
                }

                return counter;
            }

            return counter;
        }

        public void UpdateGrowthAndCapacity()
        {
            _totalGrowth = 0;
            _totalCapacity = 0;
            // A level-0 complex neither grows nor stores anything.
            if (Level == 0)
            {
                return;
            }

            foreach (var part in ComplexParts)
            {
                var upgrade = part.GetCurrentLevelUpgrade();
                // A part with no upgrade entry for its current level adds nothing.
                if (upgrade != null)
                {
                    _totalGrowth += upgrade.GrowthBonus;
                    _totalCapacity += upgrade.CapacityBonus;
                }
            }
        }

        public override string ToString()
        {
            // The building's own text comes first, then each part on its own indented line.
            StringBuilder output = new StringBuilder(string.Format("{0} \n", base.ToString()));

            foreach (var complexPart in ComplexParts)
            {
                output.Append(string.Format("       {0} \n", complexPart.ToString()));
            }

            return output.ToString();
        }
    }
}

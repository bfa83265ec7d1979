using System;
using GameLogic;
using selrizo;
using Building = GameLogic.Building;

namespace Buildings
{
    /// <summary>
    /// The building window's actions. Each one sends its request when the player can afford it
    /// and returns true; otherwise it shows why not (busy builders, money to exchange, boosters to
    /// buy) and returns false.
    /// </summary>
    public static class BuildingsUtils
    {
        /// <summary>
        /// onStarted hears the server's answer to the upgrade request.
        /// </summary>
        public static bool TryUpgradeBuilding(Building building, Action<object> onStarted = null)
        {
            ShopProblems problem;
            if (!Game.State.CheckUpgradeBuilding(building, out problem))
            {
                var upgrade = building.GetNextLevelUpgrade();
                ShowProblem(problem, upgrade != null ? upgrade.Price : 0, () => TryUpgradeBuilding(building, onStarted));
                return false;
            }

            if (onStarted != null)
            {
                Game.ServerEventSystem.Add(ServerEvent.BuildBuilding, onStarted);
            }
            Game.State.BuildingsManager.RequestBuildingUpgrade(building);
            Game.SoundManager.PlaySound(ResourceNames.ConstructionStartSound);
            return true;
        }

        public static bool TryBuildComplexPart(ComplexPart complexPart, Action<object> onStarted = null)
        {
            ShopProblems problem;
            if (!Game.State.CheckUpgradeComplexPart(complexPart, out problem))
            {
                var upgrade = complexPart.GetNextLevelUpgrade();
                ShowProblem(problem, upgrade != null ? upgrade.Price : 0, () => TryBuildComplexPart(complexPart, onStarted));
                return false;
            }

            if (onStarted != null)
            {
                Game.ServerEventSystem.Add(ServerEvent.BuildComplexPart, onStarted);
            }
            Game.State.BuildingsManager.RequestComplexPartBuild(complexPart);
            Game.SoundManager.PlaySound(ResourceNames.ConstructionStartSound);
            return true;
        }

        /// <summary>
        /// Pays boosters for the time left to finish the upgrade now.
        /// </summary>
        public static bool TryBoostBuildingUpgrade(Building building)
        {
            return TryBoost(building.BuildTimeLeft, () => Game.State.BuildingsManager.RequestBuildingUpgradeBoost(building));
        }

        public static bool TryComplexPartBoost(ComplexPart complexPart)
        {
            return TryBoost(complexPart.BuildTimeLeft, () => Game.State.BuildingsManager.RequestComplexPartBoost(complexPart));
        }

        private static bool TryBoost(long timeLeft, Action request)
        {
            int cost = Game.State.GetBuildingBoostCost(timeLeft);
            bool canPay = cost <= Game.State.GetResourceCount(ResourceType.Boosters);
            Utils.TryToSpendBoostersWithConfirmation(cost, false, request);
            return canPay;
        }

        /// <summary>
        /// Busy builders show how long the current construction still takes; missing money offers
        /// the exchange, after which the action is tried again.
        /// </summary>
        private static void ShowProblem(ShopProblems problem, int price, Action retry)
        {
            if (problem.HasFlag(ShopProblems.NotEnoughBuildingSlots))
            {
                var window = Game.WindowsManager.OpenWindow<CoachesAreBusyWindow>(PrefabNames.CoachesAreBusyWindow);
                var busy = Game.State.BuildingsManager.GetBuildingByID(Game.State.BuildingsManager.GetBuildingInProgress());
                window.Init(TimeSpan.FromSeconds(busy != null && busy.BuildTimeLeft > 0 ? busy.BuildTimeLeft : 0));
            }
            else if (problem.HasFlag(ShopProblems.NotEnoughResourcesMoney))
            {
                Game.WindowsManager.OpenWindow(PrefabNames.ExchangeCurrency, ResourceType.Money,
                    (int)(price - Game.State.GetResourceCount(ResourceType.Money)), retry);
            }
        }
    }
}

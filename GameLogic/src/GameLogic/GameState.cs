/*
 * Holds the client-side game state built from the login profile and keeps club resources in step
 * with server replies. InitFromProfile fills the feature managers from the profile, sets admin,
 * cheat and logging flags from a permission bitmask, and subscribes OnServerOkResponse to
 * successful server replies. That handler finds ResourceUpdate or ResourceUpdateList values in a
 * reply, either directly or by reflection over its properties. UpdateResource writes each one into
 * Game.ClubInfo or the PvP league and raises the matching event. GetResourceCount reads those
 * stores back, and the Check methods combine it with Team and the game parameters to report
 * purchase or upgrade problems as flags.
 */
using common;
using selrizo;
using System.Reflection;
using UnityEngine;


namespace GameLogic
{
    public class GameState
	{
        /// <summary>
        /// Reads from the same store UpdateResource writes for each type: PvP points and Elo come
        /// from Game.DetailedProfile.PvpLeague, medkits from the Medkit count, and the rest from
        /// Game.ClubInfo. Any type without a case here, such as VipPoints, reports 0.
        /// </summary>
        public long GetResourceCount(ResourceType resType)
        {
            switch (resType)
            {
                case ResourceType.Money:
                    return Game.ClubInfo.Money;
                case ResourceType.Xp:
                    return Game.ClubInfo.Xp;
                case ResourceType.Boosters:
                    return Game.ClubInfo.Boosters;
				case ResourceType.ManagerXp:
					return Game.ClubInfo.ManagerXp;
				case ResourceType.ProPoints:
					return Game.ClubInfo.ProPoints;
				case ResourceType.PvpRating:
					return Game.DetailedProfile.PvpLeague.Points;
				case ResourceType.Elo:
					return Game.DetailedProfile.PvpLeague.Elo;
				case ResourceType.RareContract:
					return Game.ClubInfo.RareContracts;
				case ResourceType.UniqueContract:
					return Game.ClubInfo.UniqueContracts;
				case ResourceType.LegendaryContract:
					return Game.ClubInfo.LegendaryContracts;
				case ResourceType.SuperiorContract:
					return Game.ClubInfo.SuperiorContracts;
				case ResourceType.Medkit:
                    return Game.ClubInfo.Medkit.Count;
                default:
                    return 0;
            }
        }

		/// <summary>
		/// Created on first access and then reused, so every caller shares one
		/// AutoSchemesCombination for the life of this GameState.
		/// </summary>
		public AutoSchemesCombination SchemesCombination
		{
            get
            {
				if(_schemesCombination == null)
					_schemesCombination = new AutoSchemesCombination();
				return _schemesCombination;
            }
		}

		/// <summary>
		/// These managers come from the field initializers, so their getters never return null, but
		/// they hold no profile data until InitFromProfile has run.
		/// </summary>
		public TransferManager Transfer { get { return _transfer; } }
		public Quests.QuestsManager Quests { get { return _quests; } }
		public ManagerRanks ManagerRank { get { return _managerRanks; } }
		public VipRanks VipRank { get { return _vipRanks; } }
		public LeagueManager LeagueManager { get { return _leagueManager; } }
		public BuildingsManager BuildingsManager { get { return _buildingsManager; } }
		public SponsorPacksManager SponsorPacksManager { get { return _sponsorPacksManager; } }
		public ShopManager ShopManager { get { return _shopManager; } }
		public PromoManager PromoManager { get { return _promoManager; } }
		public OldUserGiftManager OldUserGiftManager { get { return _oldUserGiftManager; } }
		/// <summary>
		/// Null until InitFromProfile assigns them, and each call to InitFromProfile replaces them
		/// with new instances.
		/// </summary>
		public Match Match { get; private set; }
		public PvPTournamentManager PvPTournamentManager { get; private set; }
		public WorldTournamentManager WorldTournamentManager { get; private set; }
		public TopProPapametersController TopProPapametersController { get; private set; }
		public Top100Manager Top100Manager { get; private set; }

		/// <summary>
		/// Team is null until InitFromProfile runs, and every Check method reads it, so those
		/// checks need InitFromProfile first. AdminOn and CheatsOn are set only by
		/// SetupPermissions.
		/// </summary>
		public PlayerTeam Team { get; private set; }
		public bool AdminOn { get; private set; }
		public bool CheatsOn { get; private set; }

		private AutoSchemesCombination _schemesCombination;

		private TransferManager _transfer = new TransferManager();
		private Quests.QuestsManager _quests = new Quests.QuestsManager();

		private ManagerRanks _managerRanks = new ManagerRanks();
		private VipRanks _vipRanks = new VipRanks();
		private LeagueManager _leagueManager = new LeagueManager();

		private BuildingsManager _buildingsManager = new BuildingsManager();
		private SponsorPacksManager _sponsorPacksManager = new SponsorPacksManager();
		private ShopManager _shopManager = new ShopManager();
		private PromoManager _promoManager = new PromoManager();
		private OldUserGiftManager _oldUserGiftManager = new OldUserGiftManager();

		public void InitFromProfile(Profile profile)
		{
			Debug.Log("GameState: InitFromProfile");

			// Registered at High priority, so every later successful server reply passes through
			// OnServerOkResponse and can update resources.
			Game.ServerEventSystem.Add(ServerEvent.ResponseOk, OnServerOkResponse, ServerConnection.ServerEventPriority.High);
            Game.Timer.SetServerTime(profile.LoginNotifications.ServerTimestamp);

            var detailed = profile.DetailedProfile;
            Team = new PlayerTeam(detailed);

			_transfer.InitFromProfile(detailed.Transfer);
			_quests.InitFromProfile(detailed.Quests);
			_managerRanks.InitFromProfile(detailed.ClubInfo);
			_vipRanks.InitFromProfile(detailed.ClubInfo);
			_leagueManager.InitFrom(profile);
			_buildingsManager.InitFromProfile(detailed);
			_promoManager.InitFromProfile(profile.LoginNotifications.PromoNotification);
			_oldUserGiftManager.InitFromProfile(detailed.AncientMember);
			Match = new Match();
			_sponsorPacksManager.InitFrom(profile);
			SetupPermissions(detailed);
			PvPTournamentManager = new PvPTournamentManager();
			WorldTournamentManager = new WorldTournamentManager();
			TopProPapametersController = new TopProPapametersController();
			TopProPapametersController.Init();
			Top100Manager = new Top100Manager();
		}

		/// <summary>
		/// Derives the flags as a chain: admin implies cheats, and cheats imply debug logging.
		/// Example: Permissions = 16 gives AdminOn false, CheatsOn false and logging on; 32768
		/// turns all three on. When logging is off, Debug.unityLogger.logEnabled is cleared for the
		/// whole app, which also silences the Debug.Log calls in this class.
		/// </summary>
		private void SetupPermissions(DetailedProfile detailed)
		{
			AdminOn = (detailed.Permissions & 32768) > 0; // Bit 15: 1 - Manager Admin
			CheatsOn = AdminOn || (detailed.Permissions & 16384) > 0; // Bit 14: 1 - Cheat, 0 - No cheat
			var showDebugMessages = CheatsOn || (detailed.Permissions & 16) > 0; // Bit 4: 1 - show debug messages, 0 - don't show.
			Debug.unityLogger.logEnabled = showDebugMessages;

			// With no panel, the permission flags above are still set; only the panel handling is
			// skipped.
			if (Game.CheatPanel == null)
				return;

			if (CheatsOn)
			{
				Game.CheatPanel.gameObject.SetActive(true);
			}
			else
			{
				// Without cheats the panel object is destroyed and the reference cleared, so any
				// later call returns at the null check above.
				Object.Destroy(Game.CheatPanel.gameObject);
				Game.CheatPanel = null;
			}
		}

        /// <summary>
        /// A MatchFinish carrying a shop-pack reward has that reward's updates applied first. The
        /// reply itself is tried next. If it is neither update type, its public instance properties
        /// are read from the end of the GetProperties array backwards, and the first value that is
        /// an update type is applied before the scan stops. A reply with several such properties
        /// therefore has only one of them applied by the scan.
        /// </summary>
        private void OnServerOkResponse(object arg)
        {
            if (arg is MatchFinish && ((MatchFinish)arg).ShopPackReward != null)
            {
                TryUpdateResources(((MatchFinish)arg).ShopPackReward.ResourceUpdates);
            }

            bool isProcessed = TryUpdateResources(arg);

            if (!isProcessed)
            {
                var properties = arg.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
                for (int i = properties.Length - 1; i >= 0; i--)
                {
                    var val = properties[i].GetValue(arg, null);

                    if (TryUpdateResources(val))
                        return;
                }
            }
        }

		/// <summary>
		/// Sends any object down the same path as a real OK response, so resource handling runs
		/// without the server.
		/// </summary>
		public void ResourceUpdateAddedForTestPurposesOnly(object arg)
		{
			OnServerOkResponse(arg);
		}

        /// <summary>
        /// Most types overwrite the stored value with ActualAmount and raise their own change
        /// event. The four contract types pass their ResourceType as the event argument, so one
        /// event serves all of them. ManagerXp and VipPoints apply Delta instead. Types with no
        /// case are logged and otherwise ignored.
        /// </summary>
        private void UpdateResource(ResourceUpdate data)
        {
            Debug.Log(string.Format("ResourceUpdate  Type = {0}, ActualAmount = {1}, Delta = {2}", data.Type, data.ActualAmount, data.Delta));

            switch (data.Type)
            {
                case ResourceType.ProPoints:
                    Game.ClubInfo.ProPoints = data.ActualAmount;
                    EventManager.Instance.CallEvent(InGameEvent.UnionPointsCountChange);
                    break;

                case ResourceType.Money:
                    Game.ClubInfo.Money = data.ActualAmount;
                    EventManager.Instance.CallEvent(InGameEvent.MoneyCountChange);
                    break;

                case ResourceType.Xp:
                    Game.ClubInfo.Xp = data.ActualAmount;
                    EventManager.Instance.CallEvent(InGameEvent.XpCountChange);
                    break;

                case ResourceType.Boosters:
                    Game.ClubInfo.Boosters = data.ActualAmount;
                    EventManager.Instance.CallEvent(InGameEvent.BoostCountChange);
                    break;

                // XP is added from Delta and then carried over into levels. While XP reaches the
                // current level's requirement, that requirement is subtracted and ManagerLevel
                // rises, and the requirement is read again for the new level. Example: XP 80,
                // Delta 50 and a requirement of 100 give 130, then 30 at the next level; if that
                // level needs 200, the loop stops. ManagerLevelChange fires once however many
                // levels were gained, and a null parameter also ends the loop.
                case ResourceType.ManagerXp:
                    Game.ClubInfo.ManagerXp += data.Delta;

                    bool levelChange = false;

                    var managerLevelParameter = Game.Parameters.ManagerProgress.GetCurrentManagerLevelParm();

                    // With a requirement of int.MaxValue, XP is zeroed, and the loop below then
                    // does not run.
                    if (managerLevelParameter.Experience == int.MaxValue)
                        Game.ClubInfo.ManagerXp = 0;

                    while (managerLevelParameter != null && Game.ClubInfo.ManagerXp >= managerLevelParameter.Experience)
                    {
                        Game.ClubInfo.ManagerXp -= managerLevelParameter.Experience;
                        Game.ClubInfo.ManagerLevel += 1;
                        levelChange = true;

                        managerLevelParameter = Game.Parameters.ManagerProgress.GetCurrentManagerLevelParm();
                    }

                    if (levelChange)
                        EventManager.Instance.CallEvent(InGameEvent.ManagerLevelChange);

                    EventManager.Instance.CallEvent(InGameEvent.ManagerXpCountChange);
                    break;

                case ResourceType.PvpRating:
                    Game.DetailedProfile.PvpLeague.Points = (int)data.ActualAmount;
                    EventManager.Instance.CallEvent(InGameEvent.PvpRatingCountChange);
                    break;

                case ResourceType.Elo:
                    Game.DetailedProfile.PvpLeague.Elo = (int)data.ActualAmount;
                    EventManager.Instance.CallEvent(InGameEvent.EloChange);
                    break;

                case ResourceType.VipPoints:
                    // VIP points go to VipRanks as a delta; this method raises no event for them.
                    VipRank.AddPoints(data.Delta);
                    break;

                case ResourceType.Medkit:
                    Game.ClubInfo.Medkit.Count = (int)data.ActualAmount;
                    EventManager.Instance.CallEvent(InGameEvent.MedKitChange);
                    break;

                case ResourceType.RareContract:
                    Game.ClubInfo.RareContracts = (int)data.ActualAmount;
                    EventManager.Instance.CallEvent(InGameEvent.ContractsCountChange, ResourceType.RareContract);
                    break;

                case ResourceType.UniqueContract:
                    Game.ClubInfo.UniqueContracts = (int)data.ActualAmount;
                    EventManager.Instance.CallEvent(InGameEvent.ContractsCountChange, ResourceType.UniqueContract);
                    break;

                case ResourceType.LegendaryContract:
                    Game.ClubInfo.LegendaryContracts = (int)data.ActualAmount;
                    EventManager.Instance.CallEvent(InGameEvent.ContractsCountChange, ResourceType.LegendaryContract);
                    break;

                case ResourceType.SuperiorContract:
                    Game.ClubInfo.SuperiorContracts = (int)data.ActualAmount;
                    EventManager.Instance.CallEvent(InGameEvent.ContractsCountChange, ResourceType.SuperiorContract);
                    break;
            }
        }

        /// <summary>
        /// Returns true after applying a single update, or every entry of a list in order. An empty
        /// list still counts as handled, which stops the property scan in OnServerOkResponse. Any
        /// other value, including null, returns false and changes nothing.
        /// </summary>
        private bool TryUpdateResources(object arg)
        {
            if (arg is ResourceUpdate)
            {
                var resourceUpdate = (ResourceUpdate)arg;

                UpdateResource(resourceUpdate);

                return true;
            }

            if (arg is ResourceUpdateList)
            {
                var resourceUpdates = (ResourceUpdateList)arg;

                foreach (var resourceUpdate in resourceUpdates.ResourceUpdates)
                {
                    UpdateResource(resourceUpdate);
                }

                return true;
            }

            return false;
        }

		/// <summary>
		/// Building and sponsor-pack boosts use the base price with a multiplier of 1; only player
		/// boosts can scale it.
		/// </summary>
		public int GetBuildingBoostCost(float seconds)
		{
			return GetBoostCost(seconds);
		}

		public int GetPlayerBoostCost(float seconds, float skipMultiplier = 1)
		{
            return GetBoostCost(seconds, skipMultiplier);
		}

		public int GetSponsorPackBoostCost(float seconds)
		{
			return GetBoostCost(seconds);
		}

		/// <summary>
		/// Boosts are free up to FreeCooldownSeconds inclusive. Above that, the cost is 1 plus one
		/// unit per 600 seconds, times skipMultiplier, rounded down. Example: 1800 s at multiplier
		/// 1 costs floor(1 + 3) = 4, at 1.5 it costs floor(6) = 6, and 900 s at 1 costs floor(2.5)
		/// = 2.
		/// </summary>
		private static int GetBoostCost(float seconds, float skipMultiplier = 1)
		{
            if (seconds <= Game.Parameters.GlobalParams.FreeCooldownSeconds)
                return 0;

			return Mathf.FloorToInt(skipMultiplier * (1 + seconds / 600f));
		}


        #region ShopState

		/// <summary>
		/// Like the other Check methods, this runs every test and collects each failure as a flag
		/// in problem, returning true only when none was set. The price is compared only when it is
		/// in Money or Boosters; other price types pass the resource test. The team counts as full
		/// once PlayersCount reaches PlayersTransferLimit.
		/// </summary>
		public bool CheckBuyPlayer(TransferSlot player, out ShopProblems problem)
		{
			problem = ShopProblems.None;

			if(player.PriceType == ResourceType.Money && GetResourceCount(ResourceType.Money) < player.Price)
				problem = problem.SetFlag(ShopProblems.NotEnoughResourcesMoney);

			if(player.PriceType == ResourceType.Boosters && GetResourceCount(ResourceType.Boosters) < player.Price)
				problem = problem.SetFlag(ShopProblems.NotEnoughResourcesBoosters);

            if (Team.PlayersCount >= Game.Parameters.PlayersGenerationParams.Options.PlayersTransferLimit)
                problem = problem.SetFlag(ShopProblems.NotEnoughSpaceForPlayer);

			return ShopProblems.None == problem;
		}

        /// <summary>
        /// A training cost equal to the XP balance is allowed. At max level exactly one of the two
        /// max flags is set, chosen by whether talent is also maxed.
        /// </summary>
        public bool CheckTrainPlayer(Player player, out ShopProblems problem, bool showProblemMessage = false)
        {
            problem = ShopProblems.None;

            if (player.GetTrainCost() > GetResourceCount(ResourceType.Xp))
            {
                problem = problem.SetFlag(ShopProblems.NotEnoughResourcesXp);
            }

            if (player.IsMaxLevelCurrent)
            {
                if (!player.IsMaxTalent)
                {
                    problem = problem.SetFlag(ShopProblems.MaxLevelAlreadyReached);
                }
                else
                {
                    problem = problem.SetFlag(ShopProblems.MaxLevelAndTalentAlreadyReached);
                }
            }

            if (Team.TrainingSlots <= 0)
            {
                problem = problem.SetFlag(ShopProblems.NotEnoughTrainingSlots);
            }

            return ShopProblems.None == problem;
        }

        /// <summary>
        /// CanBuyStartMC reports the short resource through resType: ProPoints maps to the
        /// pro-points flag and any other defined type to the contracts flag. A refusal with
        /// UndefinedResourceType sets no resource flag, so only the slot test can then fail.
        /// </summary>
        public bool CheckMasterClassPlayer(Player player, MasterClassType mcType, out ShopProblems problem)
        {
            problem = ShopProblems.None;

            ResourceType resType;

            if (!Game.Parameters.MasterClassParameters.CanBuyStartMC(mcType, player, out resType))
            {
                if (resType != ResourceType.UndefinedResourceType)
                    problem = problem.SetFlag(resType == ResourceType.ProPoints ? ShopProblems.NotEnoughResourcesProPoints : ShopProblems.NotEnoughContracts);
            }

            if (Team.MasterClassSlots <= 0)
            {
                problem = problem.SetFlag(ShopProblems.NotEnoughMasterClassSlots);
            }

            return ShopProblems.None == problem;
        }

        public bool CheckBuyShopPack(ShopPack shopPack, out ShopProblems problem)
        {
            problem = ShopProblems.None;

            if (GetResourceCount(ResourceType.Boosters) < shopPack.GetCurrentPrice())
            {
                problem = problem.SetFlag(ShopProblems.NotEnoughResourcesBoosters);
            }
                
			if (Team.PlayersCount >= Game.Parameters.PlayersGenerationParams.Options.PlayersTransferLimit)
            {
                problem = problem.SetFlag(ShopProblems.NotEnoughSpaceForPlayer);
            }

            return ShopProblems.None == problem;
        }

        /// <summary>
        /// Requires holding at least the full cap for that contract type. Example: a cap of 10 with
        /// 9 held sets NotEnoughContracts, while 10 passes.
        /// </summary>
        public bool CheckRequestContractedPlayer(ResourceType contractType, out ShopProblems problem)
        {
            problem = ShopProblems.None;

            var cap = Game.Parameters.PacksParameters.GetContractCap(contractType);

            if (Game.State.GetResourceCount(contractType) < (cap))
            {
                problem = problem.SetFlag(ShopProblems.NotEnoughContracts);
            }

            if (Team.PlayersCount >= Game.Parameters.PlayersGenerationParams.Options.PlayersTransferLimit)
                problem = problem.SetFlag(ShopProblems.NotEnoughSpaceForPlayer);

            return ShopProblems.None == problem;
        }

		/// <summary>
		/// With no next-level upgrade, only UpgradeNotFound is reported and the remaining tests are
		/// skipped. Otherwise it flags an unmet prerequisite building, zero free building slots, a
		/// complex part still pending, and a Money price above the balance.
		/// </summary>
		public bool CheckUpgradeBuilding(Building building, out ShopProblems problem)
        {
			problem = ShopProblems.None;

			var buildingParams = building.GetNextLevelUpgrade();

            if (buildingParams == null)
            {
                problem = problem.SetFlag(ShopProblems.UpgradeNotFound);
            }
            else
            {
                if (BuildingsManager.GetRequiredBuilding(buildingParams) != null)
                {
                    problem = problem.SetFlag(ShopProblems.NotEnoughBuildingUpgrade);
                }

                if (BuildingsManager.BuildingSlots == 0)
                {
                    problem = problem.SetFlag(ShopProblems.NotEnoughBuildingSlots);
                }

                // A pending complex part blocks the building's own upgrade and reuses the
                // NotEnoughBuildingUpgrade flag.
                if (building is Complex)
                {
                    Complex complex = (Complex)building;

                    if (complex.GetNextComplexPart() != null)
                        problem = problem.SetFlag(ShopProblems.NotEnoughBuildingUpgrade);
                }

                if (buildingParams.Price > GetResourceCount(ResourceType.Money))
                {
                    problem = problem.SetFlag(ShopProblems.NotEnoughResourcesMoney);
                }
            }

            return ShopProblems.None == problem;
        }

		/// <summary>
		/// Unlike CheckUpgradeBuilding, the prerequisite test runs even with no next upgrade, so
		/// UpgradeNotFound can come together with NotEnoughBuildingUpgrade. The price and slot
		/// tests run only when an upgrade exists.
		/// </summary>
		public bool CheckUpgradeComplexPart(ComplexPart complexPart, out ShopProblems problem)
        {
			problem = ShopProblems.None;

            if (BuildingsManager.GetRequiredBuildingForUpgrades(complexPart) != null)
            {
                problem = problem.SetFlag(ShopProblems.NotEnoughBuildingUpgrade);
            }

			ComplexPartUpgrade buildingParams = complexPart.GetNextLevelUpgrade();

            if (buildingParams == null)
            {
                problem = problem.SetFlag(ShopProblems.UpgradeNotFound);
            }
            else
            {
                if (buildingParams.Price > GetResourceCount(ResourceType.Money))
                {
                    problem = problem.SetFlag(ShopProblems.NotEnoughResourcesMoney);
                }

                if (BuildingsManager.BuildingSlots == 0)
                {
                    problem = problem.SetFlag(ShopProblems.NotEnoughBuildingSlots);
                }
            }

            return ShopProblems.None == problem;
        }
        #endregion
	}
}

/*
 * Wraps each player action (buying from transfers, selling, training, master classes, finishing an
 * upgrade early, requesting a contracted player and healing) in a check-then-act helper. Each Try
 * method asks Game.State whether the action is allowed and performs it if so. Otherwise it picks
 * one reaction from the returned ShopProblems flags: a tooltip, a shortage window, or a currency
 * exchange window whose callback reruns the same Try method. The Try methods return false whenever
 * they stop to show a reason. The two timer popups hook a per-tick handler onto Game.Timer and
 * unhook it when the popup closes.
 */
namespace GameLogic
{
	using System;
	using SmartFoxClientAPI.Data;
	using UIManager;
	using UnityEngine;
	using selrizo;

	public static class PlayerUtils
	{
		/// <summary>
		/// Building id used both to read the hospital level from the profile and to find and focus
		/// that building when it is not built yet.
		/// </summary>
		private const int MED_COMPLEX_ID = 5;

		public static bool TryBuyPlayer(TransferSlot player)
		{
			ShopProblems shopProblems;
			if (Game.State.CheckBuyPlayer(player, out shopProblems))
			{
				Game.State.Transfer.BuyPlayer(player);
				return true;
			}

			// Flag order matters here: a full squad is reported before a booster shortage, and any
			// other problem is treated as too few boosters for the price.
			if (shopProblems.HasFlag(ShopProblems.NotEnoughSpaceForPlayer))
			{
				Utils.ShowPlayersLimitTooltip();
			}
			else if (shopProblems.HasFlag(ShopProblems.NotEnoughResourcesBoosters))
			{
				Game.WindowsManager.OpenWindow(PrefabNames.NotEnoughBoosters);
			}
			else
			{
				// Asks for the booster shortfall, cast to int; for example, price 120 with 80 held
				// asks for 40. After the exchange, the callback runs TryBuyPlayer again, so the
				// purchase is checked once more.
				Game.WindowsManager.OpenWindow(PrefabNames.ExchangeCurrency, ResourceType.Boosters, (int) (player.Price - Game.State.GetResourceCount(ResourceType.Boosters)),
					new Action(() => { TryBuyPlayer(player); }));
			}

			return false;
		}

		public static bool TrySellPlayer(Player player)
		{
			// A goalkeeper can be sold only while the team has at least two, so one keeper always
			// remains.
			if (player.Position == Library11x11.Positions.GK && Game.State.Team.GKCount < 2)
			{
				var popup = WindowsManager.OpenPopup<PopupInfoWindow>("gk_count_low", null,
					blockPreviousInput: true, withoutChangeParent: false, triggerSound: ResourceNames.NoSound);
				popup.PopupHeader.Alias = "cant_sell";
				popup.RightButtonText.Alias = "ok_button";
				return false;
			}

			// Because the test is <=, a team exactly at the minimum cannot sell; it needs at least
			// one player above it.
			if (Game.State.Team.PlayersCount <= Game.Parameters.GlobalParams.MinCountKickers)
			{
				WindowsManager.OpenPopup<PopupInfoWindow>("players_count_low", null,
					blockPreviousInput: true, withoutChangeParent: false, triggerSound: ResourceNames.Click2Sound);
				return false;
			}

			if (player.IsInjured)
			{
				ShowInjuryPopup(player);
				return false;
			}

			// True here means only that the confirmation dialog opened; the sale itself happens in
			// the dialog's right-button handler.
			ShowSellDialog(player);

			return true;
		}

		public static bool TryTrainPlayer(Player player)
		{
			// Injury is checked before the shop check, so an injured player gets the injury popup
			// rather than any cost or slot message.
			if (player.IsInjured)
			{
				ShowInjuryPopup(player);
				return false;
			}

			ShopProblems shopProblems;
			if (Game.State.CheckTrainPlayer(player, out shopProblems))
			{
				Game.State.Team.TrainPlayer(player);
				return true;
			}

			ShowTrainProblemDialog(player, shopProblems);

			return false;
		}

		public static bool TryStartMasterClassPlayer(Player player, MasterClassType mcType)
		{
			if (player.IsInjured)
			{
				ShowInjuryPopup(player);
				return false;
			}

			ShopProblems shopProblems;
			if (Game.State.CheckMasterClassPlayer(player, mcType, out shopProblems))
			{
				Game.State.Team.StartMasterClassPlayer(player, mcType);
				return true;
			}

			if (shopProblems.HasFlag(ShopProblems.NotEnoughMasterClassSlots))
			{
				// With every master class slot taken, the popup offers to finish the first player
				// found on a master class.
				ShowFinishPlayerUpgradeProcessWindow(Game.State.Team.FindPlayer(p => p.IsOnMasterClass));
			}
			else if (shopProblems.HasFlag(ShopProblems.NotEnoughContracts))
			{
				// True when this master class would lift the player to the best rarity; that case
				// shows the second contracts hint.
				var maxRarity = Game.Parameters
					.MasterClassParameters.GetRarityParams(player.RarityId).NewRarity ==
				                Game.Parameters.PlayersProgress.Limits.BestRarity;
				Game.TooltipsController.ShowTooltip(maxRarity ? "hint_contracts_2" : "hint_contracts");
			}
			else
			{
				// The amount asked for is the ProPoints shortfall for this master class type. The
				// callback retries the start once the exchange is done.
				Game.WindowsManager.OpenWindow(PrefabNames.ExchangeCurrency, ResourceType.ProPoints,
					(int) (Game.Parameters.MasterClassParameters.GetTrainPrice(mcType, player) -
					       Game.State.GetResourceCount(ResourceType.ProPoints)),
					new Action(() =>
					{
						PlayerUtils.TryStartMasterClassPlayer(player, mcType);
					}));
			}

			return false;
		}

		/// <summary>
		/// Завершение процесса прокачки/тренировки за валюту
		/// </summary>
		/// <param name="player"></param>
		/// <returns></returns>
		public static bool TryFinishUpgradeProcessPlayer(Player player)
		{
			// Finishing early costs boosters; when they are short, nothing changes and the
			// booster shortage window opens.
			if (Game.State.GetResourceCount(ResourceType.Boosters) < player.FinishProcessCost)
			{
				Game.WindowsManager.OpenWindow(PrefabNames.NotEnoughBoosters);
				return false;
			}

				// Training is checked first. If the player is on neither process, nothing is
				// finished, yet true is still returned.
				if (player.IsOnTraining)
				{
					Game.State.Team.FinishTrainPlayer(player);
				}
				else if (player.IsOnMasterClass)
				{
					Game.State.Team.BoostMasterClassPlayer(player);
				}
				return true;
		}

		public static void ShowTrainProblemDialog(Player player, ShopProblems problems)
		{
			// The flags are checked in this order: max level and talent, max level, no free
			// training slot, and anything else as too little XP.
			if (problems.HasFlag(ShopProblems.MaxLevelAndTalentAlreadyReached))
			{
				Game.TooltipsController.ShowTooltip("popup_max_player_lvl_and_talent");
			}
			else if (problems.HasFlag(ShopProblems.MaxLevelAlreadyReached))
			{
				var popup = WindowsManager.OpenPopup<PopupDialogWindow>(string.Empty, null,
					blockPreviousInput: true, withoutChangeParent: false, triggerSound: ResourceNames.NoSound);
				popup.PopupHeader.Alias = "max_lvl_player_title";
				popup.DescriptionType = PopupDialogWindow.DescType.Double;
				popup.DescText1.Alias = "max_lvl_player_descr_1";
				popup.DescText2.Alias = "max_lvl_player_descr_2";
				popup.LeftButtonText.Alias = "achievements_title";
				popup.RightButtonText.Alias = "master_class";
				// Tab 1 of the quests window is the achievements tab, panel 1 of the profile the
				// master class panel.
				popup.OnLeftClick += (w) =>
					Game.WindowsManager.OpenWindow<QuestsWindow>(PrefabNames.QuestsWindow, 1);
				popup.OnRightClick += (w) =>
					PlayerProfileWindowBuilder.Open(PlayerCellType.Team, player, false, 1);
				// Replacing the event drops any listeners already on the close button, so the
				// button only closes the popup.
				popup.CloseButton.onClick = new UnityEngine.UI.Button.ButtonClickedEvent();
				popup.CloseButton.onClick.AddListener(() => popup.Close(true));
				popup.UseLeftBtnActionOnBack = false;
			}
			else if (problems.HasFlag(ShopProblems.NotEnoughTrainingSlots))
			{
				ShowFinishPlayerUpgradeProcessWindow(Game.State.Team.FindPlayer(p => p.IsOnTraining));
			}
			else
			{
				// Asks for the XP shortfall against the training cost, then retries the training
				// through TryTrainPlayer.
				Game.WindowsManager.OpenWindow(PrefabNames.ExchangeCurrency, ResourceType.Xp,
					(int) (player.GetTrainCost() - Game.State.GetResourceCount(ResourceType.Xp)),
					new Action(() => { TryTrainPlayer(player); }));
			}
		}

		private static void ShowInjuryPopup(Player player)
		{
			var finishProcessWindow =
				WindowsManager.OpenPopup<SkipPopup>(string.Empty, null, true, false, ResourceNames.NoSound);
			var mentorImage = Game.AssetsManager.GetResource<Sprite>(ResourceNames.QuestImages, "mentor.png");
			finishProcessWindow.HeaderImg = mentorImage;
			finishProcessWindow.PopupHeader.Alias = "footballer_injured_title";
			// Heavy and light injuries set different texts and timer styles (1 and 0).
			// InjuryType.None leaves the labels unset.
			switch (player.Injury)
			{
				case InjuryType.None:
					break;
				case InjuryType.Heavy:
					finishProcessWindow.TimerLbl.Alias = "heavy_injury_timer";
					finishProcessWindow.UiText.Alias = "player_heavy_injury_message";
					finishProcessWindow.TimerLblStyle.UpdateStyle(1);
					break;
				case InjuryType.Light:
					finishProcessWindow.TimerLbl.Alias = "light_injury_timer";
					finishProcessWindow.UiText.Alias = "player_light_injury_message";
					finishProcessWindow.TimerLblStyle.UpdateStyle(0);
					break;
			}

			finishProcessWindow.RightButtonText.Alias = "heal_price";
			finishProcessWindow.LeftButtonText.Alias = "wait_button";

			// Runs on every timer tick. It closes the popup once the player is healed; otherwise
			// it refreshes the remaining injury time and the medkit heal price.
			Action<DateTime> timer = (a) =>
			{
				if (!player.IsInjured)
				{
					finishProcessWindow.Close(true);
				}
				else
				{
					finishProcessWindow.TimerLbl.Format(Utils.FormatTime((long) player.InjuryTime));
					finishProcessWindow.RightButtonText.Format(Utils.GetResourceIconBig(ResourceType.Medkit),
						Utils.GetPriceText(player.FinishHealingMedkitsCost));
				}
			};
			// One manual call with a dummy time fills the labels before the first tick arrives.
			timer(DateTime.MinValue);
			Game.Timer.OnTimerTick += timer;

			Action<UIManager.Window, bool> onClose = null;
			// Declared as null first so the lambda can unsubscribe itself. Removing the tick
			// handler stops updates to a closed popup.
			onClose = (a, b) =>
			{
				finishProcessWindow.OnClose -= onClose;
				Game.Timer.OnTimerTick -= timer;
			};
			finishProcessWindow.OnClose += onClose;

			finishProcessWindow.GetComponent<DialogSoundPlayer>().SoundOnBackOnly = true;
			finishProcessWindow.LeftButton.GetComponent<SoundPlayer>().SetSound(ResourceNames.Click2Sound);

			UnityEngine.Events.UnityAction onFinishProcessClick = null;
			onFinishProcessClick = () =>
			{
				// The listener removes itself before healing, so a second tap cannot start another
				// heal. If the heal fails, the button is left with no listener.
				finishProcessWindow.RightButton.onClick.RemoveListener(onFinishProcessClick);
				// Passing true means a medkit shortfall opens the exchange or hospital popup
				// instead of healing at once.
				if (PlayerUtils.TryHealPlayer(player, true))
				{
					Game.SoundManager.PlaySound(ResourceNames.CompleteSound);
					finishProcessWindow.Back();
				}
			};

			finishProcessWindow.RightButton.onClick.AddListener(onFinishProcessClick);
		}

		public static void ShowFinishPlayerUpgradeProcessWindow(Player player, Action callBack = null)
		{
			var finishProcessWindow =
				WindowsManager.OpenPopup<SkipPopup>(string.Empty, null, true, false, ResourceNames.NoSound);
			var mentorImage = Game.AssetsManager.GetResource<Sprite>(ResourceNames.QuestImages, "mentor.png");
			finishProcessWindow.HeaderImg = mentorImage;
			finishProcessWindow.LeftButtonText.Alias = "wait_button";
			// Master class is checked before training when choosing the texts.
			if (player.IsOnMasterClass)
			{
				finishProcessWindow.PopupHeader.Alias = "player_is_on_the_masterclass_header";
				finishProcessWindow.UiText.Alias = "player_is_on_the_masterclass_message";
				finishProcessWindow.TimerLbl.Alias = "master_class_timer";
			}
			else if (player.IsOnTraining)
			{
				finishProcessWindow.PopupHeader.Alias = "player_is_on_the_training_header";
				finishProcessWindow.UiText.Alias = "player_is_on_the_training_message";
				finishProcessWindow.TimerLbl.Alias = "train_timer";
			}

			finishProcessWindow.TimerLbl.color = Color.gray;
			finishProcessWindow.RightButtonText.Alias = "finish_with_currency";

			Action<DateTime> timer = (a) =>
			{
				// The end check uses training time when training and master class time otherwise.
				// When it reaches 0, the popup closes and callBack runs.
				if (player.IsOnTraining ? player.TrainingTime <= 0 : player.MasterClassTime <= 0)
				{
					finishProcessWindow.Close(true);
					callBack.InvokeSafe();
				}
				else
				{
					finishProcessWindow.TimerLbl.Format(Utils.FormatTime((long) (player.IsOnMasterClass
						? player.MasterClassTime
						: player.TrainingTime)));
					finishProcessWindow.RightButtonText.Format(Utils.GetResourceIconNormal(ResourceType.Boosters),
						Utils.GetPriceText(player.FinishProcessCost));
				}
			};
			timer(DateTime.MinValue);
			Game.Timer.OnTimerTick += timer;

			Action<UIManager.Window, bool> onClose = null;
			onClose = (a, b) =>
			{
				finishProcessWindow.OnClose -= onClose;
				Game.Timer.OnTimerTick -= timer;
			};
			finishProcessWindow.OnClose += onClose;

			finishProcessWindow.GetComponent<DialogSoundPlayer>().SoundOnBackOnly = true;
			finishProcessWindow.LeftButton.GetComponent<SoundPlayer>().SetSound(ResourceNames.Click2Sound);

			UnityEngine.Events.UnityAction onFinishProcessClick = null;
			onFinishProcessClick = () =>
			{
				finishProcessWindow.RightButton.onClick.RemoveListener(onFinishProcessClick);
				// On a booster shortage, the shortage window opens and this popup stays open;
				// callBack runs only after a paid finish.
				if (PlayerUtils.TryFinishUpgradeProcessPlayer(player))
				{
					Game.SoundManager.PlaySound(ResourceNames.CompleteSound);
					finishProcessWindow.Back();
					callBack.InvokeSafe();
				}
			};

			finishProcessWindow.RightButton.onClick.AddListener(onFinishProcessClick);
		}

		private static void ShowSellDialog(Player player)
		{
			var sellDialogWindow = WindowsManager.OpenPopup<SellPlayerPopup>("player_sale_message");
			sellDialogWindow.Init(player);
			// Only the right button sells; the left and close buttons just go back.
			sellDialogWindow.RightButton.onClick.AddListener(() =>
			{
				Game.State.Team.SellPlayer(player);
				sellDialogWindow.Back();
			});
			sellDialogWindow.LeftButton.onClick.AddListener(() => { sellDialogWindow.Back(); });
			sellDialogWindow.CloseButton.onClick.AddListener(() => { sellDialogWindow.Back(); });
			sellDialogWindow.PopupHeader.Alias = "sale_player_title";
			sellDialogWindow.UiText.Format(player.FullName);
			sellDialogWindow.UiText.alignment = TextAnchor.MiddleCenter;
		}

		public static bool TryGetContractedPlayer(ResourceType contractType)
		{
			ShopProblems shopProblems;
			if (Game.State.CheckRequestContractedPlayer(contractType, out shopProblems))
			{
				Game.State.ShopManager.RequestContractedPlayer(contractType);
				return true;
			}

			// These two checks are not chained with else, so a lack of contracts and a full squad
			// can both be shown at once.
			if (shopProblems.HasFlag(ShopProblems.NotEnoughContracts))
			{
				WindowsManager.OpenPopup<PopupInfoWindow>("not_enough_contracts", null, true, false,
					ResourceNames.NoSound);
			}
			if (shopProblems.HasFlag(ShopProblems.NotEnoughSpaceForPlayer))
			{
				Utils.ShowPlayersLimitTooltip();
			}

			return false;
		}

		public static bool TryHealPlayer(Player player, bool showHealWindow = true, Action<System.Object> callback = null)
		{
			var medkits = (int) Game.State.GetResourceCount(ResourceType.Medkit);
			// The heal price is FinishProcessCost counted in medkits.
			var checkPrice = player.FinishProcessCost;
			// Medkits still missing are priced in boosters; with enough medkits the
			// shortfall is 0.
			var lacks = medkits < checkPrice ? Game.Parameters.ResourcePrices.GetCountBooster(ResourceType.Medkit, checkPrice - medkits) : 0;
			// Gives up only when medkits and boosters together cannot cover the heal.
			if (checkPrice > medkits && lacks > Game.State.GetResourceCount(ResourceType.Boosters))
			{
				Game.WindowsManager.OpenWindow(PrefabNames.NotEnoughBoosters);
				return false;
			}

			// In this branch healing never happens directly and false is returned. The exchange
			// window buys the missing medkits and heals in its callback, or, with no hospital, a
			// popup points to the building.
			if (showHealWindow && medkits < checkPrice)
			{
				var hospitalLvl = Game.DetailedProfile.Buildings.Find(b => b.Id == MED_COMPLEX_ID).Level;
				// Level 0 means the medical complex is not built yet.
				if (hospitalLvl > 0)
				{
					Game.WindowsManager.OpenWindow(PrefabNames.ExchangeCurrency,
						ResourceType.Medkit, checkPrice - medkits, new Action(() =>
						{
							if (callback != null)
							{
								// The callback is registered for the HealKickerInjury server event
								// before the heal request is made.
								Game.ServerEventSystem.Add(ServerEvent.HealKickerInjury, callback);
							}
							Game.State.Team.HealPlayer(player);
						}));
				}
				else
				{
					//открыть попап 
					var s = Utils.ShowBuildingSkipPopup("no_hospital", "need_hospital_description", "later",
						"go_over", "building_lvl");
					var building = (string) Localization.Get(Game.State.BuildingsManager
						.GetBuildingByID(MED_COMPLEX_ID).Parameters.Name);
					// Fills the level text with the hospital's localized name and level 1.
					s.TimerLbl.Format(building, 1);

					s.RightButton.onClick.AddListener(() =>
					{
						// All windows are closed before the camera focuses on the hospital.
						Game.WindowsManager.CloseWindows();
						BuildingWorldView.Focus(MED_COMPLEX_ID);
					});
				}

				return false;
			}

			// This branch is reached without the heal window or with enough medkits. Any shortfall
			// has already been shown to be covered by boosters.
			if (callback != null)
			{
				Game.ServerEventSystem.Add(ServerEvent.HealKickerInjury, callback);
			}
			Game.State.Team.HealPlayer(player);
			return true;
		}
	}
}

/*
 * Sends shop requests through Game.ServerEventSystem and turns the replies into new team players.
 * For a paid pack, a free pack and a contracted player it registers a high-priority handler and
 * then sends the request. The handler unregisters itself when the reply comes, builds a Player
 * from the returned Kicker, adds it to Game.State.Team and sets its new-player indicator to false.
 * A resource pack request registers no handler here. It also counts how many contracted players
 * the current resources can pay for.
 */
using selrizo;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameLogic
{
	public class ShopManager
	{
		public void PurchaseShopPack(int packId)
		{
			// The handler is registered before the request goes out, so it is in place when the
			// reply arrives.
			Game.ServerEventSystem.Add(ServerEvent.PurchaseShopPack, OnPurchaseShopPack, ServerConnection.ServerEventPriority.High);
			Game.ServerEventSystem.Request(ServerEvent.PurchaseShopPack, Game.ServerEventSystem.Protocol.GetInt32Value(packId));
		}

		public void GetFreeShopPack()
		{
			Game.ServerEventSystem.Add(ServerEvent.GetFreeShopPack, OnGetFreeShopPack, ServerConnection.ServerEventPriority.High);
			// The free pack is identified by the quest reward index rather than a pack id.
			Game.ServerEventSystem.Request(ServerEvent.GetFreeShopPack, Game.ServerEventSystem.Protocol.GetInt32Value(Game.State.Quests.ShopPackRewardIndex));
		}

		public void PurchaseResourcePack(int packId)
		{
			Game.ServerEventSystem.Request(ServerEvent.BuyResourcePack, Game.ServerEventSystem.Protocol.GetInt32Value(packId));
		}

		public void RequestContractedPlayer(ResourceType contractType)
		{
			Game.ServerEventSystem.Add(ServerEvent.GetContractedPlayer, OnGetContractedPlayer, ServerConnection.ServerEventPriority.High);
			Game.ServerEventSystem.Request(ServerEvent.GetContractedPlayer, Game.ServerEventSystem.Protocol.WrapIn(contractType));
		}

		private void OnPurchaseShopPack(object arg)
		{
			// Each handler removes itself, so it serves one reply; a further request registers it
			// again.
			Game.ServerEventSystem.Remove(ServerEvent.PurchaseShopPack, OnPurchaseShopPack);
			OnGetShopPack(arg);
		}

		private void OnGetFreeShopPack(object arg)
		{
			Game.ServerEventSystem.Remove(ServerEvent.GetFreeShopPack, OnGetFreeShopPack);
			OnGetShopPack(arg);
		}

		private void OnGetShopPack(object arg)
		{
			selrizo.ShopPack shopPack = arg as selrizo.ShopPack;
			Player player = new Player(shopPack.Kicker);
			Game.State.Team.AddPlayer(player);
			NewPlayerIndicatorController.SetNewPlayerIndicatorState(player, false);
			// During the tutorial the new player's id is stored in PlayerPrefs under
			// "TutorialPlayerIdFromPack".
			if (!Game.TutorController.IsTutorialComplete)
			{
				PlayerPrefs.SetInt("TutorialPlayerIdFromPack", player.PlayerId);
			}
		}

		private void OnGetContractedPlayer(object arg)
		{
			Game.ServerEventSystem.Remove(ServerEvent.GetContractedPlayer, OnGetContractedPlayer);
			ContractedKicker contractedKicker = arg as ContractedKicker;
			Player player = new Player(contractedKicker.Kicker);
			Game.State.Team.AddPlayer(player);
			NewPlayerIndicatorController.SetNewPlayerIndicatorState(player, false);
			Debug.LogFormat("Received contracted player {0} {1} with number {2}", player.FirstName, player.LastName, player.Number);
		}

		/// <summary>
		/// The rarity without a contract resource is skipped. Each other rarity contributes
		/// floor(resource / cap), e.g. 7 units with cap 3 gives 2. newCount is always 0; str is "!"
		/// only when something can be claimed.
		/// </summary>
		public void UpdateAvailableContractedPlayersCount(out int completedCount, out int newCount, out string str)
		{
			newCount = 0;
			completedCount = 0;
			foreach (PlayersProgress.RarePlayer rarityParam in Game.Parameters.PlayersProgress.Progress.RarePlayers)
			{
				if (rarityParam.ResourceType != ResourceType.UndefinedResourceType)
				{
					completedCount += GetAvailableContractedPlayers(rarityParam);
				}
			}

			str = completedCount > 0 ? "!" : string.Empty;
		}

		private int GetAvailableContractedPlayers(PlayersProgress.RarePlayer rarityParam)
		{
			int rareResource = (int)Game.State.GetResourceCount(rarityParam.ResourceType);
			int resourceLimit = Game.Parameters.PacksParameters.CapContracts[rarityParam.Id];
			// Integer division: 7 units with a cap of 3 give 2 players, and fewer units than the
			// cap give 0.
			return rareResource / resourceLimit;
		}
	}
}

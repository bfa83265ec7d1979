/*
 * Keeps the starter pack promos in step with server promo notifications and rotates a banner promo
 * through them. InitFromProfile must be called first, because it loads the initial state and
 * subscribes to server promo changes, which rerun the same Init. While a banner exists, a timer
 * listener drops expired banners and raises PromoFinished.
 */
using System.Collections.Generic;
using UnityEngine;
using selrizo;

namespace GameLogic
{
	public class PromoManager 
	{
		public List<StarterPackPromo> StarterPackPromos
		{
			get;
			private set;
		}

		public StarterPackPromo BannerPromo
		{
			get;
			private set;
		}

		public StarterPackPromo NewLeaguePromo
		{
			get;
			set;
		}

		public bool BoughtObmenoPromo
		{
			get;
			private set;
		}

		public bool BoughtWorldCupPromo
		{
			get;
			private set;
		}

		public int DoublePromoInappId
		{
			get;
			private set;
		}

		public int GetPromoCount
		{
			get
			{
				if(StarterPackPromos == null)
				{
					return 0;
				}
				return StarterPackPromos.Count;
			}
		}

		private int _nextPromoBannerIndex;

		public void InitFromProfile(PromoNotification promo)
		{
			Init(promo);

			Game.ServerEventSystem.Add(ServerEvent.PromoChange,OnPromoChange, ServerConnection.ServerEventPriority.High);

			Game.WorldCup.isSendUpdateTshirtServerRequest = Game.WorldCup.IsPackWasBought;
		}

		private void Init(PromoNotification promo)
		{
			BoughtObmenoPromo = promo.BoughtObmenoPromo;
			BoughtWorldCupPromo = promo.BoughtWorldCupPromo;

			var oldList = StarterPackPromos;

			StarterPackPromos = new List<StarterPackPromo>();
			foreach (var packValue in promo.StarterPacks)
			{
				var packPromo = new StarterPackPromo(packValue);
				StarterPackPromos.Add(packPromo);
				// A league pack whose id was missing from the previous list becomes
				// NewLeaguePromo. On the first load oldList is null, so nothing is flagged, and an
				// existing value is kept.
				if (NewLeaguePromo == null && oldList != null && packPromo.PackParam.League > 0 && oldList.Find(p => p.PackID == packPromo.PackID) == null)
				{
					NewLeaguePromo = packPromo;
				}
			}

			oldList = null;
			StarterPackPromos.Sort(StarterPacksSort);
			if (_nextPromoBannerIndex >= StarterPackPromos.Count)
			{
				// The index moves to the last entry, or to 0 when the list is empty; for example,
				// going from 5 packs to 3 with index 4 gives index 2.
				_nextPromoBannerIndex = Mathf.Clamp(StarterPackPromos.Count - 1, 0, int.MaxValue);
			}
			StarterPackPromo newBannerPromo = GetBannerPromo();
			if (newBannerPromo != null)
			{
				// The listener is added only when there was no banner before, so a banner that
				// stays across updates does not register it twice.
				if (BannerPromo == null)
				{
					Game.Timer.AddEventListener(0, OnTimer);
				}
			}
			else
			{
				Game.Timer.RemoveEventListener(0, OnTimer);
			}
			BannerPromo = newBannerPromo;
			DoublePromoInappId = promo.DoublePromoInappId;
		}

		private int StarterPacksSort(StarterPackPromo pack1,StarterPackPromo pack2)
		{
			// Packs sort by ascending Pagination, and ties are broken by the earlier
			// ServerEndTime.
			int i = pack1.PackParam.Pagination.CompareTo(pack2.PackParam.Pagination);
			if(i == 0)
			{
				return pack1.ServerEndTime.CompareTo(pack2.ServerEndTime);
			}

			return i;
		}

		public void GetNextBanner()
		{
			_nextPromoBannerIndex++;
			// The index wraps past the end; for example, index 2 of 3 packs moves to 0.
			if ( _nextPromoBannerIndex >= StarterPackPromos.Count)
			{
				_nextPromoBannerIndex = 0;
			}
			BannerPromo = GetBannerPromo();
		}

		private StarterPackPromo GetBannerPromo()
		{
			if (_nextPromoBannerIndex >= StarterPackPromos.Count)
			{
				_nextPromoBannerIndex = 0;
			}
			return StarterPackPromos.Count > 0 ? StarterPackPromos[_nextPromoBannerIndex]: null;
		}

		private void OnPromoChange(object arg)
		{
			var promo = arg as PromoNotification;
			Init(promo);
		}

		private void OnTimer(ExtentionBehaviour.CallEventArgs obj)
		{
			// Only the current banner is checked. After it is removed, the list shifts down, so
			// the pack at the same index becomes the banner.
			if (BannerPromo.TimeLeft <= 0)
			{
				StarterPackPromos.Remove(BannerPromo);
				BannerPromo = GetBannerPromo();
				if (BannerPromo == null)
				{
					Game.Timer.RemoveEventListener(0, OnTimer);
				}
				EventManager.Instance.CallEvent(InGameEvent.PromoFinished, null);
			}
		}
	}
}

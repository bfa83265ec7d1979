/*
 * Tracks whether the player is a linked old user with a time-limited gift. State arrives from the
 * server event subscribed in the constructor or from InitFromProfile. While time remains, a timer
 * listener watches for expiry. GetOldUserGift requests the gift, after which GiftTimeEnd is raised
 * and the rewards are shown.
 */
using selrizo;
using UIManager;

namespace GameLogic
{
	public class OldUserGiftManager
	{
		private bool _isOldUser;
		private long _endTime;

		public bool IsOldUser
		{
			get
			{
				return _isOldUser;
			}
		}

		public long TimeLeft
		{
			get
			{
				return Utils.GetTimeToServerEndTime(_endTime);
			}
		}

		public OldUserGiftManager()
		{
			Game.ServerEventSystem.Add(ServerEvent.OldUserGiftEvent, OnGiftUpdate, ServerConnection.ServerEventPriority.High);
		}

		public void InitFromProfile(AncientMember oldUserData)
		{
			if (oldUserData != null)
			{
				OnGiftUpdate(oldUserData);
			}
		}

		private void OnGiftUpdate(object arg)
		{
			AncientMember ancientMember = arg as AncientMember;
			_isOldUser = ancientMember.Linked;
			_endTime = ancientMember.GiftValidTillTime;
			if (_isOldUser)
			{
				// The timer listener is added only while the gift has time left; OnTimer removes
				// it once the time has run out.
				if (TimeLeft > 0)
				{
					Game.Timer.AddEventListener(0, OnTimer);
				}
			}
		}

		public void GetOldUserGift()
		{
			// The expiry check is stopped before requesting, and the response handler is
			// registered just for this request and removes itself.
			Game.Timer.RemoveEventListener(0, OnTimer);
			Game.ServerEventSystem.Add(ServerEvent.GetOldUserGift, OnGetOldUserGift, ServerConnection.ServerEventPriority.High);
			Game.ServerEventSystem.Request(ServerEvent.GetOldUserGift);
		}

		private void OnGetOldUserGift(object arg)
		{
			_endTime = 0L;
			Game.ServerEventSystem.Remove(ServerEvent.GetOldUserGift, OnGetOldUserGift);
			EventManager.Instance.CallEvent(InGameEvent.GiftTimeEnd);
			AncientGift gift = arg as AncientGift;
			Utils.ShowResourceAndFootballerRewardsQueue(gift.ResourceUpdates, gift.ShopPacks);
		}

		private void OnTimer(ExtentionBehaviour.CallEventArgs obj)
		{
			if (TimeLeft <= 0)
			{
				Game.Timer.RemoveEventListener(0, OnTimer);
				EventManager.Instance.CallEvent(InGameEvent.GiftTimeEnd);
			}
		}
	}
}

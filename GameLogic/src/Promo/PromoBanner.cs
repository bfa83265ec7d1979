/*
 * Shows the banner for the promo that the promo manager currently picks and hides the banner when
 * there is none. When the banner promo changes, UpdateBanner applies its text, image, particle
 * colours and UI styles. Show and Hide drive the Animator's Active flag. While the banner is
 * shown, a timer listener rotates between promos and refreshes the countdown. The PromoChange
 * server event and the PromoFinished game event both call UpdateBanner again. _listeningEvents
 * records the subscription state, and UpdateBanner also uses it to decide whether the visuals must
 * be reapplied.
 */
using GameLogic;
using UnityEngine;
using UnityEngine.UI;

namespace Promo
{
	public class PromoBanner : MonoBehaviour
	{
		[SerializeField]
		private Animator _animator;
		[SerializeField]
		private Selravex.UI.SelravexUIImage _promoImage;
		[SerializeField]
		private Selravex.UI.SelravexUIText _text;
		[SerializeField]
		private Selravex.UI.SelravexUIText _timer;
		[SerializeField]
		private NotificationIcon _notificationIcon;
		[SerializeField]
		private Animator _timerAnimator;

		[Header("For styles")]
		[SerializeField]
		private ParticleSystem _smallParticles;
		[SerializeField]
		private ParticleSystem _raysParticles;

		[SerializeField]
		private ColorStyle _smallParticlesMaxColor;
		[SerializeField]
		private ColorStyle _raysMinColor;
		
		[SerializeField]
		private UIColorStyle _backGlowStyle;
		[SerializeField]
		private UIColorStyle _glowWhiteStyle;
		[SerializeField]
		private UIColorStyle _glowColorStyle;
		[SerializeField]
		private UIColorStyle _lblSaleStyle;

		/// <summary>
		/// The promo currently on display. Each update compares it with the manager's banner promo
		/// to see whether the promo changed.
		/// </summary>
		private StarterPackPromo _bannerPromo;
		/// <summary>
		/// True while subscribed to promo events. UpdateBanner reads false as a sign that the
		/// visuals may be stale and must be reapplied.
		/// </summary>
		private bool _listeningEvents;

		private const string ACTIVE = "Active";
		private const string PLAY = "play";
		private const string HIDE_INSTANTLY = "HideInstantly";

		private const string CHANGE_BANNER = "ChangeBanner";
		/// <summary>
		/// Counts OnTimerTick calls since the last banner rotation and is compared with
		/// _timeToChangeBanner.
		/// </summary>
		private float _timerChangeBanner;
		[SerializeField]
		protected float _timeToChangeBanner = 15;

		private void Awake()
		{
			// The notification icon gets its badge counts through this delegate each time it
			// updates.
			_notificationIcon.SetUpdateNotificationAction(UpdatePromoCount);
		}

		private void OnEnable()
		{
			UpdateBanner();
			AddListeners();
		}

		private void OnDisable()
		{
			RemoveListeners();
		}
		private void OnDestroy()
		{
			RemoveListeners();
		}

		#region public methods

		public void OnBannerClick()
		{
			Utils.ShowStarterPacksWindow(_bannerPromo, true);
		}

		public void OnChange()
		{
			// Clearing the flag for the duration of UpdateBanner forces the visuals to be
			// reapplied even when the promo is unchanged. The old value is restored afterwards.
			bool oldListeningEvents = _listeningEvents;
			_listeningEvents = false;
			UpdateBanner();
			_listeningEvents = oldListeningEvents;
		}

		#region Promo show/hide
		public void UpdateBanner()
		{
			StarterPackPromo previousPromo = _bannerPromo;
			_bannerPromo = Game.State.PromoManager.BannerPromo;
			if (_bannerPromo != null)
			{
				// Visuals are applied when not yet subscribed or when the banner promo changed;
				// otherwise refreshes from events while shown just re-run Show, which returns early.
				if (_listeningEvents == false || previousPromo != _bannerPromo)
				{
					_text.Alias = _bannerPromo.PackParam.AliasBanner;
					_promoImage.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.PromoImages, _bannerPromo.InappPackParam.Image + ".png");

					_notificationIcon.UpdateValues();

					ParticleSystem.MainModule main = _smallParticles.main;
					// A promo whose ViewPosition is above zero uses its position-specific style
					// name instead of the plain one.
					string universalStyle = (_bannerPromo.PackParam.ViewPosition > 0) ? _bannerPromo.PackParam.UIStyleWithPosition : _bannerPromo.PackParam.UIStyle;
					// The same style name is resolved against a different enum type for each
					// visual element, and the resulting index selects that element's colour or
					// style.
					int smallParticlesMaxColor = Extensions.EnumIntValue(universalStyle, typeof(SpecialOfferBannerMain), true);
					// Only the upper colour of the small particles' start gradient is replaced;
					// the lower colour is kept.
					main.startColor = new ParticleSystem.MinMaxGradient(main.startColor.colorMin, _smallParticlesMaxColor.GetColorByIndex(smallParticlesMaxColor));
					_glowColorStyle.UpdateStyle(smallParticlesMaxColor);
					_lblSaleStyle.UpdateStyle(smallParticlesMaxColor);

					main = _raysParticles.main;
					int raysMinColor = Extensions.EnumIntValue(universalStyle, typeof(SpecialOfferBannerRay), true);
					// For the rays it is the other way round: the lower colour is replaced and the
					// upper one is kept.
					main.startColor = new ParticleSystem.MinMaxGradient(_raysMinColor.GetColorByIndex(raysMinColor), main.startColor.colorMax);

					_backGlowStyle.UpdateStyle(Extensions.EnumIntValue(universalStyle, typeof(SpecialOfferBannerBackGlow), true));
					_glowWhiteStyle.UpdateStyle(Extensions.EnumIntValue(universalStyle, typeof(SpecialOfferBannerGlowWhite), true));
				}
				Show();
			}
			else
			{
				// Listeners stay subscribed here, so a later PromoChange or PromoFinished event
				// can bring the banner back.
				Hide(false, false);
			}
		}

		public void Hide(bool instantly, bool removeListeners = true)
		{
			if (removeListeners)
			{
				RemoveListeners();
			}
			// HideInstantly is triggered only when the banner is currently shown, so an already
			// hidden banner receives no trigger.
			if (instantly && _animator.GetBool(ACTIVE))
			{
				_animator.SetTrigger(HIDE_INSTANTLY);
			}
			_animator.SetBool(ACTIVE, false);
			_timerAnimator.SetBool(PLAY, false);
			// The countdown stops updating while the banner is hidden, even when the event
			// listeners are kept.
			Game.Timer.RemoveEventListener(0, OnTimerTick);
		}

		private void Show()
		{
			// Returning early when already active means that repeated refreshes from events do not
			// add the timer listener again.
			if (_animator.GetBool(ACTIVE)) return;
			_animator.SetBool(ACTIVE, true);
			_timerAnimator.SetBool(PLAY, true);
			// Fills the countdown text immediately instead of waiting for the first timer tick.
			OnTimerTick();
			Game.Timer.AddEventListener(0, OnTimerTick);
			AddListeners();
		}
		#endregion


		private static void UpdatePromoCount(out int redCount, out int greenCount, out string str)
		{
			// The red badge shows the number of starter pack promos; the green count and the text
			// stay empty.
			str = string.Empty;
			greenCount = 0;
			redCount = Game.State.PromoManager.StarterPackPromos.Count;
		}
		#endregion

		#region vlfw Listeners

		private void AddListeners()
		{
			// The flag stops a second subscription when both OnEnable and Show reach this method.
			if (_listeningEvents) return;
			_listeningEvents = true;
			Game.ServerEventSystem.Add(ServerEvent.PromoChange, OnPromoChange);
			EventManager.AddEventListener(InGameEvent.PromoFinished, OnPromoFinished);

			_notificationIcon.SetEvents(InGameEvent.PromoFinished);
			_notificationIcon.SetServerEvents(ServerEvent.PromoChange);
		}

		private void RemoveListeners()
		{
			// Clearing the flag lets the next AddListeners subscribe again; the timer listener is
			// removed here as well.
			_listeningEvents = false;
			Game.Timer.RemoveEventListener(0, OnTimerTick);
			Game.ServerEventSystem.Remove(ServerEvent.PromoChange, OnPromoChange);
			EventManager.RemoveEventListener(InGameEvent.PromoFinished, OnPromoFinished);
			_notificationIcon.ClearListeners(false);
		}

		private void OnTimerTick(ExtentionBehaviour.CallEventArgs args = null)
		{
			//change banner
			if (Game.State.PromoManager.GetPromoCount > 1)
			{
				// Rotation happens only while more than one promo exists. Example with
				// _timeToChangeBanner at 15: the counter reaches 16 on the sixteenth tick, which
				// exceeds 15, so ChangeBanner plays, the counter resets to 0 and the manager is
				// asked for the next banner.
				_timerChangeBanner ++;
				if (_timerChangeBanner > _timeToChangeBanner)
				{
					_animator.SetTrigger(CHANGE_BANNER);
					_timerChangeBanner = 0;
					Game.State.PromoManager.GetNextBanner();
				}
			}

			if (_animator.GetBool(ACTIVE))
			{
				var time = _bannerPromo.TimeLeft;
				// A negative time left is displayed as zero.
				Utils.FormatTime(time > 0 ? time : 0, _timer);
			}
		}

		private void OnPromoFinished(ExtentionBehaviour.CallEventArgs obj)
		{
			UpdateBanner();
		}

		private void OnPromoChange(object arg)
		{
			UpdateBanner();
		}
		#endregion
	}
}

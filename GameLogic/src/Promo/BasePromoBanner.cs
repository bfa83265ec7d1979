/*
 * Base for promo banners. Subclasses implement UpdateBanner to pick a promo and call Show. This
 * class drives the Active and play animator flags, fills the remaining-time label on timer ticks,
 * and keeps promo change and finish subscriptions that re-run UpdateBanner. Enabling refreshes the
 * banner and subscribes. Disabling, destroying, or calling Hide with removeListeners unsubscribes,
 * and _listeningEvents records which state holds.
 */
using static ExtentionBehaviour;
using GameLogic;
using Selravex.UI;
using UnityEngine;

namespace Promo
{
    public abstract class BasePromoBanner : MonoBehaviour
    {
        [SerializeField] protected Animator _animator;
        [SerializeField] protected SelravexUIText _text;
        [SerializeField] protected SelravexUIText _timer;
        [SerializeField] protected NotificationIcon _notificationIcon;
        [SerializeField] protected Animator _timerAnimator;

        [Header("For styles")]
        [SerializeField] protected ParticleSystem _smallParticles;
        [SerializeField] protected ParticleSystem _raysParticles;
        [SerializeField] protected ColorStyle _smallParticlesMaxColor;
        [SerializeField] protected ColorStyle _raysMinColor;
        [SerializeField] protected UIColorStyle _backGlowStyle;
        [SerializeField] protected UIColorStyle _glowWhiteStyle;
        [SerializeField] protected UIColorStyle _glowColorStyle;
        [SerializeField] protected UIColorStyle _lblSaleStyle;

        protected StarterPackPromo _bannerPromo;
        protected bool _listeningEvents;

        public bool ListeningEvents
        {
            get
            {
                return _listeningEvents;
            }
        }

        private const string ACTIVE = "Active";
        private const string PLAY = "play";
        private const string HIDE_INSTANTLY = "HideInstantly";

        protected void Awake()
        {
            // The icon's count comes from UpdatePromoCount, which reports every starter pack promo
            // as red and none as green.
            _notificationIcon.SetUpdateNotificationAction(UpdatePromoCount);
        }

        protected void OnEnable()
        {
            UpdateBanner();
            AddListeners();
        }

        protected void OnDisable()
        {
            RemoveListeners();
        }

        protected void OnDestroy()
        {
            RemoveListeners();
        }

        public void OnBannerClick()
        {
            Utils.ShowStarterPacksWindow(_bannerPromo, true);
        }

        public void Hide(bool instantly, bool removeListeners = true)
        {
            if(removeListeners)
            {
                RemoveListeners();
            }
            // The HideInstantly trigger fires only if the banner is currently showing. The Active
            // and play flags are cleared either way.
            if (instantly && _animator.GetBool(ACTIVE))
            {
                _animator.SetTrigger(HIDE_INSTANTLY);
            }

            _animator.SetBool(ACTIVE, false);
            _timerAnimator.SetBool(PLAY, false);

            // Stops the timer even when removeListeners is false, in which case the promo event
            // subscriptions stay.
            Game.Timer.RemoveEventListener(0, OnTimerTick);
        }

        public abstract void UpdateBanner();

        protected void Show()
        {
            // An already-shown banner returns here, so the timer listener and the first tick are
            // not repeated.
            if (_animator.GetBool(ACTIVE))
                return;

            _animator.SetBool(ACTIVE, true);
            _timerAnimator.SetBool(PLAY, true);

            // Fills the timer label at once instead of waiting for the first tick.
            OnTimerTick();
            Game.Timer.AddEventListener(0, OnTimerTick);

            AddListeners();
        }

        private static void UpdatePromoCount(out int redCount, out int greenCount, out string str)
        {
            str = string.Empty;
            greenCount = 0;
            redCount = Game.State.PromoManager.StarterPackPromos.Count;
        }

        private void AddListeners()
        {
            // Guard so the calls from OnEnable and Show do not add the same handlers twice.
            if (_listeningEvents)
                return;

            _listeningEvents = true;
            Game.ServerEventSystem.Add(ServerEvent.PromoChange, OnPromoChange);
            EventManager.AddEventListener(InGameEvent.PromoFinished, OnPromoFinished);
            _notificationIcon.SetEvents(InGameEvent.PromoFinished);
            _notificationIcon.SetServerEvents(ServerEvent.PromoChange);
        }

        protected void RemoveListeners()
        {
            // Has no guard: it always clears the flag and runs every removal.
            _listeningEvents = false;
            Game.Timer.RemoveEventListener(0, OnTimerTick);
            Game.ServerEventSystem.Remove(ServerEvent.PromoChange, OnPromoChange);
            EventManager.RemoveEventListener(InGameEvent.PromoFinished, OnPromoFinished);
            _notificationIcon.ClearListeners();
        }

        protected void OnTimerTick(CallEventArgs args = null)
        {
            if (_animator.GetBool(ACTIVE))
            {
                long timeLeft = _bannerPromo.TimeLeft;
                // A negative time left is shown as 0.
                Utils.FormatTime(timeLeft > 0L ? timeLeft : 0L, _timer, "time");
            }
        }

        protected void OnPromoFinished(CallEventArgs obj)
        {
            // Each promo event re-runs the subclass's UpdateBanner.
            UpdateBanner();
        }

        protected void OnPromoChange(object arg)
        {
            UpdateBanner();
        }
    }
}

/*
 * Shows one of two promo banners: the OBMENO one while Game.OBMENO.Active holds and the standard
 * one otherwise. UpdateBanner and Hide go to whichever banner is current. Every read of
 * CurrentBanner re-checks that state and switches the GameObjects when the choice changes. While
 * enabled, and only if OBMENO is available, it listens for promo events so a newly chosen banner
 * can be hidden.
 */
using static ExtentionBehaviour;
using GameLogic;
using Promo;
using UnityEngine;

namespace OBMENO
{
    public class OBMENOBannerSelector : MonoBehaviour
    {
        [SerializeField] private BasePromoBanner _obmenoBanner;
        [SerializeField] private BasePromoBanner _standartBanner;
        private BasePromoBanner _lastChoose;

        /// <summary>
        /// Reading this has a side effect: when the choice changes, it activates the chosen
        /// banner's GameObject, deactivates the other and records the choice.
        /// </summary>
        private BasePromoBanner CurrentBanner
        {
            get
            {
                BasePromoBanner newBanner = Game.OBMENO.Active ? _obmenoBanner : _standartBanner;

                if (_lastChoose != newBanner)
                {
                    _obmenoBanner.gameObject.SetActive(_obmenoBanner == newBanner);
                    _standartBanner.gameObject.SetActive(_standartBanner == newBanner);
                    _lastChoose = newBanner;
                }

                return _lastChoose;
            }
        }

        private void OnEnable()
        {
            // The event subscribed depends on Active at enable time: PromoFinished while the pack
            // is active, the server PromoChange otherwise. OnDisable removes both.
            if(Game.OBMENO.Available)
            {
                if(Game.OBMENO.Active)
                {
                    EventManager.AddEventListener(InGameEvent.PromoFinished, OnPromoFinished);
                }
                else
                {
                    Game.ServerEventSystem.Add(ServerEvent.PromoChange, OnPromoChange);
                }
            }
        }

        private void OnDisable()
        {
            EventManager.RemoveEventListener(InGameEvent.PromoFinished, OnPromoFinished);
            Game.ServerEventSystem.Remove(ServerEvent.PromoChange, OnPromoChange);
        }

        public void UpdateBanner()
        {
            CurrentBanner.UpdateBanner();
        }

        public void Hide(bool b)
        {
            CurrentBanner.Hide(b);
        }

        protected void OnPromoChange(object arg = null)
        {
            BasePromoBanner lastChoose = _lastChoose;
            // When nothing has been chosen yet there is no previous banner, so no hide is needed.
            bool listeningEvents = _lastChoose == null || _lastChoose.ListeningEvents;
            // Reading CurrentBanner may switch banners. The new banner is hidden instantly only if
            // a switch happened and the previous banner had stopped listening.
            if (lastChoose != CurrentBanner && !listeningEvents)
            {
                CurrentBanner.Hide(true);
            }
        }

        private void OnPromoFinished(CallEventArgs obj)
        {
            OnPromoChange();
        }
    }
}

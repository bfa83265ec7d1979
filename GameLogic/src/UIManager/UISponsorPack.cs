/*
 * List item for one sponsor pack. Init reads the pack's league, type and rarity, then lays out one
 * of three states: not started (sign button and full duration), in progress (skip button with a
 * live countdown and boost price) or complete (open button). While the pack is opening, a
 * Game.Timer listener updates the countdown and calls Init again once the server open time has
 * passed. Clicks raise events that carry this item or its pack for the list owner to handle;
 * InfoOnClick opens SponsorPackWindow for packs that are not yet complete.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using selrizo;

namespace UIManager
{
    public class UISponsorPack : MonoBehaviour
    {
        /// <summary>
        /// Each event starts with an empty handler, so the Raise methods invoke them without null
        /// checks.
        /// </summary>
        public event Action<UISponsorPack> OnSponsorPackOpenClick = a => { };
        public event Action<UISponsorPack> OnSponsorPackCollectClick = a => { };
        public event Action<UISponsorPack, int> OnSponsorPackBoostSkipClick = (a, b) => { };
        public event Action<SponsorPack> OnSponsorPackBoostSkip = a => { };

        /// <summary>
        /// True while the pack was in the in-progress state at the last Init.
        /// </summary>
        public bool InOpen;
        public SponsorPack Pack;
        public GameLogic.SponsorPack PackParameters;

        [SerializeField] private Selravex.UI.SelravexUIText _packName;
        [SerializeField] private Selravex.UI.SelravexUIText _leagueName;
        [SerializeField] private UIColorStyle _leagueStyle;
        [SerializeField] private Selravex.UI.SelravexUIText _status;
        [SerializeField] private Selravex.UI.SelravexUIImage _packImage;
        [SerializeField] private GameObject _skipGameObject;
        [SerializeField] private GameObject _freeSkipGameObject;
        [SerializeField] private SelravexUIButton _sign;
        [SerializeField] private Selravex.UI.SelravexUIText _signButtonText;
        [SerializeField] private Selravex.UI.SelravexUIText _skipPrice;
        [SerializeField] private Selravex.UI.SelravexUIText _leftTime;
        [SerializeField] private PackRarity _packRarity;
        [SerializeField] private UIColorStyle _rarityBg;
        [SerializeField] private UIButtonStyle _btnStyle;
        [SerializeField] private ButtonStyle _bntOpenStyle;
        [SerializeField] private ButtonStyle _bntSignStyle;

        /// <summary>
        /// Name of the Animator bool for the button's open state.
        /// </summary>
        private readonly string _btnOpenStateTrigger = "OpenState";
        [SerializeField]
        private Animator _bntAnimator;
        
        public void Init(SponsorPack sponsorPack)
        {
            Pack = sponsorPack;

            _leagueName.Alias = "league_" + sponsorPack.LeagueId;
            _leagueStyle.UpdateStyle(sponsorPack.LeagueId);

            // Parameters are looked up by PackId; the pack's Type indexes their type names, and
            // that name also picks the sprite file "<type>.png".
            PackParameters = Game.Parameters.PacksParameters.GetSponsorPack(sponsorPack.PackId);
            string type = PackParameters.Type[sponsorPack.Type];
            _packName.Alias = type;
            int rarity = sponsorPack.GetRarity();
            _packRarity.SetRarity(rarity);

            _packImage.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.SponsorsPacks, type + ".png");
            _rarityBg.UpdateStyle(rarity);
            
            switch (Pack.GetPackState())
            {
                case PackState.OpeningNotStarted:
                    InOpen = false;
                    _sign.gameObject.SetActive(true);
                    _skipGameObject.SetActive(false);
                    _status.Alias = "duration";
                    _status.Format(GameLogic.Utils.FormatTime(PackParameters.Timer));
                    _signButtonText.Alias = "sign";
                    _btnStyle.Style = _bntSignStyle;
                    _btnStyle.UpdateStyle();
                    _bntAnimator.SetBool(_btnOpenStateTrigger, false); 
                    break;
                case PackState.OpeningInProgress:
                    InOpen = true;
                    _sign.gameObject.SetActive(false);
                    _skipGameObject.SetActive(true);
                    _status.Alias = "active";

                    var leftTime = Pack.GetOpenTimeLeft();
                    _leftTime.text = GameLogic.Utils.FormatTime(leftTime);

                    FormateSkipButton();

                    // Ticks keep the countdown live; the listener is removed in OnTimerTick once
                    // the time has passed, and in OnDisable.
                    Game.Timer.AddEventListener(0, OnTimerTick);

                    break;
                case PackState.OpeningComplete:
                    InOpen = false;
                    _sign.gameObject.SetActive(true);
                    _skipGameObject.SetActive(false);
                    _status.Alias = "finished";
                    _signButtonText.Alias = "open";
                    _btnStyle.Style = _bntOpenStyle;
                    _btnStyle.UpdateStyle();
                    // The open button's animator bool is set only once the tutorial is complete.
                    _bntAnimator.SetBool(_btnOpenStateTrigger, Game.TutorController.IsTutorialComplete); 
                    break;
            }
        }

        public void InfoOnClick()
        {
            // A complete pack is collected straight from the info click instead of opening the
            // details window.
            if(Pack.GetPackState() == PackState.OpeningComplete)
            {
                RaiseOnSponsorPackCollectClick();
                return;
            }

            SponsorPackWindow window = Game.WindowsManager.OpenWindow<SponsorPackWindow>(PrefabNames.SponsorPackWindow, Pack, PackParameters);
            // A boost confirmed in the window is passed on here as OnSponsorPackBoostSkip with
            // this pack.
            window.OnPackBoost += RaiseOnSponsorPackBoostSkip;
        }

        public void SkipOnClick()
        {
            // Passes the current boost cost for the time left, so listeners get the same price the
            // item shows.
            RaiseOnSponsorPackBoostSkipClick(Game.State.GetSponsorPackBoostCost(Pack.GetOpenTimeLeft()));
        }

        public void SignOnClick()
        {
            // The button shows only before the opening and after it: an opened pack raises
            // collect, a pack not yet opening raises open.
            if(Pack.IsOpeningInProgress())
            {
                RaiseOnSponsorPackCollectClick();
            }
            else
            {
                RaiseOnSponsorPackOpenClick();
            }
        }
		
		private void OnDisable()
		{
			Game.Timer.RemoveEventListener(0, OnTimerTick);
		}

		private void RaiseOnSponsorPackOpenClick() { OnSponsorPackOpenClick.Invoke(this); }

        private void RaiseOnSponsorPackCollectClick() { OnSponsorPackCollectClick.Invoke(this); }

        private void RaiseOnSponsorPackBoostSkipClick(int boosters) { OnSponsorPackBoostSkipClick.Invoke(this, boosters); }

        private void RaiseOnSponsorPackBoostSkip() { OnSponsorPackBoostSkip.Invoke(Pack); }

        private void OnTimerTick(ExtentionBehaviour.CallEventArgs obj)
        {
            // The countdown comes from the server end time in Pack.OpenTime rather than from
            // GetOpenTimeLeft.
            var leftTime = GameLogic.Utils.GetTimeToServerEndTime(Pack.OpenTime);
            _leftTime.text = GameLogic.Utils.FormatTime(leftTime);

            FormateSkipButton();

            // Once the converted open time is at or before the current game time, the listener
            // stops and Init redraws the item in its new state.
            var openTime = GameLogic.Utils.ConvertServerTimeFromMs(Pack.OpenTime);
            if (openTime <= GameLogic.Utils.GetSelravexTime())
            {
                Game.Timer.RemoveEventListener(0, OnTimerTick);
                Init(Pack);
            }
        }

        private void FormateSkipButton()
        {
            // Before the tutorial ends, the skip shows as free; the activeSelf checks toggle
            // objects only when the wrong one is showing.
            if (!Game.TutorController.IsTutorialComplete)
            {
                if (!_freeSkipGameObject.activeSelf)
                {
                    _skipPrice.gameObject.SetActive(false);
                    _freeSkipGameObject.SetActive(true);
                }
            }
            else
            {
                if (!_skipPrice.gameObject.activeSelf)
                {
                    _skipPrice.gameObject.SetActive(true);
                    _freeSkipGameObject.SetActive(false);
                }

                // The price is recomputed on each call, so it drops as the time runs down.
                var price = Game.State.GetSponsorPackBoostCost(Pack.GetOpenTimeLeft());
                _skipPrice.text = price.ToString();
            }
        }
    }
}

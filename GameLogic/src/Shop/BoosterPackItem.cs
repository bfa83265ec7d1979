/*
 * Shop tile for a real-money booster pack that can be the target of a double promo. Init fills
 * price, VIP bonus and amount from the pack parameters. While enabled, the tile listens for promo
 * changes and, after a configurable delay, plays or reverses the promo animation through Invoke.
 * The _wasShowed flag is set only by PlayAnimation, so Init and OnEnable show the doubled amount
 * only after that animation has run once on this instance.
 */
using System.Collections.Generic;
using selrizo;
using UnityEngine;
using UnityEngine.UI;

namespace Shop
{
    public class BoosterPackItem : BaseResourcePackItem
    {
        [SerializeField]
        private GameObject _vipBonusObj;
        [SerializeField]
        private Selravex.UI.SelravexUIText _vipBonusText;
        [SerializeField]
        private Animator _animator;

        [SerializeField] 
        private GameObject _bage2;
        [SerializeField]
        private Selravex.UI.SelravexUIText _bage2Text;
        [SerializeField]
        private Selravex.UI.SelravexUIText _scaledValue;
        /// <summary>
        /// Seconds before PlayAnimation runs after a promo change. UnPlayAnimation uses this value
        /// minus 0.25, so with 2.0 it fires at 1.75 s.
        /// </summary>
        [SerializeField] 
        private float _delayAnimationOnBoosterPromo = 2.0f;

        private const string ACTIVE_KEY = "Active";
        private const string NORMAL_KEY = "Normal";

        private GameLogic.InAppPackParam _boosterPackParam;
        
        private bool _wasShowed;

        public void Init(GameLogic.InAppPackParam packParam)
        {
            _boosterPackParam = packParam;
            
            BaseInit(packParam);

            // A zero or negative VIP value hides the bonus object instead of showing an empty
            // bonus.
            if (packParam.VipPoints > 0)
            {
                _vipBonusText.Format(packParam.VipPoints);
            }
            else
            {
                _vipBonusObj.SetActive(false);
            }

            _amountText.text = (packParam.Amount + packParam.BonusAmount).ToStringNumber();

            string currencyCode;
            var price = GameLogic.Utils.GetInAppPrice(packParam, out currencyCode);
            _buttonText.text = GameLogic.Utils.FormatInAppPrice(price, currencyCode);
            
            // Promo state is reapplied here only if the promo animation already played; otherwise
            // the tile waits for PlayAnimation. With Amount 100 and BonusAmount 20, the badge
            // value reads 120 and the main amount reads 240.
            if (Game.State.PromoManager.DoublePromoInappId == _boosterPackParam.Id && _wasShowed)
            {
                SetBoolOnBoosterAnimation(true);
                _bage2.SetActive(true);
                
                _scaledValue.text = (_boosterPackParam.Amount + _boosterPackParam.BonusAmount).ToStringNumber();
                _amountText.text = ((_boosterPackParam.Amount + _boosterPackParam.BonusAmount) * 2).ToStringNumber();
            }
            else
            {
                _bage2.SetActive(false);
            }
        }
        
        /// <summary>
        /// Sets the Active and Normal animator bools to opposite values; PlayAnimation sets the two
        /// bools itself instead.
        /// </summary>
        private void SetBoolOnBoosterAnimation(bool enable)
        {
            _animator.SetBool(ACTIVE_KEY, enable);
            _animator.SetBool(NORMAL_KEY, !enable);
        }

        private void OnEnable()
        {
            // Subscribed on enable and removed on disable, so a hidden tile ignores promo changes;
            // the check below then catches up on the current promo state.
            Game.ServerEventSystem.Add(ServerEvent.PromoChange, OnPromoChange);
            
            if (_boosterPackParam!= null && Game.State.PromoManager.DoublePromoInappId == _boosterPackParam.Id)
            {
                if (_wasShowed)
                {
                    SetBoolOnBoosterAnimation(true);
                }
                else
                {
                    SetBoolOnBoosterAnimation(false);
                }
                _scaledValue.text = (_boosterPackParam.Amount + _boosterPackParam.BonusAmount).ToStringNumber();
                _amountText.text = ((_boosterPackParam.Amount + _boosterPackParam.BonusAmount) * 2).ToStringNumber();
            }
        }

        private void OnDisable()
        {
            Game.ServerEventSystem.Remove(ServerEvent.PromoChange, OnPromoChange);
            
            // Drops any PlayAnimation or UnPlayAnimation call still pending from OnPromoChange, so
            // neither runs while the tile is inactive.
            CancelInvoke();
        }

        public override void OnButtonClick()
        {
            Game.PaymentManager.InitiatePurchase(_boosterPackParam.ProductId);
        }
        
        private void OnPromoChange(object obj)
        {
            // Only a promo this tile actually showed is reversed. Both Invoke calls name their
            // target method by string, so renaming UnPlayAnimation or PlayAnimation breaks them
            // without a compile error.
            if (_boosterPackParam != null && Game.State.PromoManager.DoublePromoInappId != _boosterPackParam.Id && _wasShowed)
            {
                Invoke("UnPlayAnimation", _delayAnimationOnBoosterPromo - 0.25f);
            }else if (_boosterPackParam != null && Game.State.PromoManager.DoublePromoInappId == _boosterPackParam.Id)
            {
                Invoke("PlayAnimation", _delayAnimationOnBoosterPromo);
            }
        }
        
        public void UnPlayAnimation()
        {
            SetBoolOnBoosterAnimation(false);
            

            _amountText.text = (_boosterPackParam.Amount + _boosterPackParam.BonusAmount).ToStringNumber();
            _bage2.SetActive(false);
        }
        
        public void PlayAnimation()
        {
            // Acts once per instance: after _wasShowed is set, later calls from the panel or from
            // promo events do nothing.
            if (Game.State.PromoManager.DoublePromoInappId == _boosterPackParam.Id && !_wasShowed)
            {
                _animator.SetBool(ACTIVE_KEY, true);
                _animator.SetBool(NORMAL_KEY, true);
                _wasShowed = true;

                _scaledValue.text = (_boosterPackParam.Amount + _boosterPackParam.BonusAmount).ToStringNumber();
            }
        }
        

        /// <summary>
        /// Switches the main amount to double Amount plus BonusAmount and shows the second badge;
        /// AnimationScaledDownValue undoes both.
        /// </summary>
        public void AnimationScaledUpValue()
        {
            _bage2.SetActive(true);
            _amountText.text = ((_boosterPackParam.Amount + _boosterPackParam.BonusAmount) * 2).ToStringNumber();
        }
        
        public void AnimationScaledDownValue()
        {
            _bage2.SetActive(false);
            _amountText.text = (_boosterPackParam.Amount + _boosterPackParam.BonusAmount).ToStringNumber();
        }
    }
}

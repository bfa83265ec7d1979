/*
 * Reward animation item for contract resources. Init picks the first contract entry in the update
 * list and shows its large sprite. SetupVisualElements then runs the base setup and, for rewards
 * that are not limited, primes the contract counter and tints the bokeh particles by the
 * contract's rarity. The counter's count-up starts from the popup animation event.
 */
using System;
using selrizo;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Animations
{
    public class AnimationContractRewardItem : AnimationResourceRewardItem
    {
        [SerializeField] private SelravexUIImage _contractImage;
        [SerializeField] private AnimatedContractCounterItem _contractCounter;
        [SerializeField] private ColorStyle _contractStyle;

        public override void Init(ResourceUpdateList resList, ref int rewardNumber, bool? isLimited = null)
        {
            var res = resList.ResourceUpdates.Find(r => GameLogic.Utils.IsResourceTypeIsContract(r.Type));

            if (res != null)
            {
                _resType = res.Type;
                _contractImage.sprite =
                    Game.AssetsManager.GetResource<Sprite>(ResourceNames.ResourcesFolder, $"{_resType}_resource_big.png");
            }

            // Runs even when no contract entry exists, so the base setup still receives null.
            SetupVisualElements(res, ref rewardNumber, isLimited);
        }

        public override void SetupVisualElements(ResourceUpdate resUpd, ref int rewardNumber, bool? isLimited = null)
        {
            base.SetupVisualElements(resUpd, ref rewardNumber, isLimited);

            if (resUpd != null)
            {
                // Limited rewards (isLimited true) skip the counter and the particle tint; the
                // rarity lookup uses the type stored by Init.
                if (isLimited == null || isLimited == false)
				{
                    _contractCounter.Init(resUpd);
                    var rate = Game.Parameters.PlayersProgress.GetPlayerRarityByContractType(_resType);
                    int colorId = rate.Id;
                    var mainModule = _particlesBokeh.main;
                    mainModule.startColor = _contractStyle.GetColorByIndex(colorId);
                }
            }
        }
        
        protected override void OnTextPopupAnimationEvent()
        {
            _contractCounter.CounterUpdate();
        }
    }
}

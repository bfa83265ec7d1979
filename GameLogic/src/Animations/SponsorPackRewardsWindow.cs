/*
 * Shows the rewards of an opened sponsor pack. args[0] is the pack and args[1] the resource update
 * list, which five reward items read in a fixed order while sharing a running slot index that
 * starts at 1. The pack styles take the pack's rarity, the start sound plays on this object, and
 * HUD updates stay blocked from InitWindow until Close. While the tutorial is incomplete, the
 * tutorial controller is notified when the open animation ends and when the open or close
 * animation ends.
 */
using UnityEngine;
using GameLogic;
using selrizo;
using SponsorPack = selrizo.SponsorPack;

namespace Animations
{
    public class SponsorPackRewardsWindow : AnimationWindow
    {
        [SerializeField]
        private AnimationResourceRewardItem _xpReward;
        [SerializeField]
        private AnimationResourceRewardItem _moneyReward;
        [SerializeField]
        private AnimationResourceRewardItem _boosterReward;
        [SerializeField]
        private AnimationResourceRewardItem _proReward;
        [SerializeField]
        private AnimationContractRewardItem _contractsReward;

        [SerializeField]
        private UIColorStyle[] _packStyles;

        [Header("Start sound")]
        [SerializeField]
        private ResourceNames _startSound = ResourceNames.RewardSound;

        public override void Close(bool removeFromStack = true)
        {
            Game.WindowsManager.HUD.UpdateBlocked = false;
            base.Close(removeFromStack);
        }

        protected override void InitWindow(object[] args)
        {
            // Direct casts throw InvalidCastException if args hold other types.
            SponsorPack pack = (SponsorPack)args[0];
            ResourceUpdateList rewards = (ResourceUpdateList)args[1];
            Game.WindowsManager.HUD.UpdateBlocked = true;

            // The call order below decides slot numbering; each item takes the index by ref.
            int i = 1;
            _moneyReward.Init(rewards, ref i);
            _proReward.Init(rewards, ref i);
            _boosterReward.Init(rewards, ref i);
            _xpReward.Init(rewards, ref i);
            _contractsReward.Init(rewards, ref i);

            _packStyles.ForEach((s) => s.UpdateStyle(pack.GetRarity()));

            Game.SoundManager.PlaySound(_startSound, gameObject);
        }

        public void WindowOpenAnimationEnd()
        {
            if (!Game.TutorController.IsTutorialComplete)
            {
                Game.TutorController.OnRewardWindowShow();
            }
        }

        protected override void OnOpenCloseAnimationEnded()
        {
            base.OnOpenCloseAnimationEnded();
            if (Game.TutorController.IsTutorialComplete)
            {
                return;
            }
            Game.TutorController.OnRewardWindowAnimationEnd();
        }
    }
}

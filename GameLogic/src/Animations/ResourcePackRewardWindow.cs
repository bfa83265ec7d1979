/*
 * Shows a popup for a single resource reward. InitWindow reads args[0], which is either a resource
 * pack parameter or a ResourceUpdate, and derives from it the resource type, image, label and
 * amount; the glows are coloured by a ResourceRewardGlow index parsed from the type name. Contract
 * resources also show an animated counter, advanced by the text popup animation event, and the end
 * animation event closes the window. HUD updates are blocked from InitWindow on, and Close
 * unblocks them only when a pack was shown.
 */
using UnityEngine;
using UnityEngine.UI;
using GameLogic;
using Selravex.UI;
using selrizo;

namespace Animations
{
    public class ResourcePackRewardWindow : AnimationWindow
    {
        [SerializeField]
        private SelravexUIImage _resourceImage;
        [SerializeField]
        private SelravexUIText _resourceValueText;

        [SerializeField]
        private UIColorStyle _bigGlowStyle;
        [SerializeField]
        private UIColorStyle _glowStyle;

        [SerializeField]
        private UIColorStyle[] _alphaGradientStyles;

        [SerializeField]
        private AnimatedContractCounterItem _contractCounter;

        /// <summary>
        /// True when args[0] was a pack parameter; Close unblocks HUD updates only in that case.
        /// </summary>
        private bool _updateResourcesOnClose = false;

        public override void Close(bool removeFromStack = true)
        {
            if (_updateResourcesOnClose)
            {
                Game.WindowsManager.HUD.UpdateBlocked = false;
            }

            base.Close(removeFromStack);
        }

        protected override void InitWindow(object[] args)
        {
            BaseResourcePackParam resourcePack = args[0] as BaseResourcePackParam;
            ResourceUpdate resourceUpdate = args[0] as ResourceUpdate;

            _updateResourcesOnClose = resourcePack != null;

            Game.WindowsManager.HUD.UpdateBlocked = true;

            ResourcePackParam resp = resourcePack as ResourcePackParam;

            // The type comes from a ResourcePackParam, else from the update, else falls back to
            // Xp. The image is the pack's own image name plus ".png", else
            // "<type>_resource_big.png".
            var resourceType = resp != null ? resp.ResourceType : resourceUpdate != null ? resourceUpdate.Type : ResourceType.Xp;

            string image = resourcePack != null ? resourcePack.Image + ".png" : resourceType + "_resource_big.png";

            _resourceImage.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.ResourcesFolder, image);
            _resourceValueText.Alias = resourceType + "_reward";

            // The amount is the ResourcePackParam's current amount, else the update's Delta, else
            // the pack's Amount plus its InAppPackParam BonusAmount.
            if (resp != null)
            {
                _resourceValueText.Format(resp.GetCurrentAmount().ToStringNumber());
            }
            else if (resourceUpdate != null)
            {
                _resourceValueText.Format(resourceUpdate.Delta.ToStringNumber());
            }
            else
            {
                _resourceValueText.Format((resourcePack.Amount + (resourcePack as InAppPackParam).BonusAmount).ToStringNumber());
            }

            bool hasToShowCounter = Utils.IsResourceTypeIsContract(resourceType);

            _contractCounter.gameObject.SetActive(hasToShowCounter);

            if (hasToShowCounter)
            {
                // resourceUpdate is null here when a pack was passed instead of an update.
                _contractCounter.Init(resourceUpdate);
            }

            // The type name is parsed case-insensitively, so Enum.Parse throws if
            // ResourceRewardGlow has no member with that name.
            int glowIndex = (int)System.Enum.Parse(typeof(ResourceRewardGlow), resourceType.ToString(), true);

            _bigGlowStyle.UpdateStyle(glowIndex);
            _glowStyle.UpdateStyle(glowIndex);

            foreach (var s in _alphaGradientStyles)
            {
                s.UpdateStyle(glowIndex);
            }
        }

        private void OnTextPopupAnimationEvent()
        {
            _contractCounter.CounterUpdate();
        }

        private void OnAnimationEnd()
        {
            Close();
        }
    }
}

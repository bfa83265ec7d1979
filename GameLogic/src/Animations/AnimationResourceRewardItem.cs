/*
 * Builds one resource line of a reward animation from a list of resource updates. Init picks the
 * update whose type matches the serialized resource type and passes it to SetupVisualElements.
 * That method shows or hides the item through the base SetupAnimation, then sets its value text,
 * particles and color styles. A limited item gets fixed inaccessible styles; otherwise the sign of
 * the delta chooses between draw, defeat and resource-named styles. The reward counter passed by
 * ref advances only for items that are shown.
 */
using System;
using selrizo;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Animations
{
    public class AnimationResourceRewardItem : AnimationRewardItem
    {
        [SerializeField] protected ResourceType _resType;
        [SerializeField] private UIColorStyle _imageStyle;
        [SerializeField] private UIColorStyle _nameTextStyle;
        [SerializeField] private UIColorStyle _valueTextStyle;
        [SerializeField] private ParticleSystem _particlesLightning;
        [SerializeField] protected ParticleSystem _particlesBokeh;
        [SerializeField] private SelravexUIImage _horizontalGlow;
        
        public virtual void SetupVisualElements(ResourceUpdate resUpd, ref int rewardNumber, bool? isLimited = null)
        {
            if (isLimited.HasValue && isLimited.Value)
            {
                // In the limited case the item is shown for any non-null update whatever its
                // delta, and the value text shows the "limited" alias instead of a number.
                SetupAnimation(resUpd != null, ref rewardNumber);
                _valueText.Alias = "limited";
                _imageStyle.UpdateStyle((int) PackRewardsImages.Limited);
                _nameTextStyle.UpdateStyle((int) PackRewardsName.InaccessibleReward);
                _valueTextStyle.UpdateStyle((int) PackRewardsValue.InaccessibleReward);
            }
            else
            {
                // Shown only for a non-null update, and an Elo update only when its
                // delta is positive; a zero or negative rating change hides the item.
                bool enabled = resUpd != null && !(resUpd.Type == ResourceType.Elo && !(resUpd.Delta > 0));
                SetupAnimation(enabled, ref rewardNumber);
                if (enabled)
                {
                    _valueText.text = resUpd.Delta.ToStringNumber();
                    if (_imageStyle != null)
                    {
                        _imageStyle.TargetGraphic.color = Color.white;
                    }

                    if (_particlesLightning != null)
                    {
                        // Lightning and bokeh play only for a gain, and the glow plays for zero
                        // too. For example, a delta of 0 shows only the glow and a delta of -5
                        // shows none of them. All three are set only when the lightning field is
                        // assigned.
                        _particlesLightning.gameObject.SetActiveForAnimation(resUpd.Delta > 0);
                        _particlesBokeh.gameObject.SetActiveForAnimation(resUpd.Delta > 0);
                        _horizontalGlow.gameObject.SetActiveForAnimation(resUpd.Delta >= 0);
                    }

                    if (_nameTextStyle != null && _valueTextStyle != null)
                    {
                        // A zero delta uses the draw styles, a negative one uses the defeat value
                        // style, and a positive one uses the style named after the resource.
                        if (resUpd.Delta == 0)
                        {
                            _nameTextStyle.UpdateStyle((int) PackRewardsValue.DrawReward);
                            _valueTextStyle.UpdateStyle((int) PackRewardsValue.DrawReward);
                        }
                        else if (resUpd.Delta < 0)
                        {
                            UpdateNameColor();
                            _valueTextStyle.UpdateStyle((int) PackRewardsValue.DefeatReward);
                        }
                        else
                        {
                            UpdateNameColor();
                            UpdateValueColor();
                        }
                    }
                }
            }
        }

        public virtual void Init(ResourceUpdateList resList, ref int rewardNumber, bool? isLimited = null)
        {
            // Find returns the first update of the matching type, or null when the list holds
            // none, and a null update hides the item.
            var resUpd = resList.ResourceUpdates.Find(r => r.Type == _resType);
            SetupVisualElements(resUpd, ref rewardNumber, isLimited);
        }

        private void UpdateNameColor()
        {
            // The style index is the PackRewardsName member whose name matches the resource type's
            // name, compared without case; Enum.Parse throws ArgumentException when no member has
            // that name.
            _nameTextStyle.UpdateStyle((int) Enum.Parse(typeof(PackRewardsName), _resType.ToString(), true));
        }

        private void UpdateValueColor()
        {
            // Same name lookup as UpdateNameColor, made against PackRewardsValue instead.
            _valueTextStyle.UpdateStyle((int) Enum.Parse(typeof(PackRewardsValue), _resType.ToString(), true));
        }
    }
}

/*
 * Base for reward lines. SetupAnimation shows or hides the parent object and names the shown ones
 * by a running counter that callers share by ref.
 */
using Selravex.UI;
using UnityEngine;

namespace Animations
{
    public class AnimationRewardItem : MonoBehaviour
    {
        [SerializeField] protected SelravexUIText _valueText;

        protected void SetupAnimation(bool enabled, ref int rewardNumber)
        {
            transform.parent.gameObject.SetActive(enabled);
            if (enabled)
            {
                transform.parent.gameObject.name = "Reward" + rewardNumber;
                gameObject.name = "RewardAnimation" + rewardNumber;
                // Disabled items leave the counter alone, so enabled, disabled, enabled with a
                // start of 0 gives Reward0, DisabledAnimation, Reward1 and ends at 2.
                rewardNumber++;
            }
            else
            {
                gameObject.name = "DisabledAnimation";
            }
        }
        
        protected virtual void OnTextPopupAnimationEvent()
        {}
    }
}

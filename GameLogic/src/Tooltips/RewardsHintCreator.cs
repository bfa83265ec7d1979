using UnityEngine;
using UnityEngine.EventSystems;

namespace Tooltips
{
    /// <summary>
    /// A click on its object shows beside it what the pack of Data gives.
    /// </summary>
    public class RewardsHintCreator : MonoBehaviour, IPointerClickHandler
    {
        public RewardsHintData Data = new RewardsHintData();

        public void OnPointerClick(PointerEventData eventData)
        {
            Game.HintsController.ShowHint(transform as RectTransform, Data);
        }
    }
}

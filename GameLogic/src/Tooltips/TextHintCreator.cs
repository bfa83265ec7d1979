using UnityEngine;
using UnityEngine.EventSystems;

namespace Tooltips
{
    /// <summary>
    /// A click on its object shows the text hint beside it, while HintEnabled.
    /// </summary>
    public class TextHintCreator : MonoBehaviour, IPointerClickHandler
    {
        public TextHintData Data = new TextHintData();
        public bool HintEnabled = true;

        public void OnPointerClick(PointerEventData eventData)
        {
            if (HintEnabled)
            {
                Game.HintsController.ShowHint(transform as RectTransform, Data);
            }
        }
    }
}

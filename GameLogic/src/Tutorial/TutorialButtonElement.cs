/*
 * When clicked, a tutorial-highlighted button moves back to the UI layer and clears its graphic's
 * material, so both the click blocker and the highlight material are removed.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace Tutorial
{
    [AddComponentMenu("Tutorial/Button Element")]
    public class TutorialButtonElement : TutorialUIElement
    {
        public override Vector2 PositionInCanvas => RectTransform.position;

        public override void OnPointerClick(PointerEventData eventData)
        {
            base.OnPointerClick(eventData);
            gameObject.layer = LayerMask.NameToLayer("UI");//deactivate click blocker
            CurGraphic.material = null;//restore material
        }
    }
}

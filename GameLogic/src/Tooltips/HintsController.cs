using UnityEngine;

namespace Tooltips
{
    /// <summary>
    /// Shows one hint at a time under its own object, beside the hint's target as its layout
    /// asks; the next press anywhere hides it.
    /// </summary>
    public class HintsController : MonoBehaviour
    {
        private GameObject _hint;
        private int _shownFrame;

        private void Awake()
        {
            Game.HintsController = this;
        }

        public void ShowHint(RectTransform target, HintData data)
        {
            Hide();
            _hint = data.Show(transform);
            _shownFrame = Time.frameCount;
            Place((RectTransform)_hint.transform, target, data.Layout);
        }

        public void Hide()
        {
            if (_hint != null)
            {
                Destroy(_hint);
                _hint = null;
            }
        }

        private void Update()
        {
            // The press that opened the hint does not close it.
            if (_hint != null && Time.frameCount > _shownFrame && (Input.GetMouseButtonDown(0) || Input.touchCount > 0))
            {
                Hide();
            }
        }

        /// <summary>
        /// Horizontal and Vertical put the hint on the side of the target that faces the middle of
        /// this object.
        /// </summary>
        private void Place(RectTransform hint, RectTransform target, HintLayout layout)
        {
            Vector3 toMiddle = transform.position - target.position;
            if (layout == HintLayout.Horizontal) layout = toMiddle.x >= 0 ? HintLayout.Right : HintLayout.Left;
            if (layout == HintLayout.Vertical) layout = toMiddle.y >= 0 ? HintLayout.Top : HintLayout.Bottom;

            Vector2 distance = (target.rect.size * target.lossyScale.x + hint.rect.size * hint.lossyScale.x) / 2f;
            Vector3 offset;
            switch (layout)
            {
                case HintLayout.Top:
                    offset = new Vector3(0, distance.y);
                    break;
                case HintLayout.Bottom:
                    offset = new Vector3(0, -distance.y);
                    break;
                case HintLayout.Left:
                    offset = new Vector3(-distance.x, 0);
                    break;
                default:
                    offset = new Vector3(distance.x, 0);
                    break;
            }
            hint.position = target.position + offset;
        }
    }
}

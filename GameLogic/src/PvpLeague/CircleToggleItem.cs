/*
 * Shows a toggle item's state through its circle image. When selected, the circle is 27 by 27,
 * opaque white, with its shadow on. When not selected, it is 22 by 22, white at alpha 81, with no
 * shadow.
 */
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

namespace PvpLeague
{
    public class CircleToggleItem : ToggleGroupItem
    {
        [SerializeField]
        private SelravexUIImage _circle;
        [SerializeField]
        private Shadow _shadow;

        public override void OnToggleChange(bool selected)
        {
            if (selected)
            {
                _circle.rectTransform.sizeDelta = new Vector2(27.0f, 27.0f);
                _circle.color = Color.white;
                _shadow.enabled = true;
            }
            else
            {
                _circle.rectTransform.sizeDelta = new Vector2(22.0f, 22.0f);
                // An alpha of 81 out of 255 leaves the circle at about 32 percent opacity.
                _circle.color = new Color32(255, 255, 255, 81);
                _shadow.enabled = false;
            }
        }
    }
}

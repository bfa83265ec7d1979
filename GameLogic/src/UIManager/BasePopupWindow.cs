/*
 * Base for popup windows: it moves the window to the PopupWindow layer on Awake and lets a
 * serialized blur image be switched on and off.
 */
using Selravex.UI;
using UnityEngine;

namespace UIManager
{
    public abstract class BasePopupWindow : Window {

        [SerializeField] protected SelravexUIImage _blurImage;
        protected Material _blurMaterial;
        public bool BlurEnabled
        {
            // Blur counts as on only at full alpha, which is the value the setter writes when
            // enabling it.
            get { return _blurImage != null && _blurImage.color.a == 1; }
            set
            {
                if (_blurImage != null)
                {
                    _blurImage.material = value ? _blurMaterial : null;
                    var c = _blurImage.color;
                    c.a = value ? 1 : 0;
                    _blurImage.color = c;
                }
            }
        }

        protected virtual void Awake()
        {
            if (_blurImage != null)
            {
                // Caches the image's prefab material so the setter can restore it after turning
                // blur off has set it to null.
                _blurMaterial = _blurImage.material;
            }
            SetupLayer();
        }

        protected virtual void SetupLayer()
        {
            gameObject.SetLayer(LayerMask.NameToLayer("PopupWindow"));
        }
    }
}

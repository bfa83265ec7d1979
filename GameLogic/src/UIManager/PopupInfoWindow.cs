/*
 * Base for popups with a header, text, image and right button. A right-button click, and by
 * default the Back action, raise OnRightClick and then close the popup when CloseOnButtonClick is
 * set. Close resets the event and removes button listeners so the window can be reused. Start
 * sizes the layout to fit the text, and SetOpenSound forwards to the SoundOnEnablePlayer found in
 * Awake.
 */
using System;
using Selravex.UI;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;


namespace UIManager
{
    public class PopupInfoWindow : BasePopupWindow
    {
        public SelravexUIText PopupHeader;

        public event Action<PopupInfoWindow> OnRightClick = a => { };

        [SerializeField] protected SelravexUIText _text;
        [SerializeField] protected SelravexUIButton _rightButton;
        [SerializeField] protected SelravexUIText _rightButtonText;

        [FormerlySerializedAs("_rightButtonStyle"), SerializeField]
        public UIButtonStyle RightButtonStyle;

        [SerializeField] protected SelravexUIImage _image;

        public Sprite HeaderImg
        {
            set
            {
                // Sets the sprite, shows the image and resizes it to the sprite's native pixel
                // size.
                _headerImage.sprite = value;
                _headerImage.gameObject.SetActive(true);
                _headerImage.SetNativeSize();
            }
        }

        [SerializeField] private RectTransform _layoutRectTransform;

        [SerializeField] private float _minSize = 432f;

        [SerializeField] private float _indent = 213.8f;

        [SerializeField] private Image _headerImage;

        private SoundOnEnablePlayer _openSoundPlayer;

        public SelravexUIText RightButtonText
        { get { return _rightButtonText; } }

        public SelravexUIButton RightButton
        { get { return _rightButton; } }

        public SelravexUIText UiText
        { get { return _text; } }

        public SelravexUIImage Image
        { get { return _image; } }

        public bool CloseOnButtonClick = true;

        protected override void Awake()
        {
            base.Awake();
            // Stays null when no SoundOnEnablePlayer is on the same object, and SetOpenSound needs
            // one.
            _openSoundPlayer = GetComponent<SoundOnEnablePlayer>();
        }

        protected virtual void Start()
        {
            SetSize();
        }

        public override void Close(bool removeFromStack = true)
        {
            base.Close(removeFromStack);
            OnRightClick = a => { };

            if (_rightButton != null)
                _rightButton.onClick.RemoveAllListeners();
        }

        protected override void OnBackReaction()
        {
            if (BackIsActive)
            {
                RiseOnBack();
                // Back goes through RightButtonClick, so it acts as a right-button press.
                RightButtonClick();
            }
        }

        public virtual void RightButtonClick()
        {
            OnRightClick(this);
            if (CloseOnButtonClick)
                Close();
        }

        /// <summary>
        /// ContextMenu lets the sizing be run from the inspector outside play mode.
        /// </summary>
        [ContextMenu("SetSize")]
        public void SetSize()
        {
            // Returns without changes when any referenced piece is unassigned.
            if (_text == null || _image == null || _layoutRectTransform == null)
                return;

            var height = LayoutUtility.GetPreferredHeight(_text.rectTransform);

            float sizeY;

            // With the defaults 432 and 213.8, a preferred height of 300 gives 432 and 500 gives
            // 713.8; the indent is added only once the text alone reaches the minimum.
            if (height < _minSize)
                sizeY = _minSize;
            else
                sizeY = height + _indent;

            // Only the height changes; the current width is kept.
            _layoutRectTransform.sizeDelta = new Vector2(_layoutRectTransform.sizeDelta.x, sizeY);
        }

        public void SetOpenSound(ResourceNames sound)
        {
            _openSoundPlayer.SetSound(sound);
        }
    }
}

/*
 * Extends the info popup with a left button, its own click event, and a choice between one text
 * block and two. Close clears the left-click subscribers and button listeners after the base
 * close. The Back action either stands in for a left click or only closes the popup.
 */
using System;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;


namespace UIManager
{
    public class PopupDialogWindow : PopupInfoWindow
    {
        [SerializeField] protected SelravexUIButton _leftButton;

        [SerializeField] protected SelravexUIText _leftButtonText;

        [SerializeField] protected SelravexUIButton _closeButton;

        /// <summary>
        /// Starts as an empty handler so LeftButtonClick can invoke it without a null check; Close
        /// resets it to the same kind of handler.
        /// </summary>
        public event Action<PopupDialogWindow> OnLeftClick = a => { };

        [SerializeField] private SelravexUIText _descText1;

        [SerializeField] private SelravexUIText _descText2;

        [SerializeField] private SoundPlayer _rightButtonSoundPlayer;

        /// <summary>
        /// When true, Back runs the full left-click path; when false, Back only closes, and only if
        /// CloseOnButtonClick is set.
        /// </summary>
        public bool UseLeftBtnActionOnBack = true;

        public SelravexUIText DescText1
        { get { return _descText1; } }

        public SelravexUIText DescText2
        { get { return _descText2; } }

        public SelravexUIButton LeftButton
        {
            get { return _leftButton; }
        }

        public enum DescType
        {
            Single,
            Double
        }

        /// <summary>
        /// Single shows the inherited UiText and hides both extra texts; Double does the opposite.
        /// </summary>
        public DescType DescriptionType
        {
            set
            {
                switch (value)
                {
                    case DescType.Single:
                        UiText.gameObject.SetActive(true);
                        DescText1.gameObject.SetActive(false);
                        DescText2.gameObject.SetActive(false);
                        break;
                    case DescType.Double:
                        UiText.gameObject.SetActive(false);
                        DescText1.gameObject.SetActive(true);
                        DescText2.gameObject.SetActive(true);
                        break;
                    default:
                        // Reached only for a value cast from an integer outside the two defined
                        // members.
                        throw new ArgumentOutOfRangeException("value", value, null);
                }
            }
        }

        public SelravexUIText LeftButtonText
        {
            get { return _leftButtonText; }
        }

        public SelravexUIButton CloseButton
        {
            get { return _closeButton; }
        }

        public override void Close(bool removeFromStack = true)
        {
            base.Close(removeFromStack);
            // Resetting after the base close means handlers added for one showing do not fire
            // again when the window is reused.
            OnLeftClick = a => { };

            // Unity's object check, so a missing or destroyed button is skipped.
            if (_leftButton)
                _leftButton.onClick.RemoveAllListeners();

        }

        protected override void OnBackReaction()
        {
            if (BackIsActive)
            {
                RiseOnBack();
                if (UseLeftBtnActionOnBack)
                    LeftButtonClick();
                else if (CloseOnButtonClick)
                    Close();
            }
        }

        public virtual void LeftButtonClick()
        {
            // Subscribers run before the optional close.
            OnLeftClick(this);
            if (CloseOnButtonClick)
                Close();
        }
    }
}

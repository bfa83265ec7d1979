using Selravex.UI;
using UnityEngine;

namespace Tutorial
{
    /// <summary>
    /// The tutorial's message box, at the top or the bottom of the screen. While it takes
    /// raycasts, a tap anywhere on it counts for the state.
    /// </summary>
    public class TutorialInfoMessage : MonoBehaviour
    {
        [SerializeField] private GameObject _topPanel;
        [SerializeField] private SelravexUIText _topLabel;
        [SerializeField] private GameObject _bottomPanel;
        [SerializeField] private SelravexUIText _bottomLabel;
        [SerializeField] private CanvasGroup _canvasGroup;

        public void ShowMessage(TutorMessagePos position, string alias)
        {
            bool top = position == TutorMessagePos.Top;
            _topPanel.SetActive(top);
            _bottomPanel.SetActive(!top);
            (top ? _topLabel : _bottomLabel).Alias = alias;
        }

        /// <summary>
        /// Lets taps through to what lies under the message.
        /// </summary>
        public void DisableRaycast()
        {
            _canvasGroup.blocksRaycasts = false;
        }

        public void ResetState()
        {
            _topPanel.SetActive(false);
            _bottomPanel.SetActive(false);
            _canvasGroup.blocksRaycasts = true;
        }
    }
}

using System.Collections.Generic;
using Library11x11;
using Selravex.UI;
using UnityEngine;

namespace Viewer.UI
{
    /// <summary>
    /// The timeline bar with one mark at the end of each period. Marks sit at the period's end
    /// frame as a share of the frames set up so far, so each new period moves the earlier marks.
    /// </summary>
    public class TimelineSeparatorController : MonoBehaviour
    {
        [SerializeField] private RectTransform _separatorTemplate;

        private readonly List<KeyValuePair<int, RectTransform>> _separators = new List<KeyValuePair<int, RectTransform>>();

        public RectTransform ThisTransform
        {
            get { return (RectTransform)transform; }
        }

        /// <summary>
        /// endFrame is the running frame total at the end of the period.
        /// </summary>
        public void Setup(int endFrame, TimeNumber timeNumber, int periodFrameCount)
        {
            var separator = Instantiate(_separatorTemplate, transform);
            separator.gameObject.SetActive(true);
            var label = separator.GetComponentInChildren<SelravexUIText>();
            if (label != null)
            {
                label.Alias = "time_" + timeNumber;
            }
            _separators.Add(new KeyValuePair<int, RectTransform>(endFrame, separator));

            // The latest period ends the bar.
            float width = ThisTransform.sizeDelta.x;
            foreach (var pair in _separators)
            {
                Vector2 position = pair.Value.anchoredPosition;
                position.x = endFrame > 0 ? (float)pair.Key / endFrame * width : 0f;
                pair.Value.anchoredPosition = position;
            }
        }
    }
}

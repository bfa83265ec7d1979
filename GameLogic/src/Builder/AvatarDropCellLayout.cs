/*
 * Adjusts the spacing of a horizontal layout to the number of avatars it holds. Awake falls back
 * to the object's own HorizontalLayoutGroup when none is assigned.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Builder
{
    public class AvatarDropCellLayout : MonoBehaviour
    {
        [SerializeField]
        private HorizontalLayoutGroup layout;

        [SerializeField]
        private List<int> paddings = new List<int>();

        private void Awake()
        {
            if(layout == null)
            {
                layout = GetComponent<HorizontalLayoutGroup>();
            }
        }

        public void OnCheang(AvatarDropCellBase cell)
        {
            // Spacing comes from paddings indexed by child count, so three children use
            // paddings[3]. Counts past the end of the list leave spacing unchanged.
            if (paddings.Count > transform.childCount)
            {
                layout.spacing = paddings[transform.childCount];
            }
        }
    }
}

/*
 * One carousel column: its pack tiles, a canvas group faded by distance, and a selector object.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Shop
{
    public class ResourcePackGroup : MonoBehaviour
    {
        public CanvasGroup CanvasGroup;
        public List<ResourcePackItem> PackItems;
        public GameObject Selector;
    }
}

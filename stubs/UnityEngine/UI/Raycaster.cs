// Unity stand-in: the component through which the event system finds what is under the pointer.
// Nothing is drawn, so it finds nothing (EventSystem.RaycastAll).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class GraphicRaycaster : UIBehaviour
    {
        public bool ignoreReversedGraphics { get; set; } = true;
    }
}

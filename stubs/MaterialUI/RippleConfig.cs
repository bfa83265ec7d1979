// MaterialUI stand-in: the ripple that a press would spread over a control. Nothing is drawn; the
// control enables or disables it.
using UnityEngine;

namespace MaterialUI
{
    public class RippleConfig : MonoBehaviour
    {
    }
}

using UnityEngine.UI;

namespace Selravex.UI
{
    /// <summary>
    /// The game's Image, so that windows and styles can tell their own images from Unity's.
    /// </summary>
    public class SelravexUIImage : Image
    {
    }
}

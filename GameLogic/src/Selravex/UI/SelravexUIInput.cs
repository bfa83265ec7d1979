using UnityEngine.UI;

namespace Selravex.UI
{
    /// <summary>
    /// The game's InputField, for the names and numbers that the player types.
    /// </summary>
    public class SelravexUIInput : InputField
    {
    }
}

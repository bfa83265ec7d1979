using UnityEngine;

/// <summary>
/// A picture of a team shirt, painted from the shirt's type and colours.
/// </summary>
public abstract class BaseShirtItem : MonoBehaviour
{
    public abstract void UpdateShirt(selrizo.Tshirt shirt);

    /// <summary>
    /// Colour index idx of the shirt palette; an index past the palette gives its first colour, an
    /// empty palette white.
    /// </summary>
    protected static Color GetShirtColor(ColorStyle palette, int idx)
    {
        if (palette == null || palette.stylesList.Count == 0)
        {
            return Color.white;
        }
        return palette.GetColorByIndex(idx);
    }
}

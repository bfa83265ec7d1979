/*
 * Serializable set of four state colors for a UI element, each with an optional palette color
 * name, plus a color multiplier and a fade duration. The properties pass straight through to the
 * serialized fields, and equality is by value rather than by reference.
 */
using System;
using UnityEngine;

[Serializable]
public class PaletteColorBlock
{
    /// <summary>
    /// Palette entry names for each state; DefaultBlock leaves them empty.
    /// </summary>
    [SerializeField] private string _normalColorName;
    [SerializeField] private string _highlightedColorName;
    [SerializeField] private string _pressedColorName;
    [SerializeField] private string _disabledColorName;

    [SerializeField] private Color _normalColor;
    [SerializeField] private Color _highlightedColor;
    [SerializeField] private Color _pressedColor;
    [SerializeField] private Color _disabledColor;

    /// <summary>
    /// Range limits the Inspector slider to 1 to 5; values set through ColorMultiplier are not
    /// clamped.
    /// </summary>
    [Range(1, 5)]
    [SerializeField] private float _colorMultiplier;
    [SerializeField] private float _fadeDuration;

    /// <summary>
    /// Builds a new instance on each read, so fields initialized from it do not share one block.
    /// Colors go through Color32, so 245 becomes about 0.96 and the disabled alpha of 128 becomes
    /// about 0.5.
    /// </summary>
    public static PaletteColorBlock DefaultBlock
    {
        get
        {
            return new PaletteColorBlock
            {
                NormalColor = new Color32(255, 255, 255, 255),
                HighlightedColor = new Color32(245, 245, 245, 255),
                PressedColor = new Color32(200, 200, 200, 255),
                DisabledColor = new Color32(200, 200, 200, 128),

                NormalColorName = string.Empty,
                HighlightedColorName = string.Empty,
                PressedColorName = string.Empty,
                DisabledColorName = string.Empty,

                ColorMultiplier = 1.0f,
                FadeDuration = 0.1f
            };
        }
    }

    public string NormalColorName { set { _normalColorName = value; } get { return _normalColorName; } }
    public string HighlightedColorName { set { _highlightedColorName = value; } get { return _highlightedColorName; } }
    public string PressedColorName { set { _pressedColorName = value; } get { return _pressedColorName; } }
    public string DisabledColorName { set { _disabledColorName = value; } get { return _disabledColorName; } }

    public Color NormalColor { set { _normalColor = value; } get { return _normalColor; } }
    public Color HighlightedColor { set { _highlightedColor = value; } get { return _highlightedColor; } }
    public Color PressedColor { set { _pressedColor = value; } get { return _pressedColor; } }
    public Color DisabledColor { set { _disabledColor = value; } get { return _disabledColor; } }

    public float ColorMultiplier { set { _colorMultiplier = value; } get { return _colorMultiplier; } }
    public float FadeDuration { set { _fadeDuration = value; } get { return _fadeDuration; } }

    /// <summary>
    /// Compares by value through Equals on the left operand, not by reference identity.
    /// </summary>
    public static bool operator ==(PaletteColorBlock point1, PaletteColorBlock point2)
    {
        return point1.Equals(point2);
    }

    public static bool operator !=(PaletteColorBlock point1, PaletteColorBlock point2)
    {
        return !point1.Equals(point2);
    }

    /// <summary>
    /// Any object that is not a PaletteColorBlock, including null, gives false.
    /// </summary>
    public override bool Equals(object obj)
    {
        if (!(obj is PaletteColorBlock)) return false;
        return Equals((PaletteColorBlock)obj);
    }

    /// <summary>
    /// Compares the four colors, the multiplier and the fade duration. The color names are left
    /// out, so two blocks that differ only in their names are equal.
    /// </summary>
    public bool Equals(PaletteColorBlock other)
    {
        if (ReferenceEquals(other, null)) return false;
        return NormalColor == other.NormalColor &&
        HighlightedColor == other.HighlightedColor &&
        PressedColor == other.PressedColor &&
        DisabledColor == other.DisabledColor &&
        ColorMultiplier == other.ColorMultiplier &&
        FadeDuration == other.FadeDuration;
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
}

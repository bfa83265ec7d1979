/*
 * Holds a serialized list of named colors and returns the color of the entry whose name exactly
 * matches, or null when none does.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameColorPalette : ScriptableSingleton<GameColorPalette>
{
    [SerializeField] protected List<ColorData> _colorPalette = new List<ColorData>();

    public void OnEnable()
    {
        // HideFlags.None makes the asset show in the editor and save normally each time it is
        // enabled.
        hideFlags = HideFlags.None;
    }

    public Color? GetColor(string colorName)
    {
        // Find returns the first match, so with duplicate names the earlier entry wins.
        var color = _colorPalette.Find(c => c.name.Equals(colorName));
        if (color != null)
        {
            return color.color;
        }

        return null;
    }

    [System.Serializable]
    public class ColorData
    {
        public string name;
        public Color color;

        public ColorData()
        {
            name = "TempName";
            color = Color.white;
        }
    }
}

/*
 * Asset holding a list of named colors, each optionally linked to a palette entry by name. Palette
 * renames and recolors are pushed into the matching holders, and lookups go by name or by index.
 * UpdateAll makes every UIColorStyle in the scene reapply itself.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "ColorStyle", menuName = "UIStyle/Color style")]
public class ColorStyle : BaseUIStyle
{
    public List<ImageStyleHolder> stylesList = new List<ImageStyleHolder>();

    /// <summary>
    /// Every holder linked to palette entry arg1 is relinked to arg2.
    /// </summary>
    public void NameChange(string arg1, string arg2)
    {
        foreach (var s in stylesList)
        {
            if (s.nameInPalette.Equals(arg1))
                s.nameInPalette = arg2;
        }
    }

    public void ColorChange(string arg1, Color arg2)
    {
        foreach (var s in stylesList)
        {
            if (s.nameInPalette.Equals(arg1))
                s.color = arg2;
        }
    }

    public void UpdateAll()
    {
        var styleSceneComponents = (IStyleHolder[])FindObjectsOfType(typeof(UIColorStyle));

        Debug.LogFormat("Find {0} color styles to update", styleSceneComponents.Length);

        foreach (var style in styleSceneComponents)
        {
            style.UpdateStyle();
        }
    }

    public string[] GetAllNames()
    {
        var result = new string[stylesList.Count];
        for (var i = 0; i < stylesList.Count; i++)
            result[i] = stylesList[i].name;
        return result;
    }

    /// <summary>
    /// An index at or past the end falls back to the first entry: with three styles, idx 5 logs a
    /// warning and returns stylesList[0].color.
    /// </summary>
    public Color GetColorByIndex(int idx)
    {
        if (idx >= stylesList.Count)
        {
            Debug.LogWarningFormat("[ColorStyle] GetColorByIndex index {0} style list count {1} ! The first style color from the list will be get!", idx, stylesList.Count);
            idx = 0;
        }
        return stylesList[idx].color;
    }

    /// <summary>
    /// Returns the first holder whose name matches, or null when none does.
    /// </summary>
    public ImageStyleHolder GetStyleHolder(string name)
    {
        return stylesList.Find(st => { return st.name == name; });
    }

    [System.Serializable]
    public class ImageStyleHolder : StyleHolderBase
    {
        public Color color;

        public ImageStyleHolder()
            : base()
        {
            color = Color.white;
        }
    }
}

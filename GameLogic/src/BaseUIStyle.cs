/*
 * Base for style assets; each nested holder starts named BaseStyle with an empty palette-name
 * link.
 */
using UnityEngine;

public abstract class BaseUIStyle : ScriptableObject
{

    [System.Serializable]
    public class StyleHolderBase
    {
        public string name;
        public string nameInPalette;

        public StyleHolderBase()
        {
            name = "BaseStyle";
            nameInPalette = string.Empty;
        }
    }
}

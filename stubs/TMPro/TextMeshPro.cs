// TextMesh Pro stand-in: a text in the scene. It is a UI graphic of the Unity stand-in, so its
// colour can be faded like any graphic's; nothing is drawn, the text and colours are kept.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public abstract class TMP_Text : MaskableGraphic
    {
        [SerializeField] protected string m_text = string.Empty;
        [SerializeField] Color32 m_outlineColor = new Color32(0, 0, 0, 255);

        public virtual string text
        {
            get { return m_text; }
            set
            {
                if (m_text == value) return;
                m_text = value;
                SetVerticesDirty();
                SetLayoutDirty();
            }
        }

        public Color32 outlineColor
        {
            get { return m_outlineColor; }
            set { m_outlineColor = value; }
        }
    }

    public class TextMeshPro : TMP_Text
    {
    }
}

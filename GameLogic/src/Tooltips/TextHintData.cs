using System;
using Selravex.UI;
using UnityEngine;

namespace Tooltips
{
    /// <summary>
    /// A hint of one text: Text as it is when set, else the localised Alias filled with
    /// Replacement.
    /// </summary>
    [Serializable]
    public class TextHintData : HintData
    {
        public string Alias;
        public string Text;
        [NonSerialized] public object[] Replacement;

        public override GameObject Show(Transform parent)
        {
            var label = Game.AssetsManager.AddObject<SelravexUIText>(PrefabNames.TextHint, parent);
            if (!string.IsNullOrEmpty(Text))
            {
                label.Type = SelravexUIText.Types.Text;
                label.text = Text;
            }
            else
            {
                label.Type = SelravexUIText.Types.Alias;
                label.Alias = Alias;
                if (Replacement != null)
                {
                    label.Format(Replacement);
                }
            }
            return label.gameObject;
        }
    }
}

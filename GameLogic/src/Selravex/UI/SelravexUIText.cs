using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace Selravex.UI
{
    /// <summary>
    /// A Text that, as Types.Alias, shows the localised text of its Alias and follows language
    /// switches. Format fills the {N} marks of the text with the arguments (the last ones are kept
    /// and applied again when the alias or the language changes); a mark {imageN:scale} shows the
    /// Sprite argument N as an inline image, scale in percent.
    /// </summary>
    public class SelravexUIText : Text
    {
        public enum Types
        {
            Alias,
            Text,
            Regular,
            Digit
        }

        /// <summary>
        /// The inline images made for one {imageN} mark.
        /// </summary>
        public class ObjectData
        {
            public int Index;
            public List<Image> Images = new List<Image>();

            /// <summary>
            /// When above 0, the image scale in percent that replaces the one in the mark.
            /// </summary>
            public int CustomScale;
        }

        private static readonly Regex ImageMark = new Regex(@"\{image(\d+)(?::(\d+))?\}");

        public Types Type = Types.Alias;

        [SerializeField] private string _alias = string.Empty;

        private string _textForFormat;

        [NonSerialized] public object[] LastReplacement;
        [NonSerialized] public List<ObjectData> LastReplacementObjects = new List<ObjectData>();

        public string Alias
        {
            get { return _alias; }
            set
            {
                _alias = value;
                _textForFormat = null;
                UpdateText();
            }
        }

        /// <summary>
        /// The text that Format fills: the one set here, else the localised alias (as Types.Alias)
        /// or the current text.
        /// </summary>
        public string TextForFormat
        {
            get
            {
                if (_textForFormat != null) return _textForFormat;
                return Type == Types.Alias ? Localization.Get(_alias).String : text;
            }
            set { _textForFormat = value; }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            Localization.LanguageSwitched += UpdateText;
            if (Type == Types.Alias && !string.IsNullOrEmpty(_alias))
            {
                UpdateText();
            }
        }

        protected override void OnDisable()
        {
            Localization.LanguageSwitched -= UpdateText;
            base.OnDisable();
        }

        public void Format(params object[] args)
        {
            LastReplacement = args;
            ApplyFormat(TextForFormat, args);
        }

        public ObjectData GetObjectDataByIndex(int index)
        {
            return LastReplacementObjects.Find(o => o.Index == index);
        }

        private void UpdateText()
        {
            if (Type != Types.Alias) return;

            if (LastReplacement != null)
            {
                ApplyFormat(TextForFormat, LastReplacement);
            }
            else
            {
                text = Localization.Get(_alias).String;
            }
        }

        private void ApplyFormat(string template, object[] args)
        {
            var shown = new HashSet<int>();
            string withoutImages = ImageMark.Replace(template, match =>
            {
                int index = int.Parse(match.Groups[1].Value);
                int scale = match.Groups[2].Success ? int.Parse(match.Groups[2].Value) : 100;
                if (index < args.Length && args[index] is Sprite)
                {
                    ShowImage(index, (Sprite)args[index], scale);
                    shown.Add(index);
                }
                return string.Empty;
            });

            foreach (ObjectData data in LastReplacementObjects)
            {
                // Images copied from a label that is gone are dropped.
                data.Images.RemoveAll(i => i == null);
                if (!shown.Contains(data.Index))
                {
                    data.Images.ForEach(i => i.gameObject.SetActive(false));
                }
            }

            text = Localization.Replace(withoutImages, args);
        }

        private void ShowImage(int index, Sprite sprite, int scale)
        {
            ObjectData data = GetObjectDataByIndex(index);
            if (data == null)
            {
                data = new ObjectData { Index = index };
                LastReplacementObjects.Add(data);
            }
            data.Images.RemoveAll(i => i == null);
            if (data.Images.Count == 0)
            {
                var image = new GameObject("image" + index).AddComponent<Image>();
                image.transform.SetParent(transform, false);
                data.Images.Add(image);
            }

            float size = fontSize * (data.CustomScale > 0 ? data.CustomScale : scale) / 100f;
            foreach (Image image in data.Images)
            {
                image.gameObject.SetActive(true);
                image.sprite = sprite;
                image.rectTransform.sizeDelta = new Vector2(size, size);
            }
        }
    }
}

// Unity stand-in: the UI canvas, a canvas group (alpha and what it lets through) and the renderer
// state of a UI graphic. Nothing is drawn; the values are kept.
namespace UnityEngine
{
    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        public Camera worldCamera { get; set; }
        public bool overrideSorting { get; set; }
        public int sortingOrder { get; set; }
    }

    public sealed class CanvasGroup : Behaviour
    {
        float _alpha = 1f;

        public float alpha
        {
            get { return _alpha; }
            set { _alpha = Mathf.Clamp01(value); }
        }

        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
    }

    public sealed class CanvasRenderer : Component
    {
        Color _color = Color.white;

        public void SetColor(Color color) { _color = color; }
        public Color GetColor() { return _color; }
        public void SetAlpha(float alpha) { _color.a = alpha; }
        public float GetAlpha() { return _color.a; }
    }
}

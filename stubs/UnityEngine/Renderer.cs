// Unity stand-in: renderers. Nothing is drawn: a renderer keeps its materials (a placeholder gets one
// blank material; a copy keeps the materials of its original), colour, sprite, lightmap place and
// blend-shape weights as they are set.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        [SerializeField] Material[] _materials;

        public bool enabled { get; set; } = true;
        public int lightmapIndex { get; set; } = -1;
        public Vector4 lightmapScaleOffset { get; set; } = new Vector4(1f, 1f, 0f, 0f);

        public Material[] materials
        {
            get
            {
                if (_materials == null || _materials.Length == 0) _materials = new[] { new Material { name = name } };
                // The stored array and its materials come back as they are, so writing into the
                // returned array changes this renderer, unlike Unity, which returns a copy holding
                // per-renderer material instances.
                return _materials;
            }
            set { _materials = value; }
        }

        public Material material
        {
            get { return materials[0]; }
            set { materials = new[] { value }; }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
        readonly Dictionary<int, float> _blendShapeWeights = new Dictionary<int, float>();

        public void SetBlendShapeWeight(int index, float value)
        {
            _blendShapeWeights[index] = value;
        }

        public float GetBlendShapeWeight(int index)
        {
            float value;
            return _blendShapeWeights.TryGetValue(index, out value) ? value : 0f;
        }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public Vector2 size { get; set; } = Vector2.one;
    }

    public sealed class LightmapData
    {
        public Texture2D lightmapColor { get; set; }
        public Texture2D lightmapDir { get; set; }
    }

    public static class LightmapSettings
    {
        public static LightmapData[] lightmaps { get; set; } = new LightmapData[0];
    }
}

// Unity stand-in: art assets. Nothing is drawn, so each is a blank placeholder that keeps what is
// set on it (a material its textures, colours and vectors; a texture its size and filter mode).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum FilterMode
    {
        Point = 0,
        Bilinear = 1,
        Trilinear = 2
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        internal Texture2D()
        {
        }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
        }

        public int depth { get; set; }

        /// <summary>
        /// Always returns true and allocates nothing. In Unity, Create makes the texture on the
        /// graphics card and can return false if that fails.
        /// </summary>
        public bool Create()
        {
            return true;
        }

        /// <summary>Nothing is held on a graphics card, so there is nothing to free.</summary>
        public void Release()
        {
        }

        /// <summary>No contents can be lost, so none is expected to be restored.</summary>
        public void MarkRestoreExpected()
        {
        }

        /// <summary>
        /// Always makes a new texture. Unity reuses a pooled temporary texture when a free one with
        /// matching settings exists.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer)
        {
            return new RenderTexture(width, height, depthBuffer);
        }

        public static void ReleaseTemporary(RenderTexture temp)
        {
            if (temp != null) temp.Release();
        }
    }

    public sealed class Sprite : Object
    {
        internal Sprite()
        {
        }
    }

    public class Shader : Object
    {
        internal Shader()
        {
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> _properties = new Dictionary<string, object>();

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            foreach (KeyValuePair<string, object> p in source._properties) _properties[p.Key] = p.Value;
        }

        internal Material()
        {
        }

        public Shader shader { get; set; }

        public void SetTexture(string name, Texture value) { _properties[name] = value; }
        public void SetColor(string name, Color value) { _properties[name] = value; }
        public void SetVector(string name, Vector4 value) { _properties[name] = value; }
        public Texture GetTexture(string name) { return Get(name, (Texture)null); }
        public Color GetColor(string name) { return Get(name, Color.white); }
        public Vector4 GetVector(string name) { return Get(name, Vector4.zero); }

        T Get<T>(string name, T fallback)
        {
            object value;
            return _properties.TryGetValue(name, out value) && value is T ? (T)value : fallback;
        }
    }

    public class Font : Object
    {
        internal Font()
        {
        }
    }
}

/*
 * Serializable data holders for quality settings, each with a readable ToString for logging.
 * Preset carries a preset name. PresetSelector pairs a core count and a memory value with a preset
 * name. Quality holds a target framerate, a texture resolution value, and anisotropic filtering
 * and anti-aliasing switches.
 */
using System;

namespace selrizo.Quality
{
    [Serializable]
    public sealed class Preset
    {
        public string PresetName;

        public override string ToString()
        {
            return string.Format ("PresetName: [{0}]", PresetName);
        }
    }

    [Serializable]
    public sealed class PresetSelector
    {
        public int Cores;
        public int Memory;
        public string PresetName;

        public override string ToString()
        {
            return string.Format ("Cores: [{0}], Memory: {1}, PresetName: [{2}]", Cores, Memory, PresetName);
        }
    }

    [Serializable]
    public sealed class Quality
    {
        public int TargetFramerate;
        public float TextureResolution;
        public bool AnisotropicFiltering;
        public bool AntiAliasing;

        public override string ToString()
        {
            return string.Format ("TargetFramerate: [{0}], TextureResolution: {1}, AnisotropicFiltering: [{2}], AntiAliasing: [{3}]", TargetFramerate, TextureResolution, AnisotropicFiltering, AntiAliasing);
        }
    }
}

// Unity stand-in: layers by name. Unity's built-in layers keep their numbers; any other name gets
// the next free user layer (from 8) the first time it is asked for, as the project's layer list
// would have given it.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct LayerMask
    {
        static readonly List<string> _names = new List<string>
        {
            "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", ""
        };

        public int value { get; set; }

        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName)) return -1;
            int index = _names.IndexOf(layerName);
            if (index >= 0) return index;
            if (_names.Count >= 32) return -1;
            _names.Add(layerName);
            return _names.Count - 1;
        }

        public static string LayerToName(int layer)
        {
            return layer >= 0 && layer < _names.Count ? _names[layer] : "";
        }

        public static implicit operator int(LayerMask mask) { return mask.value; }
        public static implicit operator LayerMask(int intVal) { return new LayerMask { value = intVal }; }
    }
}

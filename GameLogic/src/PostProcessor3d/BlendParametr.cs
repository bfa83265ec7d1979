/*
 * Describes one blend-tree axis. Setup copies the name and range from the animator parameter and
 * hashes the name, while Value stays 0 until a caller sets it.
 */
using UnityEngine;

namespace PostProcessor3d
{ 
    public class BlendParametr
    {
        public string Name;
        public int hashName;
        public float min;
        public float max;
        public float Value;

        public BlendParametr() {}

        public void Setup(AnimationsListCreator.AnimatorParametr parametr)
        {
            Name = parametr.Name;
            hashName = Animator.StringToHash(Name);
            min = parametr.min;
            max = parametr.max;
        }
    }
}

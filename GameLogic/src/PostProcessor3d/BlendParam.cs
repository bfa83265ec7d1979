/*
 * Holds a named animator blend value and caches the name's Animator hash once at construction;
 * nothing outside the class can change it.
 */
using UnityEngine;

namespace PostProcessor3d
{ 
    public class BlendParam
    {
        public BlendParam(string name, float value)
        {
            Name = name;
            Value = value;
            Hash = Animator.StringToHash(name);
        }

        public string Name { get; private set; }
        public float Value { get; private set; }
        public int Hash { get; private set; }
    }
}

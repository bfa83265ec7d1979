using UnityEngine;

public static class TransformExtensions
{
    /// <summary>
    /// The first component of type T on the direct children of the transform, without looking
    /// deeper; null when none has it.
    /// </summary>
    public static T GetComponentInChildrenOneLevel<T>(this Transform transform) where T : Component
    {
        foreach (Transform child in transform)
        {
            T component = child.GetComponent<T>();
            if (component != null)
            {
                return component;
            }
        }
        return null;
    }
}

using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Helpers on Unity's objects. The *Safe animator calls do nothing on a missing, disabled or
/// inactive animator (GetBoolSafe then reads false).
/// </summary>
public static class UnityExtensions
{
    private static bool IsUsable(Animator animator)
    {
        return animator != null && animator.isActiveAndEnabled;
    }

    public static void SetBoolSafe(this Animator animator, string name, bool value)
    {
        if (IsUsable(animator)) animator.SetBool(name, value);
    }

    public static bool GetBoolSafe(this Animator animator, string name)
    {
        return IsUsable(animator) && animator.GetBool(name);
    }

    public static void SetTriggerSafe(this Animator animator, string name)
    {
        if (IsUsable(animator)) animator.SetTrigger(name);
    }

    public static void ResetTriggerSafe(this Animator animator, string name)
    {
        if (IsUsable(animator)) animator.ResetTrigger(name);
    }

    public static void PlaySafe(this Animator animator, string stateName, int layer, float normalizedTime)
    {
        if (IsUsable(animator)) animator.Play(stateName, layer, normalizedTime);
    }

    /// <summary>
    /// Puts the object, and with recursive all below it, on the layer.
    /// </summary>
    public static void SetLayer(this GameObject gameObject, int layer, bool recursive = true)
    {
        gameObject.layer = layer;
        if (!recursive) return;

        foreach (Transform child in gameObject.transform)
        {
            child.gameObject.SetLayer(layer, true);
        }
    }

    /// <summary>
    /// Changes the active state only when it differs, so an object that stays shown does not
    /// restart the animations it plays on enable.
    /// </summary>
    public static void SetActiveForAnimation(this GameObject gameObject, bool value)
    {
        if (gameObject.activeSelf != value)
        {
            gameObject.SetActive(value);
        }
    }

    public static bool ContainsLayer(this LayerMask mask, int layer)
    {
        return (mask.value & (1 << layer)) != 0;
    }

    public static RectTransform rectTransform(this Transform transform)
    {
        return (RectTransform)transform;
    }

    /// <summary>
    /// The pointer's place in the world, on the plane of the dragged (or else pressed) object.
    /// </summary>
    public static Vector3 GetWorldSpacePosition(this PointerEventData eventData)
    {
        GameObject target = eventData.pointerDrag != null ? eventData.pointerDrag : eventData.pointerPress;
        Vector3 position;
        if (target != null && RectTransformUtility.ScreenPointToWorldPointInRectangle(
                (RectTransform)target.transform, eventData.position, eventData.pressEventCamera, out position))
        {
            return position;
        }
        return eventData.position;
    }
}

/*
 * Base class for items whose behaviour hangs off a required SelravexUIToggle. The toggle is
 * fetched and OnToggleChange is hooked up once, either in Awake or on the first Toggle access,
 * whichever comes first, and subclasses override OnToggleChange.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

[RequireComponent(typeof(SelravexUIToggle))]
public class ToggleGroupItem : MonoBehaviour
{
    protected SelravexUIToggle _toggle;

    protected virtual void Awake()
    {
        SetupToggle();
    }

    protected void SetupToggle()
    {
        if (_toggle == null)
        {
            _toggle = GetComponent<SelravexUIToggle>();
            _toggle.onValueChanged.AddListener(OnToggleChange);
        }
    }

    public SelravexUIToggle Toggle
    {
        get
        {
            SetupToggle();
            return _toggle;
        }
    }

    public virtual void OnToggleChange(bool selected) { }
}

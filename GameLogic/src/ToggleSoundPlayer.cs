/*
 * Plays the sound on click only while the required toggle component is enabled and its isOn is
 * false when this handler runs.
 */
using UnityEngine;
using UnityEngine.EventSystems;

[RequireComponent(typeof(SelravexUIToggle))]
public class ToggleSoundPlayer : SoundPlayer, IPointerClickHandler
{
	private SelravexUIToggle _toggle;
	
	private void Awake()
	{
		_toggle = GetComponent<SelravexUIToggle>();
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		if (_toggle.enabled && !_toggle.isOn)
			PlaySound();
	}
}

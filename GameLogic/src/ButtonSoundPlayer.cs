/*
 * On each pointer click, calls the parameterless PlaySound when the required button reports
 * enabled, and otherwise plays the configurable disabled sound.
 */
using UnityEngine;
using UnityEngine.EventSystems;

[RequireComponent(typeof(SelravexUIButton))]
public class ButtonSoundPlayer : SoundPlayer, IPointerClickHandler
{
	SelravexUIButton _button;
	
	[SerializeField]
	ResourceNames _disabledSound = ResourceNames.NoSound;


	void Awake()
	{
		_button = GetComponent<SelravexUIButton>();
	}


	public void SetDisabledSound(ResourceNames sound)
	{
		_disabledSound = sound;
	}


	public void OnPointerClick(PointerEventData eventData)
	{
		// Read at click time, so enabling or disabling the button affects the very next click.
		if (_button.ButtonEnabled)
			PlaySound();
		else
			PlaySound(_disabledSound);
	}
}

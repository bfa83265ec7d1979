/*
 * Plays the sound on pointer clicks that are not drags; PointerClick plays it unconditionally.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ClickSoundPlayer : SoundPlayer, IPointerClickHandler
{
	public void OnPointerClick(PointerEventData eventData)
	{
		Debug.Log("ClickSoundPlayer OnPointerClick");
		if (!eventData.dragging)
			PlaySound();
	}
	
	public void PointerClick()
	{
		PlaySound();
	}

	
}

/*
 * Base for sound components: PlaySound asks the sound manager to play the serialized sound,
 * NoSound by default, passing this GameObject.
 */
using UnityEngine;

public class SoundPlayer : MonoBehaviour
{
	[SerializeField] private ResourceNames _soundName = ResourceNames.NoSound;
	
	public ResourceNames Sound => _soundName;

	public void PlaySound()
	{
		Game.SoundManager.PlaySound(_soundName, gameObject);
	}
	
	protected void PlaySound(ResourceNames soundName)
	{
		Game.SoundManager.PlaySound(soundName, gameObject);
	}
	
	public void SetSound(ResourceNames soundName)
	{
		_soundName = soundName;
	}
}

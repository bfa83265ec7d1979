/*
 * Plays a one-shot sound for each PLAY_SOUND viewer event, loading the clip named after its sound
 * type plus ".wav" at the event's volume.
 */
using Library11x11;
using UnityEngine;
using Viewer;
using Viewer.GameEvents;

public class ViewerSoundManager : MonoBehaviour 
{
	public void Start()
	{
		ViewerController.AddListener(GameEventType.PLAY_SOUND, Play);
	}

	private void Play(AbstractGameEvent ev)
	{
		// The hard cast assumes every PLAY_SOUND event is a PlaySound.
		var playSound = (PlaySound)ev;
		var sound = Game.AssetsManager.GetResource<AudioClip>(ResourceNames.ViewerSounds, playSound.SoundType + ".wav");
		Game.SoundManager.PlayOneShot(sound, playSound.Volume);
	}

	private void OnDestroy()
	{
		ViewerController.RemoveListener(GameEventType.PLAY_SOUND, Play);
	}
}

/*
 * Plays one-shot effects, looping music and looping ambience through the AudioSource components on
 * its object, and registers itself as Game.SoundManager in Awake. The on/off flags are read from
 * Game.Settings in Awake and written back by the MusicOn and SoundOn setters, which also update
 * the mute states at once. Ambience is muted whenever sound is off, and also in the main scene
 * while music is on, so there music takes its place. PlayBgSound records which scene is active,
 * and the mute rules in PlayMusic, ApplySoundSettings and both setters depend on that flag.
 */
using UnityEngine;

/// <summary>
/// Expects one AudioSource (sounds disabled) or three: effects, music, then ambience, in component
/// order.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class SoundManager : MonoBehaviour
{
	[SerializeField] private ResourceNames _music;
	[SerializeField] private ResourceNames _mainBgSound;
	[SerializeField] private ResourceNames _matchBgSound;

	[SerializeField] [Range(0, 1)] private float _soundVolume = 1;
	[SerializeField] [Range(0, 1)] private float _musicVolume = 1;
	[SerializeField] private bool _enableDebug = false;
	
	[HideInInspector] public bool BlockSound;

	private AudioSource _audioSource;
	private AudioSource _musicAudioSource;
	private AudioSource _backgroundAudioSource;

	private bool _musicOn;
	private bool _soundOn;

	/// <summary>
	/// Starts true, so until PlayBgSound is first called the mute rules treat the game as being in
	/// the main scene.
	/// </summary>
	private bool _isMainScene = true;

	public bool MusicOn
	{
		get { return _musicOn; }
		set
		{
			_musicOn = value;
			Game.Settings.MusicOn = value;
			if (_musicAudioSource != null)
				_musicAudioSource.mute = !value;
			if (_backgroundAudioSource != null)
				_backgroundAudioSource.mute = (_isMainScene && value) || !_soundOn;
		}
	}

	public bool SoundOn
	{
		get { return _soundOn; }
		set
		{
			_soundOn = value;
			Game.Settings.SoundOn = value;
			if (_backgroundAudioSource != null)
				_backgroundAudioSource.mute = !value || (_isMainScene && _musicOn);
		}
	}

	private void Awake()
	{
		Game.SoundManager = this;
		var sources = GetComponents<AudioSource>();
		_audioSource = sources[0];
		// With a single source, sound and music stay off and the music and ambience sources are
		// never assigned.
		if (sources.Length == 1)
		{
			_soundOn = false;
			_musicOn = false;
			return;
		}
		_musicAudioSource = sources[1];
		_backgroundAudioSource = sources[2];
		_musicAudioSource.loop = true;
		if (_backgroundAudioSource != null)
			_backgroundAudioSource.loop = true;

		_soundOn = Game.Settings.SoundOn;
		_musicOn = Game.Settings.MusicOn;
	}

	public void PlayMusic()
	{
		if (_musicAudioSource == null) return;
		// The clip is set and played on every call, so calling again restarts the track from the
		// beginning.
		_musicAudioSource.clip = Game.AssetsManager.GetResource<AudioClip>(_music);
		
		_musicAudioSource.Play();
		// Music is heard only in the main scene.
		_musicAudioSource.mute = !_musicOn || !_isMainScene;
	}

	public void PlayBgSound(bool isMain)
	{
		if (_backgroundAudioSource == null) return;
		_backgroundAudioSource.clip = Game.AssetsManager.GetResource<AudioClip>(isMain ? _mainBgSound : _matchBgSound);

		_backgroundAudioSource.Play();
		// Set before StopMusic and the mute line below, so both use the scene just requested.
		_isMainScene = isMain;

		// Match scenes have ambience only, never music.
		if (!isMain) StopMusic();
		_backgroundAudioSource.mute = !_soundOn || (_musicOn && _isMainScene);
	}

	public void StopMusic()
	{
		if (_musicAudioSource == null) return;
		_musicAudioSource.Stop();
	}

	public void StopBgSound()
	{
		if (_backgroundAudioSource == null) return;
		_backgroundAudioSource.Stop();
	}
	
	public void StopMatchBgSound()
	{
		// Acts only when the last PlayBgSound call was for a match, leaving main scene ambience
		// playing.
		if (!_isMainScene) StopBgSound();
	}

	public void SetAmbientVolume(float volume)
	{
		if (_backgroundAudioSource == null) return;
		_backgroundAudioSource.volume = volume;
	}

	public void PlaySound(ResourceNames soundName, GameObject caller = null)
	{
		if (soundName != ResourceNames.NoSound)
		{
			if (_enableDebug) Debug.LogErrorFormat("Playing sound {0} for object {1}", soundName, caller != null ? caller.name : null);
			// Every effect played through here uses the inspector sound volume; PlayOneShot
			// callers can pass their own.
			PlayOneShot(Game.AssetsManager.GetResource<AudioClip>(soundName), _soundVolume);
		}
	}

	public void PlayOneShot(AudioClip clip, float volume)
	{
		// BlockSound mutes effects without changing the saved setting.
		if (_soundOn && !BlockSound)
		{
			_audioSource.PlayOneShot(clip, volume);
		}
	}

	public void ApplySoundSettings()
	{
		if (_musicAudioSource != null)
		{
			_musicAudioSource.volume = _musicVolume;
			_musicAudioSource.mute = !_musicOn || !_isMainScene;
		}
		
		// The effects source is muted by SoundOn here, on top of the check PlayOneShot already
		// makes.
		_audioSource.volume = _soundVolume;
		_audioSource.mute = !_soundOn;
		
		if (_backgroundAudioSource == null) return;
		// Ambience shares the effects volume, not the music volume.
		_backgroundAudioSource.volume = _soundVolume;
		_backgroundAudioSource.mute = !_soundOn || (_musicOn && _isMainScene);
	}
}

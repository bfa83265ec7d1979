// Unity stand-in: sound. Nothing is heard: a source keeps its clip, volume, mute and loop settings
// and whether it was told to play; a one-shot plays and ends at once.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        internal AudioClip()
        {
        }

        public float length { get { return 0f; } }
    }

    public sealed class AudioSource : Behaviour
    {
        float _volume = 1f;

        public AudioClip clip { get; set; }
        public bool mute { get; set; }
        public bool loop { get; set; }
        public bool isPlaying { get; private set; }

        public float volume
        {
            get { return _volume; }
            set { _volume = Mathf.Clamp01(value); }
        }

        /// <summary>Plays the clip; a clip of no length ends at once unless it loops.</summary>
        public void Play()
        {
            isPlaying = clip != null && loop;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        /// <summary>A clip of no length: the shot is over as soon as it starts.</summary>
        public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
        {
        }
    }
}

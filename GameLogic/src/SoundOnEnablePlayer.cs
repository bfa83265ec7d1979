/*
 * Plays the configured sound one frame after the component is enabled, through a coroutine.
 */
using System.Collections;

public class SoundOnEnablePlayer : SoundPlayer
{
    private void OnEnable()
    {
        StartCoroutine(PlaySoundCoroutine());
    }
    
    private IEnumerator PlaySoundCoroutine()
    {
        yield return null;
        PlaySound();
    }
}

using System.Collections;
using UnityEngine;

/// <summary>
/// The point the city camera looks at. On the application's first run it plays the fly-over
/// animation; while that plays, AnimationProcess is set and the city takes no clicks, and a tap
/// speeds it up.
/// </summary>
public class PointCamera : MonoBehaviour
{
    private const string FIRST_RUN_KEY = "PointCameraAnimationPlayed";
    private const string PLAY_TRIGGER = "Play";
    private const float FAST_SPEED = 3f;

    [SerializeField] private Animator _animator;
    [SerializeField] private float _animationDuration = 5f;

    public static bool AnimationProcess { get; private set; }

    /// <summary>
    /// True until the fly-over has been played to its end once.
    /// </summary>
    public static bool ApplicationFirstRun
    {
        get { return PlayerPrefs.GetInt(FIRST_RUN_KEY, 0) == 0; }
    }

    public void PlayAnimation()
    {
        if (AnimationProcess)
        {
            return;
        }

        AnimationProcess = true;
        _animator.speed = 1f;
        _animator.SetTriggerSafe(PLAY_TRIGGER);
        StartCoroutine(WaitAnimationEnd());
    }

    public void ChangeAnimationSpeed()
    {
        if (AnimationProcess)
        {
            _animator.speed = FAST_SPEED;
        }
    }

    private IEnumerator WaitAnimationEnd()
    {
        float time = 0f;
        while (time < _animationDuration)
        {
            time += Time.deltaTime * _animator.speed;
            yield return null;
        }

        AnimationProcess = false;
        _animator.speed = 1f;
        PlayerPrefs.SetInt(FIRST_RUN_KEY, 1);
        PlayerPrefs.Save();
    }

    private void OnDestroy()
    {
        AnimationProcess = false;
    }
}

using System;
using UnityEngine;

/// <summary>
/// Starts the game over from login: on demand (a connection error popup's button) and when the
/// game comes back after more than GetTimeToReinit seconds in the background, unless a purchase
/// in flight holds it off (FrocedCancelReinit).
/// </summary>
public class ReinitHandler : MonoBehaviour
{
    private const string LOGIN_SCENE = "Login";

    [SerializeField] private float _timeToReinit = 300f;

    [NonSerialized] public bool FrocedCancelReinit;

    private DateTime _pauseTime;
    private bool _paused;

    public float GetTimeToReinit
    {
        get { return _timeToReinit; }
    }

    private void Awake()
    {
        Game.Reinit = this;
    }

    public void StartReinit()
    {
        Debug.Log("ReinitHandler.StartReinit");
        if (Game.SFS11X11Connection != null)
        {
            Game.SFS11X11Connection.Disconnect();
        }
        Game.SceneLoader.LoadScene(LOGIN_SCENE);
        Game.OnReinit();
    }

    private void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            _paused = true;
            _pauseTime = DateTime.Now;
            return;
        }

        if (!_paused) return;
        _paused = false;
        if (!FrocedCancelReinit && DateTime.Now.Subtract(_pauseTime).TotalSeconds > _timeToReinit)
        {
            StartReinit();
        }
    }
}

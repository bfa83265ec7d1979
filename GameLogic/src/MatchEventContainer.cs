/*
 * Shows one team's match events as plates that appear on one side of the screen, one show at a
 * time. Viewer events are filtered by initiator team and queued. A coroutine waits one frame and
 * then starts the next event only if no show is running. Each event spawns a plate prefab as a
 * child and sizes the grid cell to it. Substitutions then tween the container out and back. Other
 * events jump it there and back. A shadow fades in and out alongside. When a show ends, every
 * child plate is destroyed and the queue is checked again.
 */
using System.Collections;
using System.Collections.Generic;
using Library11x11;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;
using Viewer;

[RequireComponent( typeof( SelravexUITween ) )]
public class MatchEventContainer : MonoBehaviour
{
    /// <summary>
    /// Left or Right picks the plate prefabs, which team's events are shown and the direction of
    /// movement.
    /// </summary>
    [SerializeField] private EventContainerType _containerType;
    [SerializeField] private SelravexUIImage _shadow;
    [SerializeField] private float _shadowFadeTime;

    private const int SUBSTITUTION_BOTTOM_PADDING = 107;
    private const float PLAYER_EVENT_SHOW_TIME = 5f;
    private const float SUBSTITUTION_EVENT_SHOW_TIME = 4f;
    private const float TWEEN_PRECISION = 5f;

    private SelravexUITween _tween;
    private PrefabNames _playerEventPlateName;
    private PrefabNames _subscriptionEventPlateName;
    private GridLayoutGroup _gridLayoutGroup;
    /// <summary>
    /// Non-null while a plate is on screen; CheckNextEvent starts nothing until
    /// OnEventPlateTweenEnd clears it.
    /// </summary>
    private Coroutine _showDelay;
    /// <summary>
    /// Non-null while a deferred check is pending, so several events in one frame start only one
    /// coroutine.
    /// </summary>
    private Coroutine _checkNextEvent;
    /// <summary>
    /// Signed horizontal offset, the plate width times _moveMultiplier: a 300-wide plate gives +300
    /// on Left and -300 on Right.
    /// </summary>
    private float _tweenDistance;
    private sbyte _moveMultiplier = 1;
    private TeamType _teamType;
    private Queue<GameEvent> _eventsQueue;

    public enum EventContainerType
    {
        Left,
        Right
    }

    private void Awake()
    {
        // The shadow starts invisible; each show fades it to 1 and back to 0.
        _shadow.canvasRenderer.SetAlpha( 0f );
        _eventsQueue = new Queue<GameEvent>();
        _tween = GetComponent<SelravexUITween>();
        _gridLayoutGroup = GetComponent<GridLayoutGroup>();

        switch( _containerType )
        {
            case EventContainerType.Left:
                _playerEventPlateName = PrefabNames.EventPlayerPlateLeft;
                _subscriptionEventPlateName = PrefabNames.EventSubstitutionPlateLeft;
                // Left shows the side the opponent is not on (HOME when the opponent is guest),
                // and Right shows the opponent's side.
                _teamType = Game.State.Match.OpponentTeam.IsGuest ? TeamType.HOME : TeamType.GUEST;
                _moveMultiplier = 1;
                break;
            case EventContainerType.Right:
                _playerEventPlateName = PrefabNames.EventPlayerPlateRight;
                _subscriptionEventPlateName = PrefabNames.EventSubstitutionPlateRight;
                _teamType = Game.State.Match.OpponentTeam.IsGuest ? TeamType.GUEST : TeamType.HOME;
                _moveMultiplier = -1;
                break;
        }
    }

    private void Start()
    {
        ViewerController.AddListener( GameEventType.GOAL, OnGameEvent );
        ViewerController.AddListener( GameEventType.AUTOGOAL, OnGameEvent );
        ViewerController.AddListener( GameEventType.MINOR_INJURY, OnGameEvent );
        ViewerController.AddListener( GameEventType.RED_CARD, OnGameEvent );
        ViewerController.AddListener( GameEventType.YELLOW_CARD, OnGameEvent );
        ViewerController.AddListener( GameEventType.SUBSTITUTION, OnGameEvent );
    }

    public void OnGameEvent( AbstractGameEvent _event )
    {
        var ev = _event as GameEvent;
        // Events whose parameters are not TeamEventParams are ignored, as are events from the
        // other team.
        var eventsParams = ev.GameEventParams as TeamEventParams;

        if( eventsParams != null && eventsParams.InitiatorTeam == _teamType )
        {
            _eventsQueue.Enqueue( ev );

            if( _checkNextEvent == null )
            {
                _checkNextEvent = StartCoroutine( CheckNextEventCoroutine() );
            }
        }
    }

    private IEnumerator CheckNextEventCoroutine()
    {
        // Waiting one frame lets all events raised in the same frame be queued first, so
        // back-to-back substitutions can be grouped below.
        yield return null;

        CheckNextEvent();

        _checkNextEvent = null;
    }

    public void CheckNextEvent()
    {
        if( _eventsQueue.Count > 0 && _showDelay == null )
               ProcessNextEvent();
    }

    private void ProcessNextEvent()
    {
        // Callers check that the queue is not empty before this dequeue.
        GameEvent ev = _eventsQueue.Dequeue();
        PrefabNames prefabName;
        var showTime = 0f;

        switch( ev.EventType )
        {
            case GameEventType.GOAL:
            case GameEventType.YELLOW_CARD:
            case GameEventType.RED_CARD:
            case GameEventType.MINOR_INJURY:
            case GameEventType.AUTOGOAL:
            case GameEventType.PENALTY_FAIL:
                prefabName = _playerEventPlateName;
                // Padding, show time and cell size are set per event; with grouped substitutions
                // the last plate's values win.
                _gridLayoutGroup.padding.bottom = 0;
                showTime = PLAYER_EVENT_SHOW_TIME;
                break;
            case GameEventType.SUBSTITUTION:
                prefabName = _subscriptionEventPlateName;
                _gridLayoutGroup.padding.bottom = SUBSTITUTION_BOTTOM_PADDING;
                showTime = SUBSTITUTION_EVENT_SHOW_TIME;
                break;
            default:
                Debug.LogErrorFormat( "MatchEventContainer ProcessNextEvent ERROR - unsupported GameEvent for visualization - {0}", ev.EventType );
                return;
        }

        MatchEventPlate eventPlate = Game.AssetsManager.AddObject<MatchEventPlate>( prefabName, transform );

        // Any exception from Init is swallowed, so the plate is still sized and shown.
        try
        {
            eventPlate.Init( ev );
        }
        catch
        {
        }

        Vector2 size = eventPlate.GetComponent<RectTransform>().sizeDelta;
        _gridLayoutGroup.cellSize = new Vector2( size.x, size.y );
        _tweenDistance = _moveMultiplier * eventPlate.GetComponent<RectTransform>().sizeDelta.x;

        // Consecutive substitutions recurse, adding one plate per substitution before a single
        // tween: a queue of [SUBSTITUTION, SUBSTITUTION, GOAL] shows two plates together, and the
        // GOAL waits for the next check.
        if( ev.EventType == GameEventType.SUBSTITUTION && _eventsQueue.Count > 0 && _eventsQueue.Peek().EventType == GameEventType.SUBSTITUTION )
        {
            ProcessNextEvent();
        }
        else if( ev.EventType == GameEventType.SUBSTITUTION )
        {
            StartTween( showTime );
        }
        else
        {
            StartAnimation( showTime );
        }
    }

    public void StartTween( float showTime, System.Action callback = null )
    {
        _shadow.CrossFadeAlpha( 1f, _shadowFadeTime, false );
        // Storing the coroutine in _showDelay blocks further events until the show ends.
        _showDelay = StartCoroutine( TweenAnimation( showTime ) );
    }

    public void StartAnimation( float showTime, System.Action callback = null )
    {
        _shadow.CrossFadeAlpha( 1f, _shadowFadeTime, false );
        _showDelay = StartCoroutine( PlateAnimation( showTime ) );
    }

    private IEnumerator TweenAnimation( float showTime )
    {
        // Moves the container out by _tweenDistance and waits for the tween. It then holds for
        // showTime, fades the shadow and tweens back by the same distance.
        _tween.TweenToTarget( transform.localPosition + new Vector3( _tweenDistance, 0, 0 ), TWEEN_PRECISION );

        yield return new WaitWhile( () => _tween.IsTweening );

        yield return new WaitForSeconds( showTime );

        _shadow.CrossFadeAlpha( 0f, _shadowFadeTime, false );

        _tween.TweenToTarget( transform.localPosition - new Vector3( _tweenDistance, 0, 0 ), TWEEN_PRECISION );

        yield return new WaitWhile( () => _tween.IsTweening );

        OnEventPlateTweenEnd();
    }

    private IEnumerator PlateAnimation( float showTime )
    {
        // The container jumps out at once. It waits the shadow fade time plus showTime (for
        // example 0.3 + 5 seconds), fades the shadow out over the same fade time and then jumps
        // back.
        transform.localPosition = transform.localPosition + new Vector3( _tweenDistance, 0, 0 );

        yield return new WaitForSeconds( _shadowFadeTime );

        yield return new WaitForSeconds( showTime );

        _shadow.CrossFadeAlpha( 0f, _shadowFadeTime, false );

        yield return new WaitForSeconds( _shadowFadeTime );

        transform.localPosition = transform.localPosition - new Vector3( _tweenDistance, 0, 0 );

        OnEventPlateTweenEnd();
    }

    private void OnEventPlateTweenEnd()
    {
        // _showDelay must be cleared before CheckNextEvent, or the next queued event would never
        // start.
        _showDelay = null;

        foreach( Transform child in transform )
        {
            Destroy( child.gameObject );
        }

        CheckNextEvent();
    }

    private void OnDestroy()
    {
        ViewerController.RemoveListener( GameEventType.GOAL, OnGameEvent );
        ViewerController.RemoveListener( GameEventType.AUTOGOAL, OnGameEvent );
        ViewerController.RemoveListener( GameEventType.MINOR_INJURY, OnGameEvent );
        ViewerController.RemoveListener( GameEventType.RED_CARD, OnGameEvent );
        ViewerController.RemoveListener( GameEventType.YELLOW_CARD, OnGameEvent );
        ViewerController.RemoveListener( GameEventType.SUBSTITUTION, OnGameEvent );
    }
}

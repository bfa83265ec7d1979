/*
 * Runs a slide-out panel of quick chat messages behind a toggle. Turning the toggle on shows the
 * panel and starts a timer that sets the toggle off after _closeTimeout seconds. Sending a
 * message, clicking blank space, opening settings or the viewer's END_TIME event also set the
 * toggle off. A sent message goes to the server addressed to the opponent's profile and is shown
 * on the player's messages controller. Opponent messages arrive as server events and are shown on
 * the opponent's controller. Subscriptions made in Start are removed in OnDestroy.
 */
using System.Collections;
using UnityEngine;
using Google.Protobuf.WellKnownTypes;
using Viewer;
using Library11x11;


public class LoudspeakerController : MonoBehaviour
{
    [SerializeField] private float _closeTimeout = 7f;
    [SerializeField] private Animator _panelAnimator;
    [SerializeField] private SelravexUIToggle _toggle;
    [SerializeField] private MatchMessagesController _playerMessagesController;
    [SerializeField] private MatchMessagesController _opponentMessagesController;

    private Coroutine _closeByTimeoutCoroutine;

    private const string PANEL_ANIMATION_TRIGGER_NAME = "On";

    private void Start()
    {
        Game.ServerEventSystem.Add( ServerEvent.PvpMessageEvent, OnPvpMessageEventReceived, ServerConnection.ServerEventPriority.Default );

        // ViewerController.AddListener does nothing while no ViewerController has run Awake, so
        // this subscription relies on the viewer waking first.
        ViewerController.AddListener( GameEventType.END_TIME, OnTimeEnd );

        if( Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android )
        {
            _toggle.OnEnterReaction = false;
        }
    }

    public void MovePanel( bool isOn )
    {
        _panelAnimator.SetBool( PANEL_ANIMATION_TRIGGER_NAME, isOn );
    }

    public void OnLoudspeakerClick( bool isOn )
    {
        MovePanel( isOn );

        if( isOn )
        {
            // The coroutine is kept so that turning the toggle off can stop the pending timeout.
            _closeByTimeoutCoroutine = StartCoroutine( CloseByTimeoutCoroutine() );
        }
        else
        {
            StopCoroutine( _closeByTimeoutCoroutine );
        }
    }

    private IEnumerator CloseByTimeoutCoroutine()
    {
        yield return new WaitForSeconds( _closeTimeout );

        // With the default 7 seconds, an untouched open panel has its toggle set off 7 seconds
        // after opening.
        _toggle.isOn = false;
    }

    public void OnMessageClick( int messageId )
    {
        Game.ServerEventSystem.Request( ServerEvent.PvpMessage, Game.ServerEventSystem.Protocol.GetPvPMessage( messageId, Game.State.Match.OpponentTeam.ProfileID ) );

        _toggle.isOn = false;

        _playerMessagesController.ShowMessage( messageId );
    }

    public void OnBlankSpaceClick()
    {
        _toggle.isOn = false;
    }

    public void OnSettingsClick( bool openSettings )
    {
        if( openSettings )
        {
            _toggle.isOn = false;
        }
    }

    private void OnPvpMessageEventReceived( object message )
    {
        // The server payload is a protobuf Int32Value whose Value is the message id to display.
        _opponentMessagesController.ShowMessage( ( (Int32Value)message ).Value );
    }

    private void OnTimeEnd( AbstractGameEvent ev )
    {
        _toggle.isOn = false;
    }

    private void OnDestroy()
    {
        Game.ServerEventSystem.Remove( ServerEvent.PvpMessageEvent, OnPvpMessageEventReceived );

        ViewerController.RemoveListener( GameEventType.END_TIME, OnTimeEnd );
    }
}

/*
 * Drives the match HUD: the score board, penalty board, clock, red cards, team flags, names,
 * shirts, and the goal and time-info animations. In Awake it subscribes to a server event chosen
 * by match type. It may also open the pre-time info panel and hide the HUD until the panel's
 * OnHide calls ShowMatchUI. UpdateUI takes two frames and a bias between them. Event animations
 * are refreshed on every call, but board values only while the HUD is shown or when forced. All
 * home and guest values are mapped to player and opponent by whether the opponent is the guest
 * team.
 */
using System.Collections.Generic;
using GameLogic;
using Library11x11;
using MatchType = GameLogic.MatchType;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;
using Viewer3d;

public class MatchUiController : MonoBehaviour
{
    [SerializeField] private Text _scoresLabel;
    [SerializeField] private Text _penaltyScoresLabel;
    [SerializeField] private Text _timerLabel;
	[SerializeField] private GameObject _penaltyBoard;
    [SerializeField] private GameObject _scoreBoard;
    [SerializeField] private GameObject _loudspeaker;
    [SerializeField] private GameObject _settings;

    [SerializeField] private SelravexUIToggle _statisticToggle;
    

    [SerializeField] private GameObject _goalEventObj;
    [SerializeField] private Animator _goalAnimator;
    [SerializeField] private GameObject _opponentGoalEventObj;
    [SerializeField] private Animator _opponentGoalAnimator;
    [SerializeField] private GameObject _timeInfoEventObj;
    [SerializeField] private Animator _timeInfoAnimator;
    [SerializeField] private SelravexUIText _timeInfoEventText;

    [SerializeField] private GameObject[] _playerRedCards;
    [SerializeField] private GameObject[] _opponentRedCards;
    
    [SerializeField] private UIColorStyle[] _playerAttempts;
    [SerializeField] private UIColorStyle[] _opponentAttempts;

    [SerializeField] private PictogramShirtItem _playerShirt;
    [SerializeField] private PictogramShirtItem  _opponentShirt;
	[SerializeField] private FlagItem _playerFlag;
    [SerializeField] private Text _playerName;
	[SerializeField] private FlagItem _opponentFlag;
    [SerializeField] private Text _opponentName;

    [SerializeField] private PreTimeInfo _preTimeInfo;
    
    [SerializeField] 
    private GameObject _skipButton;

    public ViewerPlayerController ViewerPlayer;

    private bool _isPenalty;
    private bool _showLoudspeaker;
    private bool _opponentIsGuest;

    private bool _isShowed = true;

    [System.NonSerialized]
    public bool NeedToShowPreTimeInfo = true;

    public event System.Action OnShowMatchUI;

    private void Awake()
    {
        // Tournament matches listen for PvpStartViewEvent and other matches for
        // PvpLeagueReadyEvent. OnDestroy removes both, whichever was added.
        if (Game.State.Match.Type == MatchType.PvPTournament)
        {
            Game.ServerEventSystem.Add(ServerEvent.PvpStartViewEvent, PvPOpponentReady);
        }
        else
        {
            Game.ServerEventSystem.Add(ServerEvent.PvpLeagueReadyEvent, PvPOpponentReady);
        }
        // The loudspeaker appears only in tournament matches, and the skip button only in other
        // matches.
        _showLoudspeaker = Game.State.Match.Type == MatchType.PvPTournament;
        _loudspeaker.SetActive(_showLoudspeaker);
        _skipButton.SetActive(!_showLoudspeaker);
        _preTimeInfo.Init();

        // This flag is read only here, so setting it after Awake has no effect.
        if (NeedToShowPreTimeInfo)
        {
            if (Game.State.Match.Type == MatchType.PvPTournament)
            {
                // In tournaments the panel opens with its close timer disabled and plays its open
                // animation. PvPOpponentReady starts the close timer later.
                ShowPreTimeInfo(true, true);
            }
            else
            {
                ShowPreTimeInfo();
            }
        }
        else
        {
            _preTimeInfo.AlreadyShow = true;
            _preTimeInfo.gameObject.SetActive(false);
        }
    }

    public void ShowPreTimeInfo(bool disableCloseTimer = false, bool playOpenAnimation = false)
    {
        // ShowMatchUI removes this handler again, so each call to this method adds one
        // subscription that is used once.
        _preTimeInfo.OnHide += ShowMatchUI;
        _preTimeInfo.Show(disableCloseTimer, playOpenAnimation);
        HideMatchUI();
    }

    private void PvPOpponentReady(object obj)
    {
        // A ready event that arrives after the panel has closed is ignored.
        if (_preTimeInfo.gameObject.activeSelf)
        {
            _preTimeInfo.StartCloseTimer();
        }
    }

	void Start() {
		OpponentTeam team = Game.State.Match.OpponentTeam;
		PlayerTeam playerTeam = Game.State.Match.PlayerTeam;

		_playerFlag.FlagID = playerTeam.CountryID;
		_playerName.text = playerTeam.Name;
		_opponentFlag.FlagID = team.CountryID;
		_opponentName.text = team.Name;

		_playerShirt.UpdateShirt(playerTeam.GetTshirt());
		_opponentShirt.UpdateShirt( team.GetTshirt());
        ViewerPlayer.SetupShirt(playerTeam.GetTshirt(), team.GetTshirt());

        // UpdateUI depends on this flag; before Start runs it is false, so home and guest would be
        // mapped the other way round.
        _opponentIsGuest = Game.State.Match.OpponentTeam.IsGuest;
    }

    public void UpdateUI(Frame2d from, Frame2d to, float bias, bool force = false)
    {
        UpdateEvents(from, to, bias);
        
        // Events are updated before this check, so goal and time animations keep playing while the
        // HUD is hidden.
        if (!_isShowed && !force)
        {
            return;
        }

        int Score1;
        int Score2;

        // When the opponent is the guest, the player is home. Score1 is always the player and
        // Score2 the opponent.
        if (_opponentIsGuest)
        {
            Score1 = from.FrameSource.scores.Home;
            Score2 = from.FrameSource.scores.Guest;
        }
        else
        {
            Score1 = from.FrameSource.scores.Guest;
            Score2 = from.FrameSource.scores.Home;
        }

        int playerPenaltyScore = 0;
        int opponentPenaltyScore = 0;

        PenaltyShootoutFrame penaltyShootoutFrame = from.FrameSource as PenaltyShootoutFrame;
        _isPenalty = penaltyShootoutFrame != null;
        if (_isPenalty)
        {
			_penaltyBoard.SetActive(true);
			
			List<bool> playerAttempts;
			List<bool> opponentAttempts;
			if (_opponentIsGuest)
			{
			    playerAttempts = penaltyShootoutFrame.homeTeamAttempts;
				opponentAttempts = penaltyShootoutFrame.guestTeamAttempts;

			    playerPenaltyScore = penaltyShootoutFrame.penaltyScores.Home;
			    opponentPenaltyScore = penaltyShootoutFrame.penaltyScores.Guest;
			}
			else
			{
				opponentAttempts = penaltyShootoutFrame.homeTeamAttempts;
				playerAttempts = penaltyShootoutFrame.guestTeamAttempts;

				playerPenaltyScore = penaltyShootoutFrame.penaltyScores.Guest;
				opponentPenaltyScore = penaltyShootoutFrame.penaltyScores.Home;
			}
            
            // The frame's totals include shootout goals, which are taken off the main board. For
            // example, totals of 5-4 with penalties of 4-3 show 1-1 here and 4 - 3 on the penalty
            // board.
            Score1 -= playerPenaltyScore;
            Score2 -= opponentPenaltyScore;
            
            _penaltyScoresLabel.text = $"{playerPenaltyScore.ToString()} - {opponentPenaltyScore.ToString()}";
            SetPenaltyAttempts(playerAttempts, _playerAttempts);
			SetPenaltyAttempts(opponentAttempts, _opponentAttempts);
        }
        else
        {
            _penaltyBoard.SetActive(false);
        }

		int playerCards;
		int opponentCards;
		if (_opponentIsGuest)
		{
			playerCards = from.FrameSource.redCards.Home;
			opponentCards = from.FrameSource.redCards.Guest;
		}
		else
		{
			playerCards = from.FrameSource.redCards.Guest;
			opponentCards = from.FrameSource.redCards.Home;
		}
        SetCards(playerCards, _playerRedCards);
        SetCards(opponentCards, _opponentRedCards);

        _scoresLabel.text = Score1 + " - " + Score2;
        // The clock is interpolated between the two frames. For example, 100 and 110 at bias 0.5
        // give 105, shown as 01:45.
        int CurrentTime = (int)Mathf.Lerp(from.CurrentTime, to.CurrentTime, bias);
        string min = (CurrentTime / 60).ToString("00");
        string sec = (CurrentTime % 60).ToString("00");
        // Added time is divided by 60 with integer division, so 180 shows as +3.
        if (from.AdditionalTime > 0)
        {
            _timerLabel.text = string.Format("{0}:{1}", min, sec) + "<color=grey> +" + from.AdditionalTime / 60 + "</color>";
        }
        else
        {
            _timerLabel.text = string.Format("{0}:{1}", min, sec);
        }

        // ToggleEnabled is written only when the toggle's interactable state disagrees with
        // whether the frame is playable.
        if(_statisticToggle.interactable && !from.IsPlayableFrame || !_statisticToggle.interactable && from.IsPlayableFrame)
        {
            _statisticToggle.ToggleEnabled = from.IsPlayableFrame;
        }
        
    }
	public void OnPlayerTeamClick()
	{
        GameLogic.Utils.ShowManagerProfile(true);
	}
	public void OnOpponentTeamClick()
	{
        // No opponent profile is opened in world tour matches.
        if (Game.State.Match.Type != MatchType.PvEWorldTour)
        {
            GameLogic.Utils.ShowManagerProfile(Game.State.Match.OpponentTeam.ProfileID, true);
        }
    }

    public void HideMatchUI()
    {
        _scoreBoard.SetActive(false);
        _penaltyBoard.SetActive(false);
        _loudspeaker.SetActive(false);
        _skipButton.SetActive(false);
        _settings.SetActive(false);
        _isShowed = false;
    }

    public void ShowMatchUI()
    {
        // Removes the handler added in ShowPreTimeInfo so later hides of the panel do not call
        // this again.
        _preTimeInfo.OnHide -= ShowMatchUI;

        _scoreBoard.SetActive(true);
        _loudspeaker.SetActive(_showLoudspeaker);
        _skipButton.SetActive(!_showLoudspeaker);
        _settings.SetActive(true);

        // The penalty board returns only if the last UpdateUI that got past the visibility check
        // saw a shootout frame.
        if(_isPenalty)
        {
            _penaltyBoard.SetActive(true);
        }

        _isShowed = true;
        OnShowMatchUI.InvokeSafe();
    }

    public void OnBlankSpaceClick()
    {
        ViewerPlayer.FlipFlopShow();
    }

    private void UpdateEvents(Frame2d from, Frame2d to, float bias)
    {     
        // All three event objects are hidden first. Only events present in both frames, matched by
        // ID, are turned back on below.
        _timeInfoEventObj.SetActive(false);
        _goalEventObj.SetActive(false);
        _opponentGoalEventObj.SetActive(false);
        foreach (var eventFrom in from.Events)
        {
            GameFrameEvent eventTo = to.Events.Find(e => e.ID == eventFrom.ID);

            if (eventTo == null)
            {
                continue;
            }

            // Event progress is interpolated the same way as the clock, and the result is used as
            // the animation's normalized time.
            float normalizedTime = Mathf.Lerp(eventFrom.Progress, eventTo.Progress, bias);
            switch (eventFrom.Type)
            {
                case GameFrameEventType.TIME_INFO:
                    _timeInfoEventText.Alias = (string)eventFrom.Data;
                    AnimateEvent(_timeInfoEventObj, _timeInfoAnimator, normalizedTime);

                    break;

                case GameFrameEventType.GOAL:
                    // A true value in Data plays the goal animation and a false value plays the
                    // opponent goal animation.
                    if ((bool)eventFrom.Data)
                    {
                        AnimateEvent(_goalEventObj, _goalAnimator, normalizedTime);
                    }
                    else
                    {
                        AnimateEvent(_opponentGoalEventObj, _opponentGoalAnimator, normalizedTime);
                    }

                    break;
            }
        }
    }

    private void AnimateEvent(GameObject go, Animator anim, float normalizedTime)
    { 
        go.SetActive(true);
        // The animation is scrubbed to normalizedTime instead of playing in real time. Update(0)
        // applies the pose at once without moving time forward.
        anim.Play(0, -1, normalizedTime);
        anim.Update(0);
    }

    private void SetPenaltyAttempts(List<bool> attempts, UIColorStyle[] penaltyCircles)
    {
        List<bool> attempts_list = null;
        if (attempts.Count > penaltyCircles.Length)
        {
            // When there are more attempts than circles, only the trailing partial round is shown.
            // For example, 7 attempts and 5 circles give 7 % 5 = 2, so GetRange(5, 2) takes the
            // last two attempts and the other three circles show empty. With 10 attempts the
            // remainder is 0, the range is empty and every circle shows empty.
            attempts_list = attempts.GetRange(attempts.Count - attempts.Count % penaltyCircles.Length, attempts.Count % penaltyCircles.Length);
        }
        else
        {
            attempts_list = attempts;
        }
        for (var i = 0; i < penaltyCircles.Length; ++i)
        {
            // Circles past the list are empty; true attempts use the win style and false ones the
            // lose style.
            if (i >= attempts_list.Count)
            {
                penaltyCircles[i].UpdateStyle((int)PenaltyAttemptType.EMPTY);
            }
            else if(attempts_list[i])
            {
                penaltyCircles[i].UpdateStyle((int)PenaltyAttemptType.WIN);
            }
            else if(!attempts_list[i])
            {
                penaltyCircles[i].UpdateStyle((int)PenaltyAttemptType.LOSE);
            }          
        }
    }
	private void SetCards(int cardsCount, GameObject[] cardObjects) {
		for ( int i = 0; i < cardObjects.Length; i++ ) {
			// The first cardsCount objects are shown. A count larger than the array simply shows
			// all of them.
			cardObjects[i].SetActive( i < cardsCount );
		}
	}

    private void OnDestroy()
    {
        Game.ServerEventSystem.Remove(ServerEvent.PvpLeagueReadyEvent, PvPOpponentReady);
        Game.ServerEventSystem.Remove(ServerEvent.PvpStartViewEvent, PvPOpponentReady);
    }
}

/// <summary>
/// These values are the style indices passed to UIColorStyle.UpdateStyle for penalty circles.
/// </summary>
public enum PenaltyAttemptType
{
    WIN = 2,
    LOSE = 1,
    EMPTY = 0,
    MAX_COUNT = 3
}

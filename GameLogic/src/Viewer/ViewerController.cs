/*
 * Plays back a generated match. Each half's TimeRecord is post-processed into 2D and then 3D
 * frames, which are appended to one list. A TimeController steps through that list, giving the
 * current frame, the next frame and an interpolation bias. Each unpaused Update drives the 2D and
 * 3D puppeteers, the match UI, ambient volume, screen fade and the game-event observer. Other
 * components subscribe to that observer through the static AddListener and RemoveListener. Awake
 * builds the helpers and reports readiness to the match state; when a half's time ends, OnTimeEnd
 * pauses playback and reports back.
 */
using UnityEngine;
using Viewer.UI;
using Viewer.UI.Statistics;
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using System.Linq;
using GameLogic;
using Library11x11;
using Viewer.GameEvents;
using Selravex.UI;
using PostProcessor3d;
using Viewer3d;

namespace Viewer
{
	public class ViewerController : MonoBehaviour
	{
		[SerializeField] private CameraManager _camera2d;
		[SerializeField] private CameraManager _camera3d;
		/// <summary>
		/// The amount passed to Rewind by the arrow keys, negative for left and positive for right.
		/// </summary>
		[Range(0, 50), SerializeField] private int _rewindFrameCnt;
		[SerializeField] private int _seed;
		[SerializeField] private bool _automaticGeneration;
		[SerializeField] private bool _penaltyShootout;
		[SerializeField] private bool _isRandomSeed;
		[SerializeField] private SelravexUIText _debugLbl;
		[SerializeField] private GameObject _debugLblBack;
		[SerializeField] private MatchUiController _uiController;
		[SerializeField] private FadeInFadeOutController _fadeController;
		[SerializeField] private ViewerTimings _eventTimings;
		[SerializeField] private AnimationsListCreator _animationsList;

		/// <summary>
		/// Holds every processed half in order; the TimeController's frame numbers index into it.
		/// </summary>
		private List<Frame3d> _gameFrames = new List<Frame3d>();
		private PostProcessor3d.PostProcessor3d _postProcessor3d;
		private PostProcessor2d _postProcessor2d;
		private TimeController _timeController;
		private MasterPuppeteer2d _puppeteer2d;
		private MasterPuppeteer3d _puppeter3d;
		private bool _pause = true;
		/// <summary>
		/// Static so listeners can register without a viewer reference. Calls made before Awake or
		/// after OnDestroy find it null and are dropped.
		/// </summary>
		private static GameEventObserver _eventObserver;
		/// <summary>
		/// The last frame shown in the statistics window, so it is updated at most once per frame
		/// change.
		/// </summary>
		private int _lastFrameUpdateStats;
		private DateTime _backgroundTime;

		public bool Pause
		{
			get
			{
				return _pause;
			}

			// The setter pushes the state to the 3D puppeteer and the timeline player, so
			// _puppeter3d must exist before any assignment, as Awake arranges.
			set
			{
				_pause = value;
				_puppeter3d.Pause(_pause);
                _uiController.ViewerPlayer.Paused = value;
            }
		}

		public int CurrentCountFrames => _gameFrames.Count;

		protected void Awake()
		{
            // Forces the 2D view at start; ToggleMatchView reads this setting below.
            Game.Settings.MatchView3D = false;
            _timeController = new TimeController(Generator.KeyFramesByRealSecond);
			_timeController.OnTimeEnd += OnTimeEnd;
			_eventObserver = new GameEventObserver();
			Game.SoundManager.PlayBgSound(false);
			_puppeteer2d = new MasterPuppeteer2d(_camera2d);
			_puppeter3d = new MasterPuppeteer3d(_camera3d, _debugLbl, _debugLblBack);
			_postProcessor2d = new PostProcessor2d(_puppeteer2d);
			_postProcessor3d = new PostProcessor3d.PostProcessor3d(_puppeter3d, _animationsList);
			_debugLbl.gameObject.SetActive(false);

			// Starts paused because no frames exist yet, and Update only indexes _gameFrames when
			// unpaused.
			Pause = true;
			// A fresh match hides the match UI, while a restored one only skips the pre-time info.
			if (Game.State.Match.Restoring == RestoreType.None)
			{
				HideMatchUI();
			}
			else
			{
				_uiController.NeedToShowPreTimeInfo = false;
			}

			// Called after every helper is built, since the match state is handed this viewer.
			Game.State.Match.OnViewerReadyToGenerate(this);

			_camera2d.GetComponent<Camera>().transparencySortMode = TransparencySortMode.Orthographic;
			ToggleMatchView();

			_uiController.OnShowMatchUI += OnShowMatchUI;
		}

		private void OnShowMatchUI()
		{
            Game.TutorController.OnShowMatchUI();
            if (Game.TutorController.NeedStopMatch)
            {
                Pause = true;
            }
		}

		protected void OnDestroy()
		{
			_eventObserver = null;
			_uiController.OnShowMatchUI -= OnShowMatchUI;
		}

		public static void AddListener(GameEventType type, GameEventObserver.GameEventCallback callback)
		{
			if (_eventObserver != null)
			{
				_eventObserver.AddListener(type, callback);
			}
		}

		public static void RemoveListener(GameEventType type, GameEventObserver.GameEventCallback callback)
		{
			if (_eventObserver != null)
			{
				_eventObserver.RemoveListener(type, callback);
			}
		}

		public void ToggleMatchView()
		{
            if (Game.Settings.MatchView3D)
            {
                _camera2d.gameObject.SetActive(false);
                _camera3d.gameObject.SetActive(true);
            }
            else
            {
                _camera2d.gameObject.SetActive(true);
                _camera3d.gameObject.SetActive(false);
            }
        }

        private void StartDebugMatch()
		{
			var matchOrder = GetDebugMatchOrder();
			if (_penaltyShootout)
			{
				SaveMatchOrder(matchOrder, TimeNumber.PENALTY_SHOOTOUT);
				var penaltyShootout = Generator.generateAutobalancedTime(matchOrder, TimeNumber.PENALTY_SHOOTOUT, null, false);
				ProcessFrames(penaltyShootout);
			}
			else
			{
				SaveMatchOrder(matchOrder, TimeNumber.FIRST_TIME);
				var firstTime = Generator.generateAutobalancedTime(matchOrder, TimeNumber.FIRST_TIME, null, false);

				// The second half's order is derived from the first half's statistics before it is
				// generated.
				UpdateDebugMatchOrderForSecondTime(ref matchOrder, firstTime.Stats);

				SaveMatchOrder(matchOrder, TimeNumber.SECOND_TIME);
				var secondTime = Generator.generateAutobalancedTime(matchOrder, TimeNumber.SECOND_TIME, firstTime.Stats, false);
				ProcessFrames(firstTime);
				ProcessFrames(secondTime);
			}
		}

		public void ProcessFrames(TimeRecord timeRecord)
		{
			// Players are placed from the half's first frame. The 3D post-processor gets the
			// current frame count as an offset, so a second half after a 5400-frame first half
			// continues from frame 5400.
			_puppeteer2d.InitPlayers(timeRecord.Frames[0]);
			_puppeter3d.InitPlayers(timeRecord.Frames[0]);
			List<Frame2d> framesPost = _postProcessor2d.PostProcess(timeRecord, _eventTimings);
			List<Frame3d> framesGame = _postProcessor3d.PostProcess(framesPost, _gameFrames.Count);
			_gameFrames.AddRange(framesGame);
			// The TimeController's total must grow with the list, or playback would stop at the
			// old end.
			_timeController.TotalFrameCount = _gameFrames.Count;
			_puppeteer2d.ParseEvents(timeRecord.Stats.GameEvents);
			_puppeter3d.ParseEvents(timeRecord.Stats.GameEvents);
			Game.State.Match.OnViewerReadyToShowMatch();
			_uiController.ViewerPlayer.SetupTimeline(_gameFrames.Count, timeRecord);
			ForceUpdateUI();
		}

		private MatchOrder GetDebugMatchOrder()
		{
			if (_isRandomSeed)
			{
				_seed = UnityEngine.Random.Range(1, Int32.MaxValue);
			}

			Order orderHome = Game.State.Match.PlayerTeam.GetOrder(TeamType.HOME, null, false);
			Order orderGuest = Game.State.Match.OpponentTeam.GetOrder(TeamType.GUEST, null, false);

			var matchOrder = new MatchOrder(orderHome, orderGuest, _seed, Library11x11.MatchType.FRIENDLY);
			return matchOrder;
		}

		/// <summary>
		/// Applies first-half events to the order. Red and second yellow cards remove the player
		/// from the first team and the substitutes. Substitutions swap the player for the
		/// substitute. Serious injuries remove the player from the first team only. Lines are then
		/// re-spread, and a new MatchOrder with the same seed replaces the one passed by ref.
		/// </summary>
		private void UpdateDebugMatchOrderForSecondTime(ref MatchOrder matchOrder, Statistics stats)
		{
			foreach (var gameEvent in stats.GameEvents)
			{
				switch (gameEvent.EventType)
				{
					case GameEventType.RED_CARD:
					case GameEventType.SECOND_YELLOW_CARD:
						var redYellowParams = gameEvent.GameEventParams as FootballerEventParams;
						if (redYellowParams.InitiatorTeam == TeamType.HOME)
						{
							matchOrder.OrderHome.FirstTeam.Remove(redYellowParams.Footballer);
							matchOrder.OrderHome.Substitutes.Remove(redYellowParams.Footballer);
						}
						else
						{
							matchOrder.OrderGuest.FirstTeam.Remove(redYellowParams.Footballer);
							matchOrder.OrderGuest.Substitutes.Remove(redYellowParams.Footballer);
						}
						break;
					case GameEventType.SUBSTITUTION:
						var substitutionParams = gameEvent.GameEventParams as SubstitutionEventParams;
						if (substitutionParams.InitiatorTeam == TeamType.HOME)
						{
							matchOrder.OrderHome.FirstTeam.Remove(substitutionParams.Footballer);
							matchOrder.OrderHome.FirstTeam.Add(substitutionParams.Substitute);
							matchOrder.OrderHome.Substitutes.Remove(substitutionParams.Substitute);
						}
						else
						{
							matchOrder.OrderGuest.FirstTeam.Remove(substitutionParams.Footballer);
							matchOrder.OrderGuest.FirstTeam.Add(substitutionParams.Substitute);
							matchOrder.OrderGuest.Substitutes.Remove(substitutionParams.Substitute);
						}
						// The substitute takes over the replaced player's current spot on the
						// field.
						substitutionParams.Substitute.CurrentPositionOnField = substitutionParams.Footballer.CurrentPositionOnField;
						break;
					case GameEventType.SERIUOS_INJURY:
						redYellowParams = gameEvent.GameEventParams as FootballerEventParams;
						if (redYellowParams.InitiatorTeam == TeamType.HOME)
						{
							matchOrder.OrderHome.FirstTeam.Remove(redYellowParams.Footballer);
						}
						else
						{
							matchOrder.OrderGuest.FirstTeam.Remove(redYellowParams.Footballer);
						}
						break;
				}
			}

			UpdateFootballersPositionOnField(matchOrder.OrderHome.FirstTeam);
			UpdateFootballersPositionOnField(matchOrder.OrderGuest.FirstTeam);

			matchOrder = new MatchOrder(matchOrder.OrderHome, matchOrder.OrderGuest, matchOrder.Seed, Library11x11.MatchType.FRIENDLY);
		}

		/// <summary>
		/// Groups players by primary position for the five listed positions. The first player in
		/// each group gets that Position. A lone player stands on the position itself, while a
		/// group of three CMs is spread with CM.Generate(1,3), (2,3) and (3,3).
		/// </summary>
		private void UpdateFootballersPositionOnField(List<Footballer> footballers)
		{
			var positions = new List<Positions>() { Positions.CD, Positions.DM, Positions.CM, Positions.AM, Positions.CF };

			foreach (var pos in positions)
			{
				List<Footballer> matchedFootballers = footballers.FindAll(f => f.Position.GetPrimaryPosition() == pos);
				if (matchedFootballers.Count > 0)
				{
					matchedFootballers[0].Position = pos;

					if (matchedFootballers.Count == 1)
					{
						matchedFootballers[0].CurrentPositionOnField = pos;
					}
					else
					{
						for (int i = 0; i < matchedFootballers.Count; i++)
						{
							matchedFootballers[i].CurrentPositionOnField = pos.Generate(i + 1, matchedFootballers.Count);
						}
					}
				}
			}
		}

		/// <summary>
		/// Editor only. Writes the order to a MatchOrderSaves folder beside the data folder, named
		/// after the half, such as FIRST_TIME.order. An existing file is first renamed to .old,
		/// replacing any earlier .old.
		/// </summary>
		private void SaveMatchOrder(MatchOrder matchOrder, TimeNumber timeNumber)
		{
			if (Application.isEditor)
			{
				// Every "Assets" in the data path and any trailing slash are removed to get the
				// parent folder.
				string folderPath = string.Format("{0}/{1}", Application.dataPath.Replace("Assets", string.Empty).TrimEnd('/'), "MatchOrderSaves");
				string filePath = folderPath + "/" + timeNumber + ".order";

				if (File.Exists(filePath))
				{
					string filePathOld = filePath + ".old";

					if (File.Exists(filePathOld))
					{
						File.Delete(filePathOld);
					}

					File.Move(filePath, filePathOld);
				}

				Directory.CreateDirectory(folderPath);
				FileStream file = File.Create(filePath);
				var formatter = new BinaryFormatter();
				formatter.Serialize(file, Generator.getSerializableMatchOrder(matchOrder));
				file.Close();
			}
		}

		public void HideMatchUI()
		{
			_uiController.HideMatchUI();
		}

		protected void Update()
		{
            // Keyboard rewind and pause are off in PvP tournaments unless cheats are on.
            if (Game.State.Match.Type != GameLogic.MatchType.PvPTournament || Game.State.CheatsOn)
            {
                if (Input.GetKeyDown(KeyCode.LeftArrow))
                {
                    _timeController.Rewind(-_rewindFrameCnt);
                }
                else if (Input.GetKeyDown(KeyCode.RightArrow))
                {
                    _timeController.Rewind(_rewindFrameCnt);
                }
                else if (Input.GetKeyDown(KeyCode.Space))
                {
                    Pause = !Pause;
                }
            }

            Frame3d nextFrame = null;
			var frame = _timeController.Frame;

			// The next frame is looked up, with bounds checks, even while paused, so the
			// statistics check below can use it.
			if (_timeController.NextFrame >= 0 && _gameFrames.Count > _timeController.NextFrame)
			{
				nextFrame = _gameFrames[_timeController.NextFrame];
			}

			if (!Pause)
			{
				// Time is advanced first, then the new frame and next frame are read; these
				// indexes are not bounds-checked.
				_timeController.Update(Time.deltaTime);
				frame = _timeController.Frame;
				var curFrame = _gameFrames[frame];
				nextFrame = _gameFrames[_timeController.NextFrame];
				float frameBias = _timeController.FrameBias;

				_puppeteer2d.Update(frame, curFrame, nextFrame, frameBias);
				_puppeter3d.Update(frame, curFrame, nextFrame, frameBias, _timeController.Time);
				_eventObserver.Update(curFrame.FrameSource, frame);

				_uiController.UpdateUI(curFrame, nextFrame, frameBias, false);
                _uiController.ViewerPlayer.UpdateTimeline(frame);

                // Values are interpolated between frames: a bias of 0.25 between 0.4 and 0.8 gives
                // 0.5.
                Game.SoundManager.SetAmbientVolume(Mathf.Lerp(curFrame.AmbientVolume, nextFrame.AmbientVolume, frameBias));
				_fadeController.SetFade(Mathf.Lerp(curFrame.FadeAlpha, nextFrame.FadeAlpha, frameBias));
			}

			if (_lastFrameUpdateStats != frame)
			{
				var statisticWindow = Game.WindowsManager.GetActiveWindow(PrefabNames.MatchStatisticWindow) as MatchStatisticWindow;

				if (statisticWindow != null)
				{
					// The open statistics window is refreshed if it shows post-time stats or the
					// next frame is playable; otherwise it is closed.
					if (statisticWindow.IsPostTimeStats || (nextFrame != null && nextFrame.IsPlayableFrame))
					{
						statisticWindow.UpdateUI(frame, _gameFrames[frame]);
						_lastFrameUpdateStats = frame;
					}
					else
					{
						statisticWindow.OnCrossClick();
					}
				}
			}
		}

		protected void LateUpdate()
		{
            if (!Pause)
            {
                _puppeter3d.LateUpdate(_gameFrames[_timeController.Frame]);
            }
		}

		private void ForceUpdateUI()
		{
			// Redraws the UI with the force flag so a newly loaded half shows at once, even while
			// paused.
			var frame = _timeController.Frame;
			var curFrame = _gameFrames[frame];
			var nextFrame = _gameFrames[_timeController.NextFrame];
			float frameBias = _timeController.FrameBias;

			_uiController.UpdateUI(curFrame, nextFrame, frameBias, true);
            _uiController.ViewerPlayer.UpdateTimeline(frame);
		}

		private void OnTimeEnd()
		{
			// Pauses first, then hides the player and closes windows. The match-end UI is hidden
			// only after the last half, and the match state is told last.
			Pause = true;
            _uiController.ViewerPlayer.Hide();
			Game.WindowsManager.CloseWindows(false);

			if (Game.State.Match.IsItLastTime)
			{
				OnMatchEnd();
			}

			Game.State.Match.OnViewerTimeEnded();                    
		}

		public void OnMatchEnd()
		{
			_uiController.gameObject.SetActive(false);
        }

		public void RewindOn(float seconds)
		{
			_timeController.RewindOn(seconds);
		}

		public void FlipPause()
		{
			Pause = !Pause;
		}

		public void Skip()
		{
			Pause = false;
			_timeController.Skip();
		}

		public void OnTimeStart()
		{
			_uiController.ShowPreTimeInfo(true, false);
		}

		/// <summary>
		/// Does nothing while the viewer is paused. Going to background records the time. On
		/// return, a gap no longer than the reinit limit is passed in seconds to Rewind as a
		/// positive value, the direction the right-arrow key uses.
		/// </summary>
		protected void OnApplicationPause(bool pause)
		{
			if (Pause)
				return;

			if (pause)
			{
				_backgroundTime = DateTime.Now;
			}
			else
			{
				double timeLapsed = DateTime.Now.Subtract(_backgroundTime).TotalSeconds;

				if (timeLapsed <= Game.Reinit.GetTimeToReinit)
				{
					_timeController.Rewind((float)timeLapsed);
				}
			}
		}
	}
}

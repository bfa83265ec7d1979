/*
 * Runs a scripted, data-driven tutorial over the game's UI. Chains of states come from TutorData
 * and run as coroutines: StartTutorial or ShowHelp starts a chain, StartChain steps through its
 * states, and DoState builds each state's overlay and then waits until the state is marked
 * Complete. A state completes in one of three ways: a click on its tagged ITutorialElement, a
 * named server event, or a public hook method routed through CompleteStateIf, which can require a
 * specific state id. State-specific setup is invoked by name through SendMessage. Those hooks add
 * one-shot cleanups to OnCompleteCurrentState and spawned objects to _objectsToDestroy, and
 * CompleteCurState releases both. Init must load the data before the scene named "Main" loads,
 * because that load starts the tutorial.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ChangeForm;
using GameLogic;
using Helpshift;
using selrizo;
using Library11x11;
using Selravex.UI;
using UIManager;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Player = GameLogic.Player;
using Random = UnityEngine.Random;

namespace Tutorial
{
    #region TutorialController

    /// <summary>
    /// Awake stores this instance in Game.TutorController, so a later instance's Awake replaces the
    /// reference. Every serialized field below must be assigned, because ResetObjectsState
    /// dereferences each of them in Awake.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public class TutorialController : MonoBehaviour
    {
        #region Tags

        /// <summary>
        /// Tags are looked up with Unity's FindGameObjectWithTag(s). Each tag must be defined in
        /// the project's tag list, because Unity throws for an undefined tag.
        /// </summary>
        public const string BUILDER_PLAYER_AVATAR_CELL_TAG = "TutorialInjuryAvatarCell";
        public const string BUILDER_PLAYER_CELL_TAG = "TutorialInjuryPlayerCell";
        /// <summary>
        /// Name of the layer that tutorial targets are moved onto. LayerMask.NameToLayer returns -1
        /// if the name is not defined.
        /// </summary>
        public const string TUTORIAL_UI_LAYER = "TutorialRaycastUI";

        public const string PLAYER_TALENT_TAG = "TutorialPlayerTalent";
        public const string PLAYER_LEVEL_TAG = "TutorialPlayerLevel";
        public const string PLAYER_TRAINING_BTN_TAG = "TutorialTrainingBtn";
        public const string TRAINING_PLAYER_CELL = "TutorialTrainingPlayerCell";

        public const string MONEY_BUBBLE_TAG = "TutorialMoneyBubble";
        public const string XP_BUBBLE_TAG = "TutorialXpBubble";
        public const string PRO11_BUBBLE_TAG = "TutorialPro11Bubble";
        public const string SPONSOR_PACK_SKIP_BTN_TAG = "TutorialSponsorPackSkipBtn";

        public const string PLAYER_PROFILE_HIGHT_LIGHT_ELEMENTS_TAG = "TutorialProfileHightlightElement";
        public const string PLAYER_PROFILE_HOLE_ELEMENTS_TAG = "TutorialProfileHoleElement";

        public const string GOALKEEPER_TECHNIQUE_TAG = "TutorialGoalKeeperTechnique";
        public const string CANCEL_TRAINING_PLAYER_BTN_TAG = "TutorialCancelTraingPlayerBtn";

        public const string TACTICS_BOX_TAG = "TutorialTacticsBox";
        public const string PRESSING_BOX_TAG = "TutorialPressingBox";

        public const string QUEST_COLLECT_BTN_TAG = "TutorialQuestCollectBtn";

        /// <summary>
        /// PlayerPrefs key holding a player id, read by OpenPackFootballerReward. A missing key
        /// reads back as -1.
        /// </summary>
        public const string PLAYER_ID_FROM_PACK_PREFS_KEY = "TutorialPlayerIdFromPack";

        /// <summary>
        /// Chain name checked by IsPushNotificationComplete.
        /// </summary>
        public const string PUSH_NOTIFICATION_CHAIN_NAME_KEY = "InitPush";

        public const string CHOOSE_OPPONENT_CELL_TAG = "TutorialChooseOpponentCell";
        public const string CHOOSE_OPPONENT_BTN_TAG = "TutorialChooseOpponentBtn";

        /// <summary>
        /// State id that PvpLeagueWindowOpen requires before it completes the current state.
        /// </summary>
        public const string AWAIT_PVP_LEAGUE_WINDOW_ID = "AwaitPvPLeagueWindow";

        public const string HIGHTLIGHT_TOP11_TAG = "HudTop11";

        public const string TUTORIAL_SPONSOR_PACK_ICON = "TutorialSponsorPackIcon";

        public const string HELP_WORLD_TOUR_HELP_NAME = "World Tour Help";
        public const string HELP_PVP_TOUR_HELP_NAME = "PVP Tour Help";
        #endregion

        #region Consts

        public const int TASK_ROW_ID = 27;

        public const int RARE_PLAYER_SHOP_PACK_ID = 1;

        public const int GENERAL_TACTIC_VALUE = 81;

        /// <summary>
        /// Sorting order given to highlight canvases that override sorting, so they draw above the
        /// surrounding UI.
        /// </summary>
        public const int STYLE_SORTING_ORDER = 100;

        /// <summary>
        /// Building ids compared against building.Parameters.Id in SendAddResourceToServer.
        /// </summary>
        public const int MONEY_BUILDING_ID = 3;
        public const int XP_BUILDING_ID = 2;

        /// <summary>
        /// Opponent id passed to CreateMatch when the tutorial's PvP league match is created.
        /// </summary>
        public const int TUTORIAL_BOT_ID = 0;

        public const double SUBSTITUTION_PLAYER_STAMINA = 0.14;
        #endregion

        #region Public field

        public Canvas Canvas;

        /// <summary>
        /// Raised once when a finished chain has no next chain. Reinit drops all of its
        /// subscribers.
        /// </summary>
        public event Action OnTutorialComplete;
        /// <summary>
        /// One-shot cleanup list. Setup hooks append lambdas to it, and CompleteCurState invokes it
        /// and then sets it to null, so each lambda runs at most once, at the end of the state that
        /// added it.
        /// </summary>
        public event Action OnCompleteCurrentState;

        #endregion

        #region Properties

        /// <summary>
        /// True only between GiveRandomPlayerInjury picking a player and EndSubstitutionState, and
        /// only while the main tutorial is unfinished. It reads _data, so UpdateDataFromProfile
        /// must have run first.
        /// </summary>
        public bool SubstitutionState
        {
            get { return _substitutionState && !_data.TutorComplete; }
        }

        public Player SubsStatePlayer
        {
            get { return _subsStatePlayer; }
        }

        /// <summary>
        /// Reads false while a help chain runs, even after the main tutorial is finished. This lets
        /// CompleteStateIf and the input locker keep working during help chains.
        /// </summary>
        public bool IsTutorialComplete
        {
            get { return _data != null && _data.TutorComplete && !IsHelpStateNow; }
        }

        /// <summary>
        /// Set by ShowHelpIfNeeds. It is cleared only in OnChainComplete, when no next tutorial
        /// chain exists.
        /// </summary>
        private bool IsHelpStateNow { get; set; }

        /// <summary>
        /// True while the current state waits for the pre-match info to hide. OnShowMatchUI
        /// completes that state.
        /// </summary>
        public bool NeedStopMatch
        {
            get { return !IsTutorialComplete && _currentStateInfo.Id.Equals("Await PreTimeInfoHide"); }
        }

        #endregion

        #region Private fields

        [SerializeField] private Animator _dimmingBgAnimator;

        [SerializeField] private TutorArrow _arrow;

        [SerializeField] private TutorialInfoMessage _infoMessage;

        [SerializeField] private GameObject _girlObj;

        [SerializeField] private Animator _girlAnimator;

        [SerializeField] private SelravexUIText _girlLbl;

        /// <summary>
        /// Full-screen blocker. CompleteCurState turns it on between states, and DoState turns it
        /// off once the next state's overlay is built.
        /// </summary>
        [SerializeField] private GameObject _inputLocker;

        [SerializeField] private TutorialHandController _handController;

        [SerializeField] private TutorialUILine _uiLine;

        /// <summary>
        /// Cutout rectangle that CutSkipTrainingBtn and CutTrainingPlayerCell move over a target.
        /// Their cleanups hide it again.
        /// </summary>
        [SerializeField] private RectTransform _playerCellSpikeHole;

        /// <summary>
        /// Objects spawned for the current state only, such as highlights and fake holes.
        /// CompleteCurState destroys them all and empties the list.
        /// </summary>
        private readonly List<Object> _objectsToDestroy = new List<Object>();

        private TutorData _data;

        /// <summary>
        /// Set at the start of DoState and read by all completion logic. It keeps pointing at the
        /// last state after that state completes.
        /// </summary>
        private TutorStateInfo _currentStateInfo;

        /// <summary>
        /// Server event parsed from the state's StateCompleteServerEvent. CompleteCurState
        /// unregisters it.
        /// </summary>
        private ServerEvent _curStateServerEvent;

        private TutorChain _currentChain;

        /// <summary>
        /// Assigned only when a state has a TutorialElementTag and the tagged object is found. A
        /// state without a tag leaves the previous element here, and hooks such as
        /// CutSkipTrainingBtn and DisablePlayMatchBtnLogic read it.
        /// </summary>
        private ITutorialElement _currentElement;

        /// <summary>
        /// Sponsor pack watched by OnTimerTick while its opening is in progress. The CheckPackState
        /// cleanup clears it.
        /// </summary>
        private selrizo.SponsorPack _pack;

        /// <summary>
        /// Keeps OnLevelFinishedLoading from starting the tutorial a second time. Only Reinit
        /// resets it.
        /// </summary>
        private bool _tutorialStart;

        /// <summary>
        /// Armed by AwaitMatchEnd and consumed by OnMatchEnd.
        /// </summary>
        private bool _awaitMatchEnd;

        private bool _substitutionState;

        private bool _openSponsorPackState;

        private Player _subsStatePlayer;
        #endregion

        #region Unity methods

        /// <summary>
        /// Registers the controller, hides every overlay, and subscribes to scene loads, which is
        /// how the tutorial starts.
        /// </summary>
        private void Awake()
        {
            Game.TutorController = this;
            ResetObjectsState();
            SceneManager.sceneLoaded += OnLevelFinishedLoading;
        }

        /// <summary>
        /// SceneManager.sceneLoaded is a static event. Removing the handler here stops scene loads
        /// from calling into a destroyed controller.
        /// </summary>
        private void OnDestroy()
        {
            SceneManager.sceneLoaded -= OnLevelFinishedLoading;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Hides the dimming background, cutout, arrow, info message, girl, hand animation and
        /// line. Awake and Reinit call it, and so does CompleteCurState unless the state sets
        /// SaveTutorObjState.
        /// </summary>
        private void ResetObjectsState()
        {
            _dimmingBgAnimator.gameObject.SetActive(false);

            _playerCellSpikeHole.gameObject.SetActive(false);
            _arrow.SetVisible(false);

            _infoMessage.ResetState();
            _infoMessage.gameObject.SetActive(false);

            _girlObj.SetActive(false);

            _handController.StopAnimation();
            _uiLine.Reset();
        }

        /// <summary>
        /// Takes the shared TutorData from Game.Parameters and merges in the tutorial progress from
        /// the detailed profile, so chains resume where the profile says they stopped.
        /// </summary>
        public void UpdateDataFromProfile()
        {
            _data = Game.Parameters.TutorData;
            _data.UpdateChainFromProfile(Game.DetailedProfile.Tutorials);
        }

        /// <summary>
        /// While the tutorial is unfinished, right click, scroll and left drag are switched off
        /// through static CustomInputSystem flags and the input locker is shown. OnChainComplete
        /// restores the flags after the last chain, and Reinit restores them as well.
        /// </summary>
        public void Init()
        {
            UpdateDataFromProfile();

            if (!IsTutorialComplete)
            {
                CustomInputSystem.DisableMouseRightButton = true;
                CustomInputSystem.DisableScroll = true;
                CustomInputSystem.DisableLeftMouseDrag = true;

                InputLockerActive(true);
            }
            else
            {
                InputLockerActive(false);
            }
        }

        public void InputLockerActive(bool active)
        {
            _inputLocker.SetActive(active);
        }

        /// <summary>
        /// Runs as a coroutine on this MonoBehaviour, so StopAllCoroutines or disabling the object
        /// ends it.
        /// </summary>
        public void ShowHelp(string helpChainName)
        {
            StartCoroutine(ShowHelpIfNeeds(helpChainName));
        }

        /// <summary>
        /// Does nothing for an unknown or completed help chain. Otherwise it sets IsHelpStateNow so
        /// IsTutorialComplete reads false and the help chain's states can complete. When the help
        /// chain ends, OnChainComplete asks for the next tutorial chain, and IsHelpStateNow is
        /// cleared only if none is returned.
        /// </summary>
        private IEnumerator ShowHelpIfNeeds(string helpChainName)
        {
            var helpChain = _data.GetHelpChain(helpChainName);

            if (helpChain == null || helpChain.Complete)
            {
                yield break;
            }

            IsHelpStateNow = true;
            _currentChain = helpChain;
            yield return StartChain(helpChain);
        }

        /// <summary>
        /// Entry point for the main tutorial. OnLevelFinishedLoading triggers it once per Awake or
        /// Reinit.
        /// </summary>
        private IEnumerator StartTutorial()
        {
            Debug.Log("[TutorialController] StartTutorial()");
            _tutorialStart = true;

            if (!_data.TutorComplete)
            {
                _currentChain = _data.GetNextTutorChain();

                // A resumed chain can name a method that rebuilds the scene state it needs.
                // SendMessage calls that method on every MonoBehaviour of this GameObject, and
                // Unity logs an error if none of them has it.
                if (!_currentChain.OnChainRestorMethod.IsNullOrEmpty())
                {
                    Debug.Log("[TutorialController] OnChainRestorMethod = " + _currentChain.OnChainRestorMethod);
                    gameObject.SendMessage(_currentChain.OnChainRestorMethod);
                }

                yield return StartChain(_currentChain);
            }
            else
            {
                Debug.Log("Tutorial is complite!");
            }

            yield return null;
        }

        /// <summary>
        /// A chain is reported to the server only if it is not already marked complete.
        /// CompleteChain sets Complete and sends the same request, so a chain finished that way is
        /// not reported twice. The next chain runs in a new coroutine.
        /// </summary>
        private void OnChainComplete(TutorChain chain)
        {
            Debug.Log("[TutorialController] OnChainComplete( chain name =" + chain.Name + " );");

            if (!chain.Complete)
            {
                Game.ServerEventSystem.Request(ServerEvent.UpdateTutorialProgress,
                    Game.ServerEventSystem.Protocol.GetTutorialUpdateState(chain.Name));
            }

            chain.Complete = true;

            _currentChain = _data.GetNextTutorChain();
      
            if (_currentChain != null)
            {
                StartCoroutine(StartChain(_currentChain));
            }
            else
            {
                // Last chain finished. Input flags, the notification icon and the locker are
                // restored. StopAllCoroutines also ends the StartChain coroutine that called this
                // method, and any waiting loop such as AwaitPVPTourScheduleOpen.
                Debug.Log("[TutorialController] nextChain is null. tutor complete!");

                CustomInputSystem.DisableMouseRightButton = false;
                CustomInputSystem.DisableScroll = false;
                CustomInputSystem.DisableLeftMouseDrag = false;

                if (IsHelpStateNow)
                {
                    IsHelpStateNow = false;
                }

                StopAllCoroutines();

                OnTutorialComplete.InvokeSafe();

                EventManager.Instance.CallEvent(InGameEvent.UpdateNotificationIcon, null);
                _inputLocker.SetActive(false);

                TrackingEventHelper.TrackEventCompletedTutorial();
            }
        }

        /// <summary>
        /// Resumes from the chain's CurrentStateInfo, not from its first state. Each DoState waits
        /// until its state is Complete, and then CompleteCurrentAndGiveNextState supplies the next
        /// state until it returns null. A chain already complete goes straight to OnChainComplete.
        /// </summary>
        private IEnumerator StartChain(TutorChain chain)
        {
            Debug.Log("[TutorialController] StartChain( chain name =" + chain.Name + " );");

            if (!chain.Complete)
            {
                var state = chain.CurrentStateInfo;

                while (state != null)
                {
                    yield return DoState(state);

                    state = chain.CompleteCurrentAndGiveNextState();

                    Debug.Log("Next state = " + state);
                }
            }

            OnChainComplete(chain);

            yield return null;
        }

        /// <summary>
        /// Builds one state's overlay in a fixed order: server log, background, tagged element with
        /// highlight or arrow, extra highlighted elements, server-event completion, input release,
        /// start hook. It then waits until the state's State is Complete.
        /// </summary>
        private IEnumerator DoState(TutorStateInfo state)
        {
            _currentStateInfo = state;

            Debug.Log("=================== Tutorial State ID " + _currentStateInfo.Id + "===================");

            // Waits one frame first, so the lookups below run on the frame after the previous
            // state finished.
            yield return null;

            if (!_currentStateInfo.SendLogToServer.IsNullOrEmpty())
            {
                Debug.LogWarning("Tutorial SendLogToServer = " + _currentStateInfo.SendLogToServer);

                Game.ServerEventSystem.Request(ServerEvent.LogTutorialStep,
                    Game.ServerEventSystem.Protocol.GetCommonStr(_currentStateInfo.SendLogToServer));
            }

            // An unlisted TutorBgType throws here, which ends this coroutine and so the whole
            // chain.
            switch (_currentStateInfo.BgType)
            {
                case TutorBgType.Unknown:
                    break;
                case TutorBgType.Girl:
                    _girlObj.SetActive(true);
                    _girlLbl.Alias = _currentStateInfo.Alias;
                    _girlAnimator.SetTrigger("Play");
                    break;
                case TutorBgType.InfoMessage:
                    _infoMessage.gameObject.SetActive(true);
                    _infoMessage.ShowMessage(_currentStateInfo.MessagePosition, _currentStateInfo.Alias);

                    // Unless the state allows a click anywhere, the message is made transparent to
                    // raycasts so clicks reach the target element.
                    if (!_currentStateInfo.ClickInAnyPlace)
                    {
                        _infoMessage.DisableRaycast();
                    }

                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            ShowBg(_currentStateInfo.IsBgVisible);

            Debug.Log("[TutorialController] TutorialElementTag = " + _currentStateInfo.TutorialElementTag + " ;");

            if (!_currentStateInfo.TutorialElementTag.IsNullOrEmpty())
            {
                var element = GameObject.FindGameObjectWithTag(_currentStateInfo.TutorialElementTag);

                // Missing target: the state is skipped without waiting. Its start and end hooks
                // never run, and it is not marked Complete here, so StartChain simply moves on. If
                // the state says so, the whole chain is marked complete first.
                if (element == null)
                {
                    Debug.Log("Tutorial game object cant be find! By tag = " + _currentStateInfo.TutorialElementTag +
                              ". Go to next state!");

                    if (_currentStateInfo.CompleteThisChain)
                    {
                        CompleteChain();
                    }

                    yield break;
                }

                // The fake hole is parented under the element and destroyed with the other state
                // objects.
                if (_currentStateInfo.AddFakeHole)
                {
                    _objectsToDestroy.Add(AddFakeImageHole(element));
                }

                // ITutorialElement is optional. Without it the element can still be highlighted,
                // but no click on it completes the state.
                _currentElement = element.GetComponent<ITutorialElement>();

                Debug.Log("[TutorialController] _currentElement = " +
                          (_currentElement != null ? _currentElement.GameObject.name : "Null"));

                if (_currentElement != null)
                {
                    // Only the element's own GameObject moves to the tutorial raycast layer,
                    // because GameObject.layer does not change children.
                    element.layer = LayerMask.NameToLayer(TUTORIAL_UI_LAYER);

                    // CompleteCurState removes this handler and restores the material, unless the
                    // state sets SaveTutorObjState.
                    _currentElement.OnClick += CompleteCurState;
                    _currentElement.SetHoleMaterial();

                    if (_currentStateInfo.ShowHand)
                    {
                        _handController.ShowHandOnElement(_currentElement.PositionInCanvas);
                    }
                }

                // The highlight prefab is instantiated as a child of the element.
                // HighLightElementType.None leaves it null, which selects the arrow fallback
                // below.
                UIColorStyle hightLight = null;

                switch (_currentStateInfo.HighLightElementType)
                {
                    case HighLightElementType.None:
                        break;
                    case HighLightElementType.Shadow:
                        hightLight = Game.AssetsManager.AddObject<UIColorStyle>(PrefabNames.HightLightTutorShadowObj, element.transform);
                        break;
                    case HighLightElementType.WithoutShadow:
                        hightLight = Game.AssetsManager.AddObject<UIColorStyle>(PrefabNames.HightLightTutorWithoutShadowObj, element.transform);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // Unity's bool conversion on a UnityEngine.Object treats null and destroyed
                // objects as false.
                if (hightLight)
                {
                    hightLight.UpdateStyle((int) _currentStateInfo.HighLightStyle);

                    _objectsToDestroy.Add(hightLight.gameObject);

                    var canvas = hightLight.GetComponent<Canvas>();
                    // The highlight's own canvas overrides sorting with order 100, so it draws
                    // above its parents and siblings.
                    canvas.overrideSorting = true;
                    canvas.sortingOrder = STYLE_SORTING_ORDER;

                    var image = hightLight.GetComponent<Image>();
                    // The highlight catches raycasts only when the element is clickable. Otherwise
                    // it never blocks clicks to what lies under it.
                    image.raycastTarget = _currentElement != null;

                    // The prefab's first child is hidden when ShowArrow is off, so it acts as the
                    // highlight's arrow.
                    if (!_currentStateInfo.ShowArrow)
                    {
                        hightLight.transform.GetChild(0).gameObject.SetActive(false);
                    }
                    else if (_currentStateInfo.ArrowRotationAngle > 0)
                    {
                        hightLight.transform.rotation = Quaternion.Euler(0f, 0f, _currentStateInfo.ArrowRotationAngle);
                    }
                }
                else if (_currentStateInfo.ShowArrow && _currentElement != null)
                {
                    _arrow.SetVisible(true);

                    // ArrowOffset shifts the arrow vertically from the element's PositionInCanvas;
                    // an offset of 50 puts it 50 units above. UseLocalSpace decides whether that
                    // point is applied as localPosition or as world position.
                    if (_currentStateInfo.UseLocalSpace)
                    {
                        _arrow.RectTransform.localPosition = _currentElement.PositionInCanvas +
                                                             new Vector2(0f, _currentStateInfo.ArrowOffset);
                    }
                    else
                    {
                        _arrow.RectTransform.position = _currentElement.PositionInCanvas +
                                                        new Vector2(0f, _currentStateInfo.ArrowOffset);
                    }
                }
            }

            // Each extra tagged object gets a highlight that is destroyed at state end and a hole
            // material. Each such object must carry a TutorialUIElement.
            if (!_currentStateInfo.SelectUIElemetsTag.IsNullOrEmpty())
            {
                var elements = GameObject.FindGameObjectsWithTag(_currentStateInfo.SelectUIElemetsTag);

                foreach (var el in elements)
                {
                    var hightLight = Game.AssetsManager.AddObject<UIColorStyle>(PrefabNames.HightLightTutorWithoutShadowObj, el.transform);
                    _objectsToDestroy.Add(hightLight.gameObject);
                    el.GetComponent<TutorialUIElement>().SetHoleMaterial();
                }
            }

            Debug.Log("[TutorialController] StateCompleteServerEvent = " + _currentStateInfo.StateCompleteServerEvent +
                      " ;");

            // Enum.Parse throws for a name that is not a ServerEvent member. That error is only
            // logged, so the state must then complete some other way.
            if (!_currentStateInfo.StateCompleteServerEvent.IsNullOrEmpty())
            {
                try
                {
                    _curStateServerEvent =
                        (ServerEvent) Enum.Parse(typeof(ServerEvent), _currentStateInfo.StateCompleteServerEvent);

                    Game.ServerEventSystem.Add(_curStateServerEvent, CompleteCurState);
                }
                catch (SystemException se)
                {
                    Debug.LogError(se.Message + "/n" + se.StackTrace);
                }
            }

            // A state already Complete, for example from restored progress, stays Complete, and
            // the wait at the end of this method returns at once.
            if (_currentStateInfo.State != TutorialStepState.Complete)
            {
                _currentStateInfo.State = TutorialStepState.InProgress;
            }

            // Input is released only after the overlay is built, so the player cannot click before
            // the target is ready.
            _inputLocker.SetActive(false);

            Debug.Log("[TutorialController] CallMethodWhenStart = " + _currentStateInfo.CallMethodWhenStart + " ;");

            // The start hook runs last, so it can use _currentElement and the highlights set up
            // above.
            if (!_currentStateInfo.CallMethodWhenStart.IsNullOrEmpty())
            {
                gameObject.SendMessage(_currentStateInfo.CallMethodWhenStart);
            }

            // WaitUntil checks the condition once per frame. CompleteCurState sets State to
            // Complete.
            yield return new WaitUntil(() => _currentStateInfo.State == TutorialStepState.Complete);
        }

        /// <summary>
        /// Marks the running chain done and reports it to the server. Callers use it for states
        /// flagged CompleteThisChain, for a missing target element, and for a missing pack reward.
        /// </summary>
        private void CompleteChain()
        {
            Debug.Log("[TutorialController] CompleteChain _currentChain.Name = " + _currentChain.Name);

            _currentChain.Complete = true;
            Game.ServerEventSystem.Request(ServerEvent.UpdateTutorialProgress,
                Game.ServerEventSystem.Protocol.GetTutorialUpdateState(_currentChain.Name));
        }

        private void ShowBg(bool IsBgVisible)
        {
            if (IsBgVisible)
            {
                _dimmingBgAnimator.gameObject.SetActive(true);
                _dimmingBgAnimator.SetTrigger("Play");
            }
            else
            {
                _dimmingBgAnimator.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Adapter with the signature that server-event callbacks need.
        /// </summary>
        private void CompleteCurState(object obj)
        {
            Debug.Log("[TutorialController] server event complete state");
            CompleteCurState();
        }

        /// <summary>
        /// The order of steps matters. The locker goes on first so nothing is clicked before the
        /// next state. The end hook runs before the state objects are destroyed, so it still sees
        /// them. Complete is set before the one-shot cleanups run, and ResetObjectsState runs last.
        /// </summary>
        private void CompleteCurState()
        {
            Debug.Log("[TutorialController] CompleteCurState()");

            // Stays locked while the tutorial runs. The next DoState unlocks it once its overlay
            // is ready.
            _inputLocker.SetActive(!IsTutorialComplete);

            if (!_currentStateInfo.StateCompleteServerEvent.IsNullOrEmpty())
            {
                Game.ServerEventSystem.Remove(_curStateServerEvent, CompleteCurState);
            }

            if (_currentElement != null && !_currentStateInfo.SaveTutorObjState)
            {
                _currentElement.SetDefaultMaterial();
                _currentElement.OnClick -= CompleteCurState;
            }

            Debug.Log("[TutorialController] CallMethodWhenEnd = " + _currentStateInfo.CallMethodWhenEnd + " ;");

            if (!_currentStateInfo.CallMethodWhenEnd.IsNullOrEmpty())
            {
                gameObject.SendMessage(_currentStateInfo.CallMethodWhenEnd);
            }

            // Highlights and fake holes are owned by the current state and destroyed together
            // here; anything added to the list must be safe to Destroy at state end.
            foreach (var obj in _objectsToDestroy)
            {
                Destroy(obj);
            }

            _objectsToDestroy.Clear();

            if (_currentStateInfo.CompleteThisChain)
            {
                CompleteChain();
            }

            // This releases the WaitUntil in DoState on its next check, so StartChain advances on
            // a later frame, not within this call.
            _currentStateInfo.State = TutorialStepState.Complete;

            // Cleanups run once and are then discarded. Lambdas added by the next state's hooks
            // start a new list.
            if (OnCompleteCurrentState != null)
            {
                OnCompleteCurrentState();
                OnCompleteCurrentState = null;
            }

            // SaveTutorObjState keeps the current overlay and element material into the next
            // state.
            if (!_currentStateInfo.SaveTutorObjState)
            {
                ResetObjectsState();
            }
        }

        /// <summary>
        /// Starts the tutorial the first time a scene named "Main" loads after Awake or Reinit.
        /// Later loads are ignored.
        /// </summary>
        private void OnLevelFinishedLoading(Scene scene, LoadSceneMode mode)
        {
            if (scene.name.Equals("Main") && !_tutorialStart)
            {
                StartCoroutine(StartTutorial());
            }
        }

        /// <summary>
        /// Hook that unpauses the running match.
        /// </summary>
        public void ResumPlayMatch()
        {
            Game.State.Match.Pause = false;
        }

        /// <summary>
        /// Requires at least one entry in SponsorPacks, because only index 0 is checked. If that
        /// pack is still opening, the skip button becomes the clickable target and a timer listener
        /// watches the opening. Otherwise the state completes at once.
        /// </summary>
        public void CheckPackState()
        {
            var pack = Game.State.SponsorPacksManager.SponsorPacks[0];

            if (pack == null)
            {
                Debug.LogError("Null Reference! Cant check pack state ! Pack is null !");
                return;
            }

            if (pack.GetPackState() == PackState.OpeningInProgress)
            {
                _pack = pack;

                // The skip button must be in the scene with an ITutorialElement, because the
                // results of Find and GetComponent are used without a check.
                var tutElement = GameObject.FindGameObjectWithTag(SPONSOR_PACK_SKIP_BTN_TAG)
                    .GetComponent<ITutorialElement>();

                tutElement.GameObject.layer = LayerMask.NameToLayer(TUTORIAL_UI_LAYER);

                tutElement.SetHoleMaterial();
                tutElement.OnClick += CompleteCurState;

                // Cleanup for either way of finishing: skip click or opening done. It unhooks the
                // click and the timer listener and clears _pack.
                OnCompleteCurrentState += () =>
                {
                    tutElement.OnClick -= CompleteCurState;
                    Game.Timer.RemoveEventListener(0, OnTimerTick);
                    _pack = null;
                };

                Game.Timer.AddEventListener(0, OnTimerTick);
            }
            else
            {
                CompleteStateIf();
            }
        }

        public void EnableDrag()
        {
            CustomInputSystem.DisableLeftMouseDrag = false;
        }

        public void DisableDrag()
        {
            CustomInputSystem.DisableLeftMouseDrag = true;
        }

        /// <summary>
        /// Polls the pack on each timer event. Once it has left OpeningInProgress, the state
        /// completes, and the cleanup from CheckPackState also unregisters this handler and clears
        /// _pack.
        /// </summary>
        private void OnTimerTick(ExtentionBehaviour.CallEventArgs obj)
        {
            if (_pack.GetPackState() == PackState.OpeningInProgress)
            {
                return;
            }

            CompleteStateIf();
            Game.Timer.RemoveEventListener(0, OnTimerTick);
        }

        /// <summary>
        /// The camera shifter's graphic stops catching raycasts, so the camera cannot be dragged.
        /// The camera point is then moved to its fixed tutorial position.
        /// </summary>
        public void DisableCameraShifter()
        {
            Game.CameraShifter.GetComponent<NonDrawingGraphic>().raycastTarget = false;

            SetCameraPointPosition();
        }

        public void EnableCameraShifter()
        {
            Game.CameraShifter.GetComponent<NonDrawingGraphic>().raycastTarget = true;
        }

        public void ShowTeamNameWindow()
        {
            Game.WindowsManager.OpenWindow<GenerateTeamWindow>(PrefabNames.GenerateTeamWindow);
        }

        /// <summary>
        /// Opens the form window in its tutorial styling.
        /// </summary>
        public void ShowChangeFormWindow()
        {
            var window = Game.WindowsManager.OpenWindow<ChangeFormWindow>(PrefabNames.ChangeFormWindow);
            window.SetupTutorialStyle();
        }

        /// <summary>
        /// Drops the camera focus and closes the windows. CloseAllWindows also locks left drag
        /// again.
        /// </summary>
        public void UnFocusFromBuildig()
        {
            Game.CameraShifter.UnFocus();
            CloseAllWindows();
        }

        public void OpenPvpLeagueWindow()
        {
            StartCoroutine(OpenWindowWhenMainSceneLoad(PrefabNames.PvpLeagueWindow));
        }

        /// <summary>
        /// Yields before each check, so the window opens no earlier than the next frame, even when
        /// "Main" is already the active scene.
        /// </summary>
        private static IEnumerator OpenWindowWhenMainSceneLoad(PrefabNames window)
        {
            Scene scene;

            do
            {
                yield return null;
                scene = SceneManager.GetActiveScene();
            } while (!scene.name.Equals("Main"));

            Game.WindowsManager.OpenWindow(window);
        }

        /// <summary>
        /// Moves the cutout onto the current element, snapped to the canvas pixel grid by
        /// PixelAdjustPoint, and sizes it from the element's sizeDelta. Requires _currentElement
        /// from this state's tag.
        /// </summary>
        public void CutSkipTrainingBtn()
        {
            Vector3 canvasPos = RectTransformUtility.PixelAdjustPoint(_currentElement.GameObject.transform.position, transform, Canvas);
            _playerCellSpikeHole.position = canvasPos;
            Vector2 size = _currentElement.GameObject.GetComponent<RectTransform>().sizeDelta;
            _playerCellSpikeHole.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, size.x);
            _playerCellSpikeHole.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, size.y);
            _playerCellSpikeHole.gameObject.SetActive(true);

            OnCompleteCurrentState += () =>
            {
                _playerCellSpikeHole.gameObject.SetActive(false);
            };
        }

        /// <summary>
        /// Like CutSkipTrainingBtn, but it targets the tagged training cell and keeps the cutout's
        /// current size.
        /// </summary>
        public void CutTrainingPlayerCell()
        {
            var trainingGo = GameObject.FindGameObjectWithTag(TRAINING_PLAYER_CELL);
            var trainingRt = trainingGo.GetComponent<RectTransform>();

            var canvasPos = RectTransformUtility.PixelAdjustPoint(trainingRt.position, transform, Canvas);
            _playerCellSpikeHole.position = canvasPos;

            _playerCellSpikeHole.gameObject.SetActive(true);

            OnCompleteCurrentState += () =>
            {
                _playerCellSpikeHole.gameObject.SetActive(false);
            };
        }

        /// <summary>
        /// Hook for the push chain. It starts the in-app support SDK with the current language,
        /// logs in with the profile id, display name and email, registers local notifications and
        /// starts push messaging.
        /// </summary>
        public void InitPush()
        {
            HelpshiftHandler.Init();
            HelpshiftHandler.SetSdkLanguage(Localization.Language);
            HelpshiftHandler.Login(Game.DetailedProfile.ProfileId.ToString(), 
                Game.DetailedProfile.DisplayName,
                ServerConnection.Connect.SFSProfileRoster.GetEmail());

            Game.LocalNotifications.RegisterLocalNotification();
            FirebaseHandler.Init();

            Debug.Log("[TutorialController] InitPush !!!!!!!!!!!!!!!!!!!!!!!!!!!!");
        }

        /// <summary>
        /// Asks the server to fill the tutorial buildings and mirrors that locally. Only buildings
        /// with id 3 (money) or 2 (XP) that are Complex are filled. For example, building id 3 as
        /// Complex is filled, while id 2 that is not Complex is skipped.
        /// </summary>
        public void SendAddResourceToServer()
        {
            Game.ServerEventSystem.Request(ServerEvent.FillTutorialBuildingResources, null);

            foreach (var building in Game.State.BuildingsManager.Buildings)
            {
                var complex = building as Complex;
                if (building.Parameters.Id == MONEY_BUILDING_ID || building.Parameters.Id == XP_BUILDING_ID)
                {
                    if (complex != null)
                    {
                        complex.FullFill();
                    }
                }
            }
        }

        /// <summary>
        /// Makes the money bubble unclickable and disables its tutorial behaviour. If the bubble is
        /// absent, it only logs, and the camera point is not moved.
        /// </summary>
        public void DisableCollectMoneyBubble()
        {
            var moneyGo = GameObject.FindGameObjectWithTag(MONEY_BUBBLE_TAG);

            if (moneyGo == null)
            {
                Debug.LogWarning("DisableCollectMoneyBubble cant find money buble whith tag " + MONEY_BUBBLE_TAG);
                return;
            }

            moneyGo.GetComponent<Image>().raycastTarget = false;
            moneyGo.GetComponent<TutorialUIElement>().enabled = false;

            SetCameraPointPosition();
        }

        /// <summary>
        /// Leaves only the money bubble clickable. The XP bubble is switched off until the state
        /// ends, when the cleanup restores it. Both bubbles must exist.
        /// </summary>
        public void CollectMoneyStartState()
        {
            DisableCameraShifter();

            var moneyGo = GameObject.FindGameObjectWithTag(MONEY_BUBBLE_TAG);
            moneyGo.GetComponent<Image>().raycastTarget = true;
            moneyGo.GetComponent<TutorialUIElement>().enabled = true;

            var xpGo = GameObject.FindGameObjectWithTag(XP_BUBBLE_TAG);
            xpGo.GetComponent<Image>().raycastTarget = false;
            xpGo.GetComponent<TutorialUIElement>().enabled = false;

            OnCompleteCurrentState += () =>
            {
                xpGo.GetComponent<Image>().raycastTarget = true;
                xpGo.GetComponent<TutorialUIElement>().enabled = true;
            };
        }

        /// <summary>
        /// Closing all windows also brings the bottom menu back and locks left drag again.
        /// </summary>
        public void CloseAllWindows()
        {
            Game.WindowsManager.CloseWindows(true);
            Game.WindowsManager.BottomMenu.ShowWithAnimation();

            CustomInputSystem.DisableLeftMouseDrag = true;
        }

        /// <summary>
        /// Delegates to TutorData, so it works for any chain name known there.
        /// </summary>
        private bool GetChainComplete(string chainName)
        {
            return _data.IsChainComplete(chainName);
        }

        public bool IsPushNotificationComplete()
        {
            return GetChainComplete(PUSH_NOTIFICATION_CHAIN_NAME_KEY);
        }

        /// <summary>
        /// Attached to the play button by DisablePlayMatchBtnLogic. It subscribes to the server
        /// response before creating the match against the tutorial bot.
        /// </summary>
        private void GetDefaultBotAndShowBuilder()
        {
            Debug.Log("[TutorialController] GetDefaultBotAndShowBuilder");

            Game.ServerEventSystem.Add(ServerEvent.PvpLeagueStartTutorialMatch, OnPvpOpponentReceived);
            Game.State.Match.CreateMatch(TUTORIAL_BOT_ID, GameLogic.MatchType.PvPLeague);
        }

        /// <summary>
        /// One-shot: it unsubscribes first. Without an opponent team, it returns and leaves the
        /// state open. Otherwise it opens the team builder before completing the state.
        /// </summary>
        private void OnPvpOpponentReceived(object obj)
        {
            Debug.Log("[TutorialController] OnPvpOpponentReceived");

            Game.ServerEventSystem.Remove(ServerEvent.PvpLeagueStartTutorialMatch, OnPvpOpponentReceived);

            if (Game.State.Match.OpponentTeam == null)
            {
                Debug.LogWarning(new ArgumentException("[TutorialController] Opponent team is null!!!"));
                return;
            }

            Game.WindowsManager.OpenWindow(PrefabNames.TeamBuilder, Builder.BuilderType.BeforeMatch);

            Debug.Log("[TutorialController] OnPvpOpponentReceived end");

            CompleteStateIf();
        }

        /// <summary>
        /// The play button's normal behaviour is disabled, and its click now creates the bot match
        /// instead of completing the state. OnPvpOpponentReceived completes the state later. The
        /// element is captured so the cleanup unhooks the same object whatever _currentElement
        /// holds by then.
        /// </summary>
        public void DisablePlayMatchBtnLogic()
        {
            var btn = _currentElement.GameObject.GetComponent<MainBottomMenuButton>();
            btn.enabled = false;

            _currentElement.OnClick -= CompleteCurState;
            _currentElement.OnClick += GetDefaultBotAndShowBuilder;

            var playElement = _currentElement;
            OnCompleteCurrentState += () =>
            {
                playElement.OnClick -= GetDefaultBotAndShowBuilder;
            };

            ClearFormation();
        }

        /// <summary>
        /// Disables the current element's bottom menu button. OpenAchievements enables it again.
        /// </summary>
        public void DisableQuestBtnRaycast()
        {
            var btn = _currentElement.GameObject.GetComponent<MainBottomMenuButton>();
            btn.enabled = false;
        }

        public void SetNullMaterialToElement()
        {
            _currentElement.GameObject.GetComponent<Image>().material = null;
        }

        /// <summary>
        /// Also enables the bottom menu button that DisableQuestBtnRaycast turned off, when a
        /// current element exists.
        /// </summary>
        public void OpenAchievements()
        {
            Game.WindowsManager.OpenWindow<QuestsWindow>(PrefabNames.QuestsWindow, 1);

            if (_currentElement != null)
            {
                var btn = _currentElement.GameObject.GetComponent<MainBottomMenuButton>();
                btn.enabled = true;
            }
        }

        /// <summary>
        /// A stored id of -1 means no pack player was saved, and the whole chain is then marked
        /// complete. An id not on the team opens nothing and leaves the state waiting.
        /// </summary>
        public void OpenPackFootballerReward()
        {
            var playerId = PlayerPrefs.GetInt(PLAYER_ID_FROM_PACK_PREFS_KEY, -1);

            if (playerId == -1)
            {
                Debug.LogWarning("[TutorialController] PLAYER_ID_FROM_PACK_PREFS_KEY = -1");
                CompleteChain();
                return;
            }

            var player = Game.State.Team.GetPlayer(playerId);

            if (player != null)
            {
                Game.WindowsManager.OpenWindow(PrefabNames.FootballerAnimationWindow, player);
            }
        }

        public void GivePlayerInjury()
        {
            StartCoroutine(GiveRandomPlayerInjury());
        }

        /// <summary>
        /// After the end of the frame, it picks the first player in TeamList order who neither is
        /// listed as GK nor plays GK now. That player is remembered and drag is enabled. If no
        /// player qualifies, nothing changes.
        /// </summary>
        private IEnumerator GiveRandomPlayerInjury()
        {
            yield return new WaitForEndOfFrame();

            foreach (var player in Game.State.Team.TeamList)
            {
                if (player.Position != Positions.GK && player.CurrentPositionOnField != Positions.GK)
                {
                    _subsStatePlayer = player;
                    _substitutionState = true;
                    CustomInputSystem.DisableLeftMouseDrag = false;

                    Debug.Log("[TutorialController] Injury kicker name = " + player.FullName);
                    break;
                }
            }
        }

        /// <summary>
        /// Puts the foreground material on the tagged avatar cell's image.
        /// </summary>
        public void AddElementScriptOnAvatar()
        {
            var avatarRectTr = GameObject.FindGameObjectWithTag(BUILDER_PLAYER_AVATAR_CELL_TAG)
                .GetComponent<RectTransform>();

            var material =
                Game.AssetsManager.GetResource<Material>(ResourceNames.ForegroundMaterial, string.Empty);

            avatarRectTr.GetComponent<Image>().material = material;
        }

        /// <summary>
        /// Uses the first tagged builder player cell and the avatar cell. Both get the foreground
        /// material and the tutorial layer. The hand ping-pongs from cell to avatar, a line joins
        /// them, and the parent scroll and shade are disabled. Two highlights with their arrows
        /// hidden (styles 0 and 1) are destroyed with the state, and the cleanup clears both
        /// materials.
        /// </summary>
        public void SetupSebstitutionUI()
        {
            var avatarRectTr = GameObject.FindGameObjectWithTag(BUILDER_PLAYER_AVATAR_CELL_TAG)
                .GetComponent<RectTransform>();

            var playerCellRectTr = GameObject.FindGameObjectsWithTag(BUILDER_PLAYER_CELL_TAG)[0]
                .GetComponent<RectTransform>();

            var material =
            Game.AssetsManager.GetResource<Material>(ResourceNames.ForegroundMaterial, string.Empty);
            playerCellRectTr.GetComponent<Image>().material = material;

            playerCellRectTr.gameObject.SetLayer(LayerMask.NameToLayer(TUTORIAL_UI_LAYER));
            avatarRectTr.gameObject.SetLayer(LayerMask.NameToLayer(TUTORIAL_UI_LAYER));

            _handController.StartAnimate(playerCellRectTr.position, avatarRectTr.position,
                WrapMode.PingPong, TutorialHandController.MoveDirection.Right, 0f);

            _uiLine.SetPoints(playerCellRectTr, avatarRectTr);

            var scroll = playerCellRectTr.GetComponentInParent<ScrollRect>();
            scroll.enabled = false;

            var scrollRectShade = playerCellRectTr.GetComponentInParent<ScrollRectShade>();
            scrollRectShade.enabled = false;

            var hightLight1 = Game.AssetsManager.AddObject<UIColorStyle>(PrefabNames.HightLightTutorWithoutShadowObj, avatarRectTr);
            hightLight1.transform.GetChild(0).gameObject.SetActive(false);
            hightLight1.UpdateStyle(0);

            _objectsToDestroy.Add(hightLight1.gameObject);

            var canvas = hightLight1.GetComponent<Canvas>();
            canvas.overrideSorting = true;
            canvas.sortingOrder = STYLE_SORTING_ORDER;

            var hightLight2 = Game.AssetsManager.AddObject<UIColorStyle>(PrefabNames.HightLightTutorShadowObj, playerCellRectTr);
            hightLight2.transform.GetChild(0).gameObject.SetActive(false);
            hightLight2.UpdateStyle(1);

            _objectsToDestroy.Add(hightLight2.gameObject);

            canvas = hightLight2.GetComponent<Canvas>();
            canvas.overrideSorting = true;
            canvas.sortingOrder = STYLE_SORTING_ORDER;

            OnCompleteCurrentState += () =>
            {
                playerCellRectTr.GetComponent<Image>().material = null;
                avatarRectTr.GetComponent<Image>().material = null;
            };
        }

        /// <summary>
        /// Freezes the current element's parent scroll view until the state ends.
        /// </summary>
        public void DisableElementScrollRect()
        {
            var scroll = _currentElement.GameObject.GetComponentInParent<ScrollRect>();
            scroll.enabled = false;

            OnCompleteCurrentState += () =>
            {
                scroll.enabled = true;
            };
        }

        /// <summary>
        /// Returns the first builder cell to the "UI" layer, clears the chosen player's injury and
        /// locks drag again. It requires GiveRandomPlayerInjury to have chosen a player.
        /// </summary>
        public void EndSubstitutionState()
        {
            GameObject.FindGameObjectsWithTag(BUILDER_PLAYER_CELL_TAG)[0].gameObject.SetLayer(LayerMask.NameToLayer("UI"), true);
            _subsStatePlayer.Injury = InjuryType.None;
            _substitutionState = false;

            CustomInputSystem.DisableLeftMouseDrag = true;

            _handController.StopAnimation();
            _uiLine.Reset();
        }

        /// <summary>
        /// Empties the before-match formation's players on field.
        /// </summary>
        private static void ClearFormation()
        {
            Game.State.Team.BeforeMatchFormation.PlayersOnField.Clear();
        }

        /// <summary>
        /// Arms OnMatchEnd. Each arming completes at most one state.
        /// </summary>
        public void AwaitMatchEnd()
        {
            _awaitMatchEnd = true;
        }

        /// <summary>
        /// Calls made without arming are ignored.
        /// </summary>
        public void OnMatchEnd()
        {
            if (_awaitMatchEnd)
            {
                _awaitMatchEnd = false;
                CompleteStateIf();
            }
        }

        /// <summary>
        /// Combines the profile highlights and holes with a highlight on the goalkeeper technique
        /// element. The cleanup resets the arrow and returns the cancel training button, if
        /// present, to the "UI" layer.
        /// </summary>
        public void SetupPlayerTrainingUI()
        {
            SetupHightLightElements();
            SetupHoleElements();

            var goalKeeper = GameObject.FindGameObjectWithTag(GOALKEEPER_TECHNIQUE_TAG);
            var hightLight1 = Game.AssetsManager.AddObject<UIColorStyle>(PrefabNames.HightLightTutorShadowObj, goalKeeper.transform);
            hightLight1.transform.GetChild(0).gameObject.SetActive(false);
            hightLight1.UpdateStyle(1);
            _objectsToDestroy.Add(hightLight1.gameObject);

            OnCompleteCurrentState += () =>
            {
                _arrow.SetPositionAndRotation(new Vector2(0f, 0f), 0);

                var cancelTrainingBtn =
                    GameObject.FindGameObjectWithTag(CANCEL_TRAINING_PLAYER_BTN_TAG);

                if (cancelTrainingBtn != null)
                {
                    cancelTrainingBtn.SetLayer(LayerMask.NameToLayer("UI"), true);
                }
            };
        }

        /// <summary>
        /// Each hole element gets the hole material and a highlight with its arrow hidden. The
        /// cleanup clears each element's material.
        /// </summary>
        public void SetupHoleElements()
        {
            var holes = GameObject.FindGameObjectsWithTag(PLAYER_PROFILE_HOLE_ELEMENTS_TAG);

            foreach (var go in holes)
            {
                Debug.Log("Tutorial go.name = " + go.name);

                go.GetComponent<ITutorialElement>().SetHoleMaterial();

                var hightLight = Game.AssetsManager.AddObject<UIColorStyle>(PrefabNames.HightLightTutorWithoutShadowObj, go.transform);
                hightLight.transform.GetChild(0).gameObject.SetActive(false);
                hightLight.UpdateStyle(1);
                _objectsToDestroy.Add(hightLight.gameObject);

                var tempGo = go;

                OnCompleteCurrentState += () =>
                {
                    tempGo.GetComponent<Image>().material = null;
                };
            }
        }

        /// <summary>
        /// Same treatment as SetupHoleElements, but for the highlight-tagged profile elements.
        /// </summary>
        public void SetupHightLightElements()
        {
            var holes = GameObject.FindGameObjectsWithTag(PLAYER_PROFILE_HIGHT_LIGHT_ELEMENTS_TAG);

            foreach (var go in holes)
            {
                Debug.Log("Tutorial go.name = " + go.name);

                go.GetComponent<ITutorialElement>().SetHoleMaterial();
                
                var tempGo = go;

                OnCompleteCurrentState += () =>
                {
                    tempGo.GetComponent<Image>().material = null;
                };

                var hightLight = Game.AssetsManager.AddObject<UIColorStyle>(PrefabNames.HightLightTutorWithoutShadowObj, go.transform);
                hightLight.transform.GetChild(0).gameObject.SetActive(false);
                hightLight.UpdateStyle(1);
                _objectsToDestroy.Add(hightLight.gameObject);
            }
        }

        /// <summary>
        /// Cuts holes for the level and talent elements and highlights both. The cleanup restores
        /// their default materials, and the highlights go with the other state objects.
        /// </summary>
        public void CutTrainingPlayerElements()
        {
            var level = GameObject.FindGameObjectWithTag(PLAYER_LEVEL_TAG);
            var talent = GameObject.FindGameObjectWithTag(PLAYER_TALENT_TAG);

            level.GetComponent<ITutorialElement>().SetHoleMaterial();
            talent.GetComponent<ITutorialElement>().SetHoleMaterial();

            var levelHightLight = Game.AssetsManager.AddObject<UIColorStyle>(PrefabNames.HightLightTutorWithoutShadowObj, level.transform);
            levelHightLight.transform.GetChild(0).gameObject.SetActive(false);
            levelHightLight.UpdateStyle(1);
            _objectsToDestroy.Add(levelHightLight.gameObject);

            var talentHightLight = Game.AssetsManager.AddObject<UIColorStyle>(PrefabNames.HightLightTutorWithoutShadowObj, talent.transform);
            talentHightLight.transform.GetChild(0).gameObject.SetActive(false);
            talentHightLight.UpdateStyle(1);
            _objectsToDestroy.Add(talentHightLight.gameObject);

            OnCompleteCurrentState += () =>
            {
                level.GetComponent<ITutorialElement>().SetDefaultMaterial();
                talent.GetComponent<ITutorialElement>().SetDefaultMaterial();
            };
        }

        /// <summary>
        /// Resets the half-time formation's general tactic to 0.
        /// </summary>
        public void ResetGeneralTactic()
        {
            Game.State.Team.HalfTimeFormation.Strategy.GeneralTactic = 0;
        }

        /// <summary>
        /// Allows drag so the tactic box can be adjusted. The highlight's GraphicRaycaster is
        /// destroyed so the highlight does not intercept the drag. The hand moves between the From
        /// and To children of the box's "TutorialTacticHandPositions" child, which must exist.
        /// </summary>
        public void SetupTacticUIFirst()
        {
            CustomInputSystem.DisableLeftMouseDrag = false;

            var tacticBoxGo = GameObject.FindGameObjectWithTag(TACTICS_BOX_TAG);
            var hightLight = Game.AssetsManager.AddObject<UIColorStyle>(PrefabNames.HightLightTutorShadowObj, tacticBoxGo.transform);
            hightLight.transform.GetChild(0).gameObject.SetActive(false);
            hightLight.UpdateStyle(1);
            Object.Destroy(hightLight.GetComponent<GraphicRaycaster>());

            tacticBoxGo.GetComponent<ITutorialElement>().SetHoleMaterial();

            var handPositions = tacticBoxGo.transform.Find("TutorialTacticHandPositions");
            var handFromTransform = handPositions.Find("From").position;
            var handToTransform = handPositions.Find("To").position;

            _handController.StartAnimate(handFromTransform, handToTransform, WrapMode.PingPong,
                TutorialHandController.MoveDirection.Right, 0f);

            // This highlight is not in _objectsToDestroy, so the cleanup destroys it itself and
            // locks drag again.
            OnCompleteCurrentState += () =>
            {
                tacticBoxGo.GetComponent<Image>().material = null;
                Destroy(hightLight.gameObject);
                CustomInputSystem.DisableLeftMouseDrag = true;
            };
        }

        /// <summary>
        /// Sends the tactics box back to the "UI" layer and moves the highlight and hole to the
        /// pressing box. The cleanup removes them.
        /// </summary>
        public void SetupTacticUISecond()
        {
            GameObject.FindGameObjectWithTag(TACTICS_BOX_TAG).gameObject.SetLayer(LayerMask.NameToLayer("UI"), true);

            var pressingBoxGo = GameObject.FindGameObjectWithTag(PRESSING_BOX_TAG);
            var hightLight = Game.AssetsManager.AddObject<UIColorStyle>(PrefabNames.HightLightTutorShadowObj, pressingBoxGo.transform);
            hightLight.UpdateStyle(1);
            Object.Destroy(hightLight.GetComponent<GraphicRaycaster>());

            var holeElement = pressingBoxGo.GetComponent<ITutorialElement>();
            holeElement.SetHoleMaterial();

            OnCompleteCurrentState += () =>
            {
                pressingBoxGo.GetComponent<Image>().material = null;
                Destroy(hightLight.gameObject);
            };
        }

        public void OpenTeamList()
        {
            Game.WindowsManager.OpenWindow(PrefabNames.TeamWindow);
        }

        /// <summary>
        /// Uses the ITutorialElement found on the tagged object or one of its parents. The arrow is
        /// shown at the tagged rect's position, and the cleanup resets and hides it and restores
        /// the default material.
        /// </summary>
        public void HightLightTop11()
        {
            var topElement = GameObject.FindGameObjectWithTag(HIGHTLIGHT_TOP11_TAG);

            var tElement = topElement.GetComponentInParent<ITutorialElement>();

            tElement.SetHoleMaterial();

            _arrow.SetVisible(true);
            _arrow.SetPositionAndRotation(topElement.GetComponent<RectTransform>().position, 180f, -150f);

            OnCompleteCurrentState += () =>
            {
                _arrow.Reset();
                _arrow.SetVisible(false);

                tElement.SetDefaultMaterial();
            };
        }

        /// <summary>
        /// Every choose button moves to the tutorial layer and completes the state on click. Every
        /// opponent cell gets a highlight and a hole. An element without ITutorialElement is
        /// logged, and the rest of the setup is stopped.
        /// </summary>
        public void SetupChooseOpponentState()
        {
            var buttons = GameObject.FindGameObjectsWithTag(CHOOSE_OPPONENT_BTN_TAG);

            if (buttons == null)
            {
                Debug.LogException(new NullReferenceException("Can't find Btn!"));
                return;
            }

            foreach (var btn in buttons)
            {
                btn.SetLayer(LayerMask.NameToLayer(TUTORIAL_UI_LAYER), true);

                var btnTElement = btn.GetComponent<ITutorialElement>();

                if (btnTElement == null)
                {
                    Debug.LogException(new NullReferenceException("Choose btn doesn't contain ITutorialElement behaviour!"));
                    return;
                }

                btnTElement.OnClick += CompleteCurState;
                OnCompleteCurrentState += () =>
                {
                    btnTElement.OnClick -= CompleteCurState;
                };
            }

            var opponentCells = GameObject.FindGameObjectsWithTag(CHOOSE_OPPONENT_CELL_TAG);

            foreach (var cell in opponentCells)
            {
                var tElementCell = cell.GetComponent<ITutorialElement>();

                if (tElementCell == null)
                {
                    Debug.LogException(new NullReferenceException("Opponent cell doesn't contain ITutorialElement behaviour!"));
                    return;
                }

                var style = Game.AssetsManager.AddObject<UIColorStyle>(PrefabNames.HightLightTutorWithoutShadowObj, cell.transform);
                style.transform.GetChild(0).gameObject.SetActive(false);
                style.UpdateStyle(0);
                tElementCell.SetHoleMaterial();

                OnCompleteCurrentState += () =>
                {
                    Destroy(style.gameObject);
                };
            }
        }

        /// <summary>
        /// These hooks complete whatever state is current, with no id check, unless the tutorial is
        /// complete.
        /// </summary>
        public void OnRewardWindowShow()
        {
            CompleteStateIf();
        }

        public void OnRewardWindowAnimationEnd()
        {
            CompleteStateIf();
        }

        /// <summary>
        /// Completes the state only during the substitution step and logs an error otherwise.
        /// </summary>
        public void OnSwapAvatarsOnField()
        {
            if (SubstitutionState)
            {
                CompleteStateIf();
            }
            else
            {
                Debug.LogError("[TutorialController] SwapAvatarsOnField cant finish state!!" +
                               "   Not Substitution State now !" );
            }
        }

        /// <summary>
        /// Clears events, input flags, coroutines and overlays, so the next load of "Main" starts
        /// the tutorial again. It does not reload TutorData, so that still takes Init or
        /// UpdateDataFromProfile.
        /// </summary>
        public void Reinit()
        {
            _tutorialStart = false;

            OnCompleteCurrentState = null;
            OnTutorialComplete = null;

            CustomInputSystem.DisableMouseRightButton = false;
            CustomInputSystem.DisableScroll = false;
            CustomInputSystem.DisableLeftMouseDrag = false;

            StopAllCoroutines();

            ResetObjectsState();
        }

        public void EndPlayerSkillsState()
        {
            CompleteStateIf();
        }

        public void OnGeneralTacticOverloadSetup()
        {
            CompleteStateIf();
        }

        /// <summary>
        /// Spawns the fake hole image under the given parent and returns its GameObject for the
        /// caller to track.
        /// </summary>
        private GameObject AddFakeImageHole(GameObject parent)
        {
            return Game.AssetsManager.AddObject<Image>(PrefabNames.FakeBottomImageHole, parent.transform)
                .gameObject; ;
        }

        public void OnManagerLvlUp()
        {
            CompleteStateIf();
        }

        public void OnFootballerPackOpen()
        {
            CompleteStateIf();
        }

        public void ViewerReadyShowMatch()
        {
            CompleteStateIf();
        }

        public void TeamBuilderOpened()
        {
            CompleteStateIf();
        }

        /// <summary>
        /// Completes the state only while the current state is AwaitPvPLeagueWindow.
        /// </summary>
        public void PvpLeagueWindowOpen()
        {
            CompleteStateIf(AWAIT_PVP_LEAGUE_WINDOW_ID);
        }

        public void MatchStatisticWindowAnimatioEnd()
        {
            CompleteStateIf();
        }

        /// <summary>
        /// Completes the state only when the current state id is "44a".
        /// </summary>
        public void TaskRowAnimatioEnd()
        {
            CompleteStateIf("44a");
        }

        public TutorChain GetHelpStateInfo(string helpChainName)
        {
            return _data.GetHelpChain(helpChainName);
        }

        public void WorldTournamentScheduleWindowOpen()
        {
            CompleteStateIf("Await WT open");
        }

        /// <summary>
        /// The window can open before the chain reaches its waiting state. In that case a coroutine
        /// retries each frame until the id matches. StopAllCoroutines in Reinit or at the end of
        /// the last chain also ends that loop.
        /// </summary>
        public void PvPTournamentScheduleWindowOpen()
        {
            if (IsTutorialComplete)
            {
                return;
            }

            if (!CompleteStateIf("Await PvPTournamentSchedule open"))
            {
                StartCoroutine(AwaitPVPTourScheduleOpen());
            }
        }

        private IEnumerator AwaitPVPTourScheduleOpen()
        {
            while (!CompleteStateIf("Await PvPTournamentSchedule open"))
            {
                yield return null;
            }

            Debug.Log("[TutorialController] TourScheduleOpen state complete");
        }

        #region Helpers Logic

        /// <summary>
        /// Returns false once the tutorial is complete, except during help chains. With no name it
        /// always completes the current state. With a name it completes only on an exact id match.
        /// For example, "Await WT open" completes only while that is the current state's id and
        /// returns false otherwise.
        /// </summary>
        private bool CompleteStateIf(string stateName = null)
        {
            if (IsTutorialComplete)
            {
                return false;
            }

            if (string.IsNullOrEmpty(stateName))
            {
                CompleteCurState();
                return true;
            }

            if (!string.IsNullOrEmpty(stateName))
            {
                if (_currentStateInfo == null || !_currentStateInfo.Id.Equals(stateName))
                {
                    return false;
                }
            }

            CompleteCurState();
            return true;
        }

        /// <summary>
        /// Moves the first PointCamera found to the fixed world point (150, 0, -20). A PointCamera
        /// must exist in the scene.
        /// </summary>
        public void SetCameraPointPosition()
        {
            var point = FindObjectOfType<PointCamera>().transform;
            point.position = new Vector3(150f, 0f, -20f);
        }

        /// <summary>
        /// Completes the state that NeedStopMatch watches, which lets the match continue.
        /// </summary>
        public void OnShowMatchUI()
        {
            CompleteStateIf("Await PreTimeInfoHide");
        }

        #endregion
        #endregion
    }

    #endregion
}

/*
 * Links one building in the scene, picked by _buildingId, to the camera focus, the building
 * window, a status panel and, for complexes with a collectable resource, a resource bubble. Start
 * reads the building from the game state, takes its panel and bubble from the shared panels
 * holder, and subscribes to server events so the data is re-read after builds and level changes. A
 * click or the static Focus asks the camera shifter to focus here, opens or retargets the building
 * window, and hooks that window's init, closing and close events. Closing the window unfocuses the
 * camera and fades the panels back in. OnDestroy drops the subscriptions made in Start.
 */
using System;
using Buildings;
using DG.Tweening;
using static ExtentionBehaviour;
using GameLogic;
using selrizo;
using Building = GameLogic.Building;
using Tutorial;
using UIManager;
using UnityEngine;
using UnityEngine.EventSystems;

public class BuildingWorldView : MonoBehaviour, IPointerClickHandler
{
    public float CameraOffset;

    public float CameraZoom;

    public Vector3 CameraPoint;

    public float CameraRotation;

    public float CameraShiftRotation = 20f;

    public float CameraShiftZRotationOffset;

    private Building _building;

    private GameLogic.Complex _complex;

    /// <summary>
    /// Lookup key for the building in BuildingsManager, the id matched by the static Focus and
    /// Awake, and the key for this view's panel and bubble in the holder.
    /// </summary>
    [SerializeField]
    private int _buildingId = 1;

    /// <summary>
    /// Passed with _buildingPanelZOffset to the progress panel's Setup each time the building data
    /// is refreshed.
    /// </summary>
    [SerializeField]
    private Vector3 _buildingPanelPosition = new Vector3(0f, 22f, 0f);

    [SerializeField]
    private float _buildingPanelZOffset = -107f;

    /// <summary>
    /// Applied as the bubble's local position in TrySetupBubble.
    /// </summary>
    [SerializeField]
    private Vector3 _bubblePosition = new Vector3(0f, 22f, 0f);

    private UIBuildingStatusPanel _progressPanel;

    /// <summary>
    /// True while this view is subscribed to a building window's events, so ListenBuildingWindow
    /// does not subscribe twice; OnBuildingWindowClose and OnBuildingWindowInit clear it.
    /// </summary>
    private bool _buildingWindowListening;

    /// <summary>
    /// Stays null unless the building is a complex whose resource type is neither undefined nor
    /// Medkit and the panels holder exists; Start only subscribes the bubble events when it is set.
    /// </summary>
    private ResourceBubble _bubble;

    public int BuildingId
    {
        get
        {
            return _buildingId;
        }
    }

    /// <summary>
    /// Searches objects tagged "Buildings" for the first view with a matching id, focuses it and,
    /// when asked, shows its building in the building window; the loop stops at that first match.
    /// </summary>
    public static void Focus(int buildingId, bool openWindow = false)
    {
        GameObject[] array = GameObject.FindGameObjectsWithTag("Buildings");
        if (array == null)
        {
            return;
        }
        foreach (GameObject gameObject in array)
        {
            BuildingWorldView component = gameObject.GetComponent<BuildingWorldView>();
            if (!(component == null) && component.BuildingId == buildingId)
            {
                component.Focus();
                if (openWindow)
                {
                    // An open window is only retargeted here; the instance Focus call above has
                    // already hooked it through ListenBuildingWindow.
                    BuildingWindow activeWindow = Game.WindowsManager.GetActiveWindow<BuildingWindow>(PrefabNames.BuildingWindow);
                    if (activeWindow != null)
                    {
                        activeWindow.ChangeWindow(component._building);
                    }
                    else
                    {
                        BuildingWindow wnd = Game.WindowsManager.OpenWindow(PrefabNames.BuildingWindow, component._building) as BuildingWindow;
                        component.ListenBuildingWindow(wnd);
                        FadeOutProgressPanel();
                    }
                }
                break;
            }
        }
    }

    /// <summary>
    /// Moves the camera only when this view is not already the focus target, so a repeated call
    /// does not restart the camera move.
    /// </summary>
    public void Focus()
    {
        if (Game.CameraShifter != null && Game.CameraShifter.FocusTarget != this)
        {
            Game.CameraShifter.FocusOn(this);
        }
        BuildingWindow activeWindow = Game.WindowsManager.GetActiveWindow<BuildingWindow>(PrefabNames.BuildingWindow);
        if (activeWindow != null)
        {
            ListenBuildingWindow(activeWindow);
        }
    }

    /// <summary>
    /// Ignores non-left buttons and drags, and while the tutorial is incomplete ignores buildings
    /// without an ITutorialElement component; a click on the building already in focus does
    /// nothing.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (eventData.button != PointerEventData.InputButton.Left || eventData.dragging || (!Game.TutorController.IsTutorialComplete && GetComponent<ITutorialElement>() == null))
        {
            return;
        }
        if (Game.CameraShifter != null && Game.CameraShifter.FocusTarget != this)
        {
            Game.CameraShifter.FocusOn(this);
            BuildingWindow buildingWindow = Game.WindowsManager.GetActiveWindow<BuildingWindow>(PrefabNames.BuildingWindow);
            if (buildingWindow != null)
            {
                buildingWindow.ChangeWindow(_building);
            }
            else
            {
                buildingWindow = Game.WindowsManager.OpenWindow(PrefabNames.BuildingWindow, _building) as BuildingWindow;
            }
            // Both the retarget path and the open path hook the window and fade the HUD items out.
            ListenBuildingWindow(buildingWindow);
            FadeOutProgressPanel();
        }
    }

    /// <summary>
    /// A view created for a building the camera is already focused on takes over as focus target
    /// and hooks the open window if it shows this building. object.Equals is a plain reference
    /// check, not Unity's overloaded ==, so a target whose object was destroyed still passes and
    /// its BuildingId is compared.
    /// </summary>
    private void Awake()
    {
        if (!object.Equals(Game.CameraShifter.FocusTarget, null) && Game.CameraShifter.FocusTarget.BuildingId == _buildingId)
        {
            Game.CameraShifter.FocusTarget = this;
            BuildingWindow activeWindow = Game.WindowsManager.GetActiveWindow<BuildingWindow>(PrefabNames.BuildingWindow);
            if (activeWindow != null && activeWindow.BuildingId == _buildingId)
            {
                ListenBuildingWindow(activeWindow);
            }
        }
    }

    /// <summary>
    /// UpdateBuildingData must run first because TrySetupBubble reads _complex; UpdateFocus at the
    /// end reframes the camera if this view is already the target.
    /// </summary>
    private void Start()
    {
        UpdateBuildingData();
        TrySetupBubble();
        Game.ServerEventSystem.Add(ServerEvent.BuildBuilding, OnBuildingUpgrade, ServerConnection.ServerEventPriority.Low);
        Game.ServerEventSystem.Add(ServerEvent.BuildComplexPart, OnComplexPartBuild, ServerConnection.ServerEventPriority.Low);
        Game.ServerEventSystem.Add(ServerEvent.BuildingLevelChange, OnBuildingLevelChange, ServerConnection.ServerEventPriority.Low);
        Game.ServerEventSystem.Add(ServerEvent.ComplexPartLevelChange, OnComplexPartLevelChange, ServerConnection.ServerEventPriority.Low);
        if (_bubble != null)
        {
            Game.ServerEventSystem.Add(ServerEvent.GetBuildingResource, OnGetBuildingResource, ServerConnection.ServerEventPriority.Low);
            EventManager.AddEventListener(InGameEvent.ComplexShowBubbleStateChanged, OnComplexShowBubbleStateChanged);
        }
        EventManager.AddEventListener(InGameEvent.MainScreenShown, OnMainScreenShown);
        UpdateFocus();
    }

    /// <summary>
    /// Fades the panels for the window's building on every call but adds the window handlers only
    /// once.
    /// </summary>
    private void ListenBuildingWindow(BuildingWindow wnd)
    {
        Game.BuildingPanelsHolder.FadeOutProgressPanels(wnd.BuildingId);
        if (!_buildingWindowListening)
        {
            wnd.OnInitWindow += OnBuildingWindowInit;
            wnd.OnBeginClosing += OnBuildingWindowBeginClosing;
            wnd.OnClose += OnBuildingWindowClose;
            _buildingWindowListening = true;
        }
    }

    /// <summary>
    /// Returns without a bubble for a building that is not a complex; initial visibility follows
    /// the complex's ShowBubble.
    /// </summary>
    private void TrySetupBubble()
    {
        if (_complex == null)
        {
            return;
        }
        ResourceType resourceType = _complex.ComplexPartsParams.ResourceType;
        // The bool cast is Unity's existence check on the holder.
        if (resourceType != ResourceType.UndefinedResourceType && resourceType != ResourceType.Medkit && (bool)Game.BuildingPanelsHolder)
        {
            _bubble = Game.BuildingPanelsHolder.GetResourceBubble(_buildingId, _complex);
            _bubble.transform.localPosition = _bubblePosition;
            _bubble.gameObject.SetActive(_complex.ShowBubble);
        }
    }

    /// <summary>
    /// Re-reads the building from the state on every call, so _building and _complex track the
    /// current object after server updates; the holder returns the same panel for this id and Setup
    /// re-applies position and name.
    /// </summary>
    private void UpdateBuildingData()
    {
        _building = Game.State.BuildingsManager.GetBuildingByID(_buildingId);
        _complex = _building as GameLogic.Complex;
        if ((bool)Game.BuildingPanelsHolder)
        {
            _progressPanel = Game.BuildingPanelsHolder.GetBuildingProgressPanel(_buildingId);
            _progressPanel.Setup(_buildingPanelPosition, _buildingPanelZOffset, _building.Parameters.Name, _buildingId);
        }
    }

    private void OnComplexPartBuild(object arg)
    {
        UpdateBuildingData();
    }

    /// <summary>
    /// Every view re-reads its data on any upgrade, but only the upgraded building reframes the
    /// camera, and only if it is the focus target.
    /// </summary>
    private void OnBuildingUpgrade(object arg)
    {
        UpgradeBuildingResponse upgradeBuildingResponse = arg as UpgradeBuildingResponse;
        if (upgradeBuildingResponse.Id == _building.Id)
        {
            UpdateFocus();
        }
        UpdateBuildingData();
    }

    /// <summary>
    /// Same pattern as OnBuildingUpgrade, for level changes.
    /// </summary>
    private void OnBuildingLevelChange(object arg)
    {
        BuildingLevelChange buildingLevelChange = arg as BuildingLevelChange;
        if (buildingLevelChange.Id == _building.Id)
        {
            UpdateFocus();
        }
        UpdateBuildingData();
    }

    private void OnComplexPartLevelChange(object arg)
    {
        UpdateBuildingData();
    }

    /// <summary>
    /// Matches by resource type, not building id, so every complex view with that resource type
    /// refreshes its bubble.
    /// </summary>
    private void OnGetBuildingResource(object arg)
    {
        ResourceUpdate resourceUpdate = arg as ResourceUpdate;
        if (resourceUpdate.Type == _complex.ResourceType)
        {
            _bubble.SetShowState(_complex.ShowBubble);
        }
    }

    /// <summary>
    /// Compares the event's complex by reference with this view's building.
    /// </summary>
    private void OnComplexShowBubbleStateChanged(CallEventArgs obj)
    {
        GameLogic.Complex building = obj.Content as GameLogic.Complex;
        if (!(building == null) && building == _building)
        {
            _bubble.SetShowState(building.ShowBubble);
        }
    }

    /// <summary>
    /// Fades the HUD items; the per-building panels are faded through the holder instead.
    /// </summary>
    private static void FadeOutProgressPanel()
    {
        Game.WindowsManager.HUD.FadeOutItems();
    }

    private static void FadeInProgressPanel()
    {
        Game.WindowsManager.HUD.FadeInItems();
    }

    /// <summary>
    /// Detaches only this handler; the close handler stays until OnBuildingWindowClose runs.
    /// </summary>
    private void OnBuildingWindowBeginClosing(Window wnd)
    {
        if ((bool)Game.CameraShifter)
        {
            Game.CameraShifter.UnFocus();
        }
        wnd.OnBeginClosing -= OnBuildingWindowBeginClosing;
        FadeInProgressPanel();
        Game.BuildingPanelsHolder.FadeInProgressPanels(_buildingId);
    }

    public void OnWindowChange()
    {
        Game.BuildingPanelsHolder.FadeInProgressPanels(_buildingId);
    }

    /// <summary>
    /// Clearing the flag lets the next ListenBuildingWindow subscribe again.
    /// </summary>
    private void OnBuildingWindowClose(Window wnd, bool removeFromStack)
    {
        wnd.OnClose -= OnBuildingWindowClose;
        _buildingWindowListening = false;
        Game.BuildingPanelsHolder.FadeInProgressPanels(_buildingId);
    }

    /// <summary>
    /// When the window is initialised again and this view is no longer the camera target, it
    /// detaches all three handlers so only the focused building's view keeps listening.
    /// </summary>
    private void OnBuildingWindowInit(BuildingWindow wnd)
    {
        Game.BuildingPanelsHolder.FadeOutProgressPanels(wnd.BuildingId);
        if (Game.CameraShifter.FocusTarget != this)
        {
            wnd.OnInitWindow -= OnBuildingWindowInit;
            wnd.OnBeginClosing -= OnBuildingWindowBeginClosing;
            wnd.OnClose -= OnBuildingWindowClose;
            _buildingWindowListening = false;
        }
    }

    /// <summary>
    /// Re-shows the bubble on return to the main screen when it exists and its complex still wants
    /// it shown.
    /// </summary>
    private void OnMainScreenShown(CallEventArgs args = null)
    {
        if ((bool)_bubble && _complex.ShowBubble)
        {
            _bubble.SetShowState(true);
        }
    }

    /// <summary>
    /// Detaches only from the active window, and only if it shows this building.
    /// </summary>
    private void UnListenBuildingWindow()
    {
        BuildingWindow activeWindow = Game.WindowsManager.GetActiveWindow<BuildingWindow>(PrefabNames.BuildingWindow);
        if (activeWindow != null && activeWindow.BuildingId == _buildingId)
        {
            activeWindow.OnInitWindow -= OnBuildingWindowInit;
            activeWindow.OnBeginClosing -= OnBuildingWindowBeginClosing;
            activeWindow.OnClose -= OnBuildingWindowClose;
        }
    }

    /// <summary>
    /// Re-issues FocusOn so the camera refreshes after a change, but not while it is unfocusing.
    /// </summary>
    private void UpdateFocus()
    {
        if (Game.CameraShifter.FocusTarget == this && !Game.CameraShifter.IsUnfocusing())
        {
            Game.CameraShifter.FocusOn(this);
        }
    }

    private void OnDestroy()
    {
        UnListenBuildingWindow();
        Game.ServerEventSystem.Remove(ServerEvent.BuildingLevelChange, OnBuildingLevelChange);
        Game.ServerEventSystem.Remove(ServerEvent.ComplexPartLevelChange, OnComplexPartLevelChange);
        Game.ServerEventSystem.Remove(ServerEvent.BuildComplexPart, OnComplexPartBuild);
        Game.ServerEventSystem.Remove(ServerEvent.BuildBuilding, OnBuildingUpgrade);
        Game.ServerEventSystem.Remove(ServerEvent.GetBuildingResource, OnGetBuildingResource);
        EventManager.RemoveEventListener(InGameEvent.ComplexShowBubbleStateChanged, OnComplexShowBubbleStateChanged);
        EventManager.RemoveEventListener(InGameEvent.MainScreenShown, OnMainScreenShown);
    }
}

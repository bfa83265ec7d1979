/*
 * Shows a floating status panel for one city building: its name, remaining build time, boost cost
 * and progress, plus animator states for the "can build" icon and the finished check mark. Setup
 * stores the building id and calls UpdateBuildingData, which reloads the building, works out
 * whether an upgrade can start, and then calls UpdateState to choose animator triggers. While a
 * build runs, a timer listener refreshes the labels each tick and reloads the data when the time
 * runs out. Server build and level events and the building window's open and close calls also lead
 * back into UpdateBuildingData. A PlayerPrefs flag kept per building remembers a finished build
 * whose check mark has not been seen yet.
 */
using DG.Tweening;
using GameLogic;
using Selravex.UI;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIBuildingStatusPanel : MonoBehaviour
{
	[SerializeField]
	private float _fadeTime = 1;

	/// <summary>
	/// Prefix for the per-building PlayerPrefs key; building id 7 gives "BUILDING_PANEL_7".
	/// </summary>
	private const string BUILDING_NEED_SHOW_MARKER_KEY = "BUILDING_PANEL_";

	private const string CITY_CAMERA_TAG = "CityCamera";
	private const string ICON_APPEAR_ANIMATION = "IconAppear";
	private const string ICON_DISAPPEAR_ANIMATION = "IconDisappear";
	private const string BUILDING_ANIMATION = "Building";
	private const string SHOW_CHECKED_ANIMATION = "ShowChecked";
	private const string FINISH_CHECKED_ANIMATION = "FinishChecked";

	[SerializeField]
	private Animator _animator;
	[SerializeField]
	private Transform _backObject;
	[SerializeField]
	private Transform _thisTransform;

	[SerializeField]
	private Slider _progressSlider;
	[SerializeField]
	private SelravexUIText _timeLabel;
	[SerializeField]
	private SelravexUIText _priceLabel;
	[SerializeField]
	private SelravexUIText _nameLabel;
	[SerializeField]
	private CanvasGroup _canvasGroup;

	private Transform _cityCamera;

	/// <summary>
	/// Stays -1 until Setup; OnEnable and the BuildFinishMark setter do nothing unless the id is
	/// above zero.
	/// </summary>
	private int _buildingId = -1;

	private Building _building;
	private Complex _complex;
	private IBuildableItem _buildingPart;

	private bool _canBuildBuilding = false;
	private bool _needToShowCheckout = false;
	private bool _buildingInProgress = false;

	private Vector3 _rotateVector = Vector3.zero;

	/// <summary>
	/// Any stored value above zero counts as set. Writes are skipped for ids that are not positive,
	/// so the flag cannot be stored before Setup.
	/// </summary>
	private bool BuildFinishMark
	{
		get
		{
			return PlayerPrefs.GetInt(BUILDING_NEED_SHOW_MARKER_KEY + _buildingId, 0) > 0;
		}
		set
		{
			if (_buildingId > 0)
			{
				PlayerPrefs.SetInt(BUILDING_NEED_SHOW_MARKER_KEY + _buildingId, (value) ? 1 : 0);
			}
		}
	}

	void Awake()
	{
		Game.ServerEventSystem.Add(ServerEvent.BuildBuilding, OnBuildingLevelChange, ServerConnection.ServerEventPriority.Low);
		Game.ServerEventSystem.Add(ServerEvent.BuildComplexPart, OnBuildingLevelChange, ServerConnection.ServerEventPriority.Low);
		Game.ServerEventSystem.Add(ServerEvent.BuildingLevelChange, OnBuildingLevelChange, ServerConnection.ServerEventPriority.Low);
		Game.ServerEventSystem.Add(ServerEvent.ComplexPartLevelChange, OnBuildingLevelChange, ServerConnection.ServerEventPriority.Low);
	}

	void OnDestroy()
	{
		Game.ServerEventSystem.Remove(ServerEvent.BuildingLevelChange, OnBuildingLevelChange);
		Game.ServerEventSystem.Remove(ServerEvent.ComplexPartLevelChange, OnBuildingLevelChange);
		Game.ServerEventSystem.Remove(ServerEvent.BuildComplexPart, OnBuildingLevelChange);
		Game.ServerEventSystem.Remove(ServerEvent.BuildBuilding, OnBuildingLevelChange);
		Game.Timer.RemoveEventListener(0, OnBuildingTimerTick);
	}

	/// <summary>
	/// One handler for all four server events. It reads the id from whichever response type
	/// arrived; any other type leaves -1. A match ends this panel's build, and any other id only
	/// refreshes the data.
	/// </summary>
	private void OnBuildingLevelChange(object obj)
	{
		int buildingId = -1;
		if (obj is selrizo.UpgradeBuildingResponse)
		{
			buildingId = ((selrizo.UpgradeBuildingResponse)obj).Id;
		}
		else if (obj is selrizo.BuildingLevelChange)
		{
			buildingId = ((selrizo.BuildingLevelChange)obj).Id;
		}
		else if (obj is selrizo.ComplexUpgradeLevelChange)
		{
			buildingId = ((selrizo.ComplexUpgradeLevelChange)obj).BuildingId;
		}
		else if (obj is selrizo.ComplexUpgradeResponse)
		{
			buildingId = ((selrizo.ComplexUpgradeResponse)obj).BuildingId;
		}

		if (buildingId == _building.Id)
		{
			EndBuilding();
		}
		else
		{
			UpdateBuildingData();
		}
	}

	private void UpdateBuildingData()
	{
		// Reloaded from the manager on every call, so the cached building always matches the
		// current game state.
		_building = Game.State.BuildingsManager.GetBuildingByID(_buildingId);
		_complex = _building as Complex;

		ComplexPart buildingPart = null;
		if (_complex != null)
		{
			buildingPart = _complex.GetNextComplexPart();
		}

		// The next complex part is preferred as the item being built, and the building itself is
		// the fallback.
		_buildingPart = (buildingPart != null) ? buildingPart : (IBuildableItem)_building;

		ComplexPart nextLevelPart = (_complex != null) ? _complex.GetNextComplexPart() : null;
		Building requiredBuilding = (nextLevelPart != null) ? Game.State.BuildingsManager.GetRequiredBuildingForUpgrades(_building.GetCurrentLevelUpgrade()) : null;
		Building requiredBuildingForUpgrade = Game.State.BuildingsManager.GetRequiredBuilding(_building.GetNextLevelUpgrade());
		var nextLevelUpgrade = _building.GetNextLevelUpgrade();

		// With a next complex part, the building can be built only if the current level needs no
		// other building. Otherwise the same check uses the next level. With neither a next level
		// nor a next part, it is never buildable.
		_canBuildBuilding = false;

		if (nextLevelPart != null)
		{
			if (requiredBuilding == null)
			{
				_canBuildBuilding = true;
			}
		}
		else
		{
			if (requiredBuildingForUpgrade == null)
			{
				_canBuildBuilding = true;
			}
		}

		if (nextLevelUpgrade == null && nextLevelPart == null)
		{
			_canBuildBuilding = false;
		}

		UpdateState();
	}

	/// <summary>
	/// A complex counts as under construction while either the complex or its part has time left;
	/// for example 0 and 120 give 120.
	/// </summary>
	private long GetBuildingOrBuildingPartTime()
	{
		return Math.Max(_building.BuildTimeLeft, _buildingPart.BuildTimeLeft);
	}

	/// <summary>
	/// Gives the total duration used for the progress bar. A negative level time falls back to the
	/// complex part's next level, and no next level gives 0.
	/// </summary>
	private int GetBuildingOrBuildingPartConstructionTime()
	{
		var nextLevel = _building.GetNextLevelUpgrade();
		int constructionTime = nextLevel != null ? nextLevel.ConstructionTime : 0;

		if (constructionTime < 0)
		{
			ComplexPart complexPart = _buildingPart as ComplexPart;

			if (complexPart != null)
			{
				constructionTime = complexPart.GetNextLevelUpgrade().ConstructionTime;
			}
		}

		return constructionTime;
	}

	private void UpdateState()
	{
		// Sets the finish mark in advance, so the check mark can appear once the build ends, and
		// starts the per-tick refresh.
		if (GetBuildingOrBuildingPartTime() > 1)
		{
			BuildFinishMark = true;
			SetupBuilding(GetBuildingOrBuildingPartTime(), Game.State.GetBuildingBoostCost(GetBuildingOrBuildingPartTime()), GetBuildingOrBuildingPartConstructionTime());
			Game.Timer.AddEventListener(0, OnBuildingTimerTick);
			_buildingInProgress = true;
		}

		// The build icon appears only if an upgrade is possible and no building reports a build in
		// progress (a negative value).
		if (_canBuildBuilding && Game.State.BuildingsManager.GetBuildingInProgress() < 0)
		{
			//fix for disappear icon after tutorial
			_animator.ResetTriggerSafe(ICON_DISAPPEAR_ANIMATION);
			_animator.SetTriggerSafe(ICON_APPEAR_ANIMATION);
		}
		else
		{
			if (_animator.isActiveAndEnabled)
			{
				// Disappear is triggered only when the icon is shown or idle, so a hidden icon
				// does not play its exit animation.
				if (_animator.GetBoolSafe(ICON_APPEAR_ANIMATION) || (_animator.GetCurrentAnimatorStateInfo(0).IsName("IconIdle")))
				{
					_animator.SetTriggerSafe(ICON_DISAPPEAR_ANIMATION);
				}
				_animator.ResetTriggerSafe(ICON_APPEAR_ANIMATION);
			}
		}

		if (BuildFinishMark)
		{
			_animator.SetBoolSafe(SHOW_CHECKED_ANIMATION, true);
			_animator.ResetTriggerSafe(ICON_APPEAR_ANIMATION);
		}
		else
		{
			_animator.SetBoolSafe(SHOW_CHECKED_ANIMATION, false);
		}

		// When a running build reaches zero while the building window is closed, the check mark is
		// shown.
		if (GetBuildingOrBuildingPartTime() <= 0 && _buildingInProgress)
		{
			_buildingInProgress = false;

			if (!_needToShowCheckout)
			{
				_animator.SetBool(SHOW_CHECKED_ANIMATION, true);
				_animator.ResetTrigger(ICON_APPEAR_ANIMATION);
			}
		}

		if (_needToShowCheckout)
		{
			_animator.SetTrigger(FINISH_CHECKED_ANIMATION);
		}
		else
		{
			_animator.ResetTriggerSafe(FINISH_CHECKED_ANIMATION);
		}
	}

	/// <summary>
	/// Each tick updates the labels. At zero it unsubscribes and reloads the data, and that reload
	/// lets UpdateState clear _buildingInProgress.
	/// </summary>
	private void OnBuildingTimerTick(ExtentionBehaviour.CallEventArgs obj)
	{
		if (GetBuildingOrBuildingPartTime() > 0)
		{
			SetupBuilding(GetBuildingOrBuildingPartTime(), Game.State.GetBuildingBoostCost(GetBuildingOrBuildingPartTime()), GetBuildingOrBuildingPartConstructionTime());
		}
		else
		{
			Game.Timer.RemoveEventListener(0, OnBuildingTimerTick);
			UpdateBuildingData();
		}
	}

	/// <summary>
	/// Runs after camera movement. It copies only the camera's yaw, so the panel turns to face the
	/// camera and stays upright.
	/// </summary>
	void LateUpdate()
	{
		if (_backObject.gameObject.activeInHierarchy)
		{
			_rotateVector.y = _cityCamera.eulerAngles.y;
			_thisTransform.eulerAngles = _rotateVector;

			_backObject.localRotation.SetLookRotation(_cityCamera.position);
		}
	}

	void Start()
	{
		GameObject gameObj = GameObject.FindGameObjectWithTag(CITY_CAMERA_TAG);
		// LateUpdate needs this transform: the tagged city camera if one exists, otherwise the
		// main camera.
		_cityCamera = gameObj ? gameObj.transform : Camera.main.transform;
	}

	/// <summary>
	/// Re-enabling the panel, for example through Show(true), refreshes it once Setup has given it
	/// an id.
	/// </summary>
	public void OnEnable()
	{
		if (_buildingId > 0)
		{
			UpdateBuildingData();
		}
	}

	public void Setup(Vector3 position, float zOffset, string name, int buildingId)
	{
		_buildingId = buildingId;

		_thisTransform.localPosition = position;
		// Only the back object's z changes, which moves it by zOffset.
		_backObject.localPosition = new Vector3(_backObject.localPosition.x, _backObject.localPosition.y, zOffset);

		_nameLabel.Alias = name;
		UpdateBuildingData();
	}

	public void SetupBuilding(long time, int boosters, int ConstructionTime = 0)
	{
		_timeLabel.text = Utils.FormatTime(time);
		_priceLabel.text = boosters.ToString();
		// 30 seconds left of 120 gives 1 - 30/120 = 0.75.
		_progressSlider.value = 1f - ((float)time) / ((float)ConstructionTime);

		if (_animator.isActiveAndEnabled && _animator.enabled)
		{
			if (!_animator.GetBoolSafe(BUILDING_ANIMATION))
			{
				_animator.SetBool(BUILDING_ANIMATION, true);
			}
		}
	}

	/// <summary>
	/// If the building window is open when the build ends, the player already sees the result, so
	/// the pending check mark is cleared.
	/// </summary>
	public void EndBuilding()
	{
		if (_animator.enabled && _animator.GetBool(BUILDING_ANIMATION))
		{
			_animator.SetBool(BUILDING_ANIMATION, false);
		}

		if (_needToShowCheckout)
		{
			BuildFinishMark = false;
		}

		UpdateBuildingData();
	}

	/// <summary>
	/// Fades the panel out. For this building, a pending check mark with no build running is
	/// consumed here, the build icon may return, and the checkout state is set for UpdateState.
	/// </summary>
	public void BuildingWindowOpen(int buildingId)
	{
		_canvasGroup.DOFade(0, _fadeTime);

		if (BuildFinishMark && !_buildingInProgress && buildingId == _buildingId)
		{
			_animator.SetBoolSafe(SHOW_CHECKED_ANIMATION, false);
			BuildFinishMark = false;

			if (_canBuildBuilding && Game.State.BuildingsManager.GetBuildingInProgress() < 0)
			{
				_animator.ResetTriggerSafe(ICON_DISAPPEAR_ANIMATION);
				_animator.SetTriggerSafe(ICON_APPEAR_ANIMATION);
			}

			_needToShowCheckout = true;
		}
	}

	/// <summary>
	/// Fades back in. The checkout state is cleared only when the window belonged to this building.
	/// </summary>
	public void BuildingWindowClose(int buildingId)
	{
		_canvasGroup.DOFade(1, _fadeTime);

		if (buildingId == _buildingId)
		{
			_needToShowCheckout = false;
		}
	}

	public void Show(bool show)
	{
		gameObject.SetActive(show);
	}
}

using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

public class HallofFame3dController : MonoBehaviour
{
	[SerializeField] private GameObject _layoutLocked;
	[SerializeField] private SelravexUIText _teamName;
	[SerializeField] private SelravexUIText _top11;
	[SerializeField] private SelravexUIText _pro11;
	[SerializeField] private SelravexUIText _leagueName;
	[SerializeField] private SelravexUIText _elo;
	[SerializeField] private MeshRenderer _leagueMeshRenderer;
	[SerializeField] private HallofFameCameraShifter _cameraShifter;
	[SerializeField] private GameObject _leftFlag;
	[SerializeField] private GameObject _rigthFlag;

	[SerializeField] private float _leftFlagXposIn4x3;
	[SerializeField] private float _rigthFlagXposIn4x3;
	[SerializeField] private float _leftFlagXposIn16x9;
	[SerializeField] private float _rigthFlagXposIn16x9;

	[SerializeField] private Transform _cupContainer;
	[SerializeField] private List<GameObject> _cupsPlaceHolder = new List<GameObject>();
	private const string EMPTY_SHELF_NAME = "EmptyShelf";
	private List<HallCup3d> _cups = new List<HallCup3d>();
	[SerializeField] private float _startNewCupAnimationDelay = 0.8f;

	private List<HallCup3d> _newCups = new List<HallCup3d>();
	private int _newCupIndex;
	private WaitForSeconds _showNewCupDelay;

	void Awake()
	{
		// Fallbook variable to check whether or not latest visited cups have been changed.
		var hasAnythingChanged = false;
		// delay before new cups show up.
		_showNewCupDelay = new WaitForSeconds(_startNewCupAnimationDelay);

		_teamName.text = Game.DetailedProfile.DisplayName;
		_top11.text = Game.State.Team.Skill.ToString();
		_pro11.text = Game.State.Team.BonusSkill.ToString();
		_leagueName.Alias = "upper_league_" + Game.State.LeagueManager.CurrentLeague;
		_elo.text = Game.State.LeagueManager.CurrentElo.ToString();

		var resource = Game.AssetsManager.GetResource<Texture>(ResourceNames.HoFFlags, "Flags_" + Game.State.LeagueManager.CurrentLeague + ".png");

		if (resource != null)
		{
			_leagueMeshRenderer.material.SetTexture("_MainTex", resource);
		}

		var minDetailedX = Vector3.zero;
		var maxDetailedX = Vector3.zero;
		var placeIndex = 0;

		// Lerps because orthographic camera changes the width of the screen
		var leftFlagPos = _leftFlag.transform.position;
		var rightFlagPos = _rigthFlag.transform.position;
		leftFlagPos.x = Selravex.SelravexUtils.LerpByAspectRatio(_leftFlagXposIn16x9, _leftFlagXposIn4x3);
		rightFlagPos.x = Selravex.SelravexUtils.LerpByAspectRatio(_rigthFlagXposIn16x9, _rigthFlagXposIn4x3);
		_leftFlag.transform.position = leftFlagPos;
		_rigthFlag.transform.position = rightFlagPos;
		_layoutLocked.SetActive(Game.DetailedProfile.PvpTournaments.WonTournaments.Count == 0);

		foreach (var wonTournament in Game.DetailedProfile.PvpTournaments.WonTournaments)
		{
			if (placeIndex >= _cupsPlaceHolder.Count)
			{
				Debug.LogErrorFormat("Not enough containers for cups. Containers count = {0}, Cups count = {1}", _cupsPlaceHolder.Count, Game.DetailedProfile.PvpTournaments.WonTournaments.Count);
				break;
			}

			var parameter = Game.Parameters.PvPTournamentParameters.GetTournamentParameters(wonTournament.Key);

			if (parameter == null)
			{
				Debug.LogErrorFormat("Tournament with ID = {0} not found. The cup will not be shown.", wonTournament.Key);
				continue;
			}

			var tierParameter = parameter.GetTierParameter(wonTournament.Value);

			if (tierParameter == null)
			{
				Debug.LogErrorFormat("Tier number = {1} for tournament with ID = {0} not found. The cup will not be shown.", wonTournament.Key, wonTournament.Value);
				continue;
			}

			// Cups are found by exact child name first, then by the part of the name before the
			// first underscore; the last matching child wins.
			var cupResource = _cupContainer.Find(tierParameter.Cup);
			if (cupResource == null)
			{
				for (int i = 0; i < _cupContainer.childCount; i++)
				{
					string[] matches = tierParameter.Cup.Split('_');
					if (_cupContainer.GetChild(i).name.Contains(matches[0]))
					{
						cupResource = _cupContainer.GetChild(i);
					}
				}
			}
			// If neither lookup finds a child, the cup is skipped.
			if (cupResource == null)
			{
				Debug.LogErrorFormat("Cup {0} for tournament with ID = {1} not found. The cup will not be shown.", tierParameter.Cup, wonTournament.Key);
				continue;
			}
			var cup = cupResource.GetComponent<HallCup3d>();

			// If there's new cup (which was not shown), the new-cup animation should be played.
			if (!Game.Settings.ShownCups.TryGetValue(wonTournament.Key, out int shownTier) || wonTournament.Value != shownTier)
			{
				hasAnythingChanged = true;
				_newCups.Add(cup);
				// The shown tier is written before the animation plays, so leaving the scene early
				// still marks the cup as seen.
				Game.Settings.ShownCups[wonTournament.Key] = wonTournament.Value;
			}

			_cups.Add(cup);

			// Set the cup inside placeholder.
			cup.transform.SetParent(_cupsPlaceHolder[placeIndex].transform);
			cup.transform.localPosition = Vector3.zero;

			// Bounds start at zero, so MaxPosition.x is never below 0 and MinPosition.x never
			// above 0; a cup matching neither branch leaves the bounds unchanged.
			if (cup.transform.position.x > maxDetailedX.x)
			{
				maxDetailedX = cup.transform.position;
			}
			else if (cup.transform.position.x < minDetailedX.x)
			{
				minDetailedX = cup.transform.position;
			}
			cup.Init(tierParameter, parameter, _cameraShifter.HintCreator);

			placeIndex++;
		}

		// Show new-cup animations (if any)
		if (_newCups.Count > 0)
		{
			// New cup have been shown -> save show states.
			Game.Settings.SaveShownCups();

			// Starting at -1 makes the first ShowNextNewCup step to index 0; after the last cup it
			// stays on that last index so the closing move reuses its position.
			_newCupIndex = -1;
			StartCoroutine(ShowNewCupWithDelay());
			// Scrolling and hints stay locked until OnAllAnimationsCompleted runs after the last
			// new cup.
			_cameraShifter.ScrollLock = true;
			_cameraShifter.HintLock = true;
		}

		_cameraShifter.MaxPosition = maxDetailedX;
		_cameraShifter.MinPosition = minDetailedX;
		// Every placeholder left after the won cups gets one empty shelf; each shelf is moved out
		// of the container, so the next pass finds a different one or none.
		for (var i = placeIndex; i < _cupsPlaceHolder.Count; i++)
		{
			var emptyShelf = _cupContainer.Find(EMPTY_SHELF_NAME);
			if (emptyShelf == null)
			{
				for (int o = 0; o < _cupContainer.childCount; o++)
				{
					if (_cupContainer.GetChild(o).name.Contains(EMPTY_SHELF_NAME))
					{
						emptyShelf = _cupContainer.GetChild(o);
					}
				}
			}
			
			if (emptyShelf != null)
			{
				emptyShelf.transform.SetParent(_cupsPlaceHolder[i].transform);
				emptyShelf.transform.localPosition = Vector3.zero;
			}
				
		}
		// Hides the container along with any cups and shelves that were not placed.
		_cupContainer.gameObject.SetActive(false);

		if (hasAnythingChanged)
		{
			Game.Settings.SaveShownCups();
		}
	}

	public void BackClick()
	{
		Game.SceneLoader.LoadScene("Main", true);
	}

	/// <summary>
	/// Starts Coroutine that will create a delay before playing animations.
	/// </summary>
	/// <returns>Delay</returns>
	IEnumerator ShowNewCupWithDelay()
	{
		yield return _showNewCupDelay;
		ShowNextNewCup();
	}

	/// <summary>
	/// If there's another new cup - moves the camera to the next one and plays animation after the camera has stopped moving.
	/// Otherwise unlocks scrolling and hints which have been locked during the new-cup animation.
	/// </summary>
	void ShowNextNewCup()
	{
		// Moves on while another new cup remains; otherwise makes one last move to the current cup
		// and then unlocks input.
		if (_newCups.Count > _newCupIndex + 1)
		{
			_newCupIndex++;
			_cameraShifter.MoveToPosition(_newCups[_newCupIndex].transform.position.x, AnimateNewCup);
		}
		else if (_newCups.Count > 0)
		{
			_cameraShifter.MoveToPosition(_newCups[_newCupIndex].transform.position.x, OnAllAnimationsCompleted);
		}
	}

	/// <summary>
	/// Activates GameObject with the new cup and invokes its animation.
	/// </summary>
	void AnimateNewCup()
	{
		_newCups[_newCupIndex].gameObject.SetActive(true);
		// The handler is added on each call and never removed, so a cup that raises this event
		// twice would advance the sequence twice.
		_newCups[_newCupIndex].OnNewAnimationCompleted += ShowNextNewCup;
		_newCups[_newCupIndex].SetNewTrigger();
	}

	/// <summary>
	/// Unlocks scrolling and hints.
	/// </summary>
	void OnAllAnimationsCompleted()
	{
		_cameraShifter.ScrollLock = false;
		_cameraShifter.HintLock = false;
	}
}

/*
 * Scrollable grid of pooled player cells. Init and ReInit create a cell for each player, mark the
 * best eleven on each cell and pass the full list to Filter. Filter reports the players to show
 * through onFilterUpdate, which Awake wires to UpdateCells. UpdateCells hides the cells of players
 * not in the list and shows or creates the rest. _cells holds every live cell, and OnDisable
 * returns them all to the pool. Each content size update also refreshes the best-eleven marking on
 * every cell.
 */
using Builder;
using GameLogic;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TeamPanel : MonoBehaviour
{
	[SerializeField] protected ContentSizeFitter _contentFitter;
	[SerializeField] protected GridLayoutGroup _grid;
	[SerializeField] protected ScrollRect _scrollRect;

	/// <summary>
	/// Must be assigned before Awake, which subscribes to its update event.
	/// </summary>
	public PlayersCellsFilter Filter;

	public float VerticalNormalizedPosition
	{
		get { return _scrollRect.verticalNormalizedPosition; }
		set { _scrollRect.verticalNormalizedPosition = value; }
	}

	/// <summary>
	/// Decides which cell prefab PlayerCellBuilder creates, so SetPanelType must be called before
	/// cells are added.
	/// </summary>
	protected PlayerCellType _panelType = PlayerCellType.Team;
	protected List<PlayerCellPoolComponent> _cells = new List<PlayerCellPoolComponent>();
	/// <summary>
	/// Controls whether a filter update scrolls back to the top; ReInit clears it temporarily.
	/// </summary>
	protected bool _resetScrollOnUpdate = true;

	protected virtual void Awake()
	{		
		Filter.onFilterUpdate += UpdateCells;
	}

	/// <summary>
	/// Every cell goes back to the pool and the list is emptied, so the next Init builds cells from
	/// scratch.
	/// </summary>
	protected virtual void OnDisable()
	{
		for(int i = 0; i < _cells.Count; i++)
		{
			Game.GOPool.Push(_cells[i]);
		}
		_cells.Clear();
	}

	void OnEnable ()
	{
		UpdateContentSize();		
	}

	public virtual void Init(List<Player> playersFull)
	{
		InitCells(playersFull);		
		// A normalized position of 1 is the top of the list, so a fresh Init always starts
		// scrolled up.
		_scrollRect.verticalNormalizedPosition = 1;
	}

	public virtual void ReInit(List<Player> playersFull)
	{
		InitCells(playersFull, true);		
	}

	private void InitCells(List<Player> playersFull, bool reinit = false)
	{
		// The best eleven are fetched once and applied to each cell as it is created.
		PlayerList best11 = Utils.GetBest11();
		for (int i = 0; i < playersFull.Count; i++)
		{
			var cell = AddPlayerCell(playersFull[i]);
			cell.curCell.SetupLevelItem(best11);
		}
		if (reinit)
		{
			// With the flag off, any UpdateCells that ReInitFilter triggers keeps the current
			// scroll position. The flag is turned back on afterwards.
			_resetScrollOnUpdate = false;
			Filter.ReInitFilter(playersFull);
			_resetScrollOnUpdate = true;
		}
		else
		{
			Filter.InitFilter(playersFull);
		}
		UpdateContentSize();
	}

	public void SetPanelType(PlayerCellType type)
	{
		_panelType = type;
	}

	public PlayerCell GetPlayerCellById(int id)
	{
		// Returns null when no cell shows a player with this id; cells or players that are null
		// are skipped.
		PlayerCellPoolComponent cell = _cells.Find(a => a != null && a.curCell != null && a.curCell.Player != null && a.curCell.Player.PlayerId == id);
		if (cell != null)
		{
			return cell.curCell;
		}

		return null;
	}

	public void UpdatePlacedPlayers(List<int> playerIds)
	{
		foreach (var poolComponent in _cells)
		{
			// The direct cast requires every cell to be a TeamBuilderPlayerCell; any other cell
			// type throws. UpdateInOutStatus uses `as` instead and skips such cells.
			var cell = (TeamBuilderPlayerCell)poolComponent.curCell;
			cell.SetPlayerPlaced(playerIds.Contains(cell.Player.PlayerId));
		}
	}

	public void ResetPlacedPlayers()
	{
		foreach (var poolComponent in _cells)
		{
			var cell = (TeamBuilderPlayerCell)poolComponent.curCell;
			cell.SetPlayerPlaced(false);
			cell.SetInOutStatus(PlayerCellSubstitute.None);
		}
	}

	/// <summary>
	/// The callback maps a player id to that player's substitution status for each builder cell.
	/// </summary>
	public void UpdateInOutStatus(Func<int, PlayerCellSubstitute> getInOutStatus)
	{
		foreach (var poolComponent in _cells)
		{
			var cell = poolComponent.curCell as TeamBuilderPlayerCell;
			if (cell)
			{
				cell.SetInOutStatus(getInOutStatus(cell.Player.PlayerId));
			}
		}
	}

	public PlayerCellPoolComponent GetCell(int playerId)
	{
		// Returns null if no cell matches. Unlike GetPlayerCellById it does not guard against null
		// cells or players.
		return _cells.Find(c => c.curCell.Player.PlayerId == playerId);
	}

	public void SetTeamBuilder(TeamBuilder b)
	{
		foreach (var item in _cells)
		{
			((TeamBuilderPlayerCell)item.curCell).TeamBuilder = b;
		}
	}

	public void AddPlayerWithIndex(Player player, int index)
	{
		var component = AddPlayerCell(player);
		// The sibling index sets the cell's place in the grid order. The filter is then told about
		// the new player.
		component.transform.SetSiblingIndex(index);
		Filter.AddPlayer(component.curCell.Player);
		UpdateContentSize();
	}

	public void SetCellsHintEnabled(bool hintsEnabled)
	{
		_cells.ForEach(c => c.curCell.HintsEnabled = hintsEnabled);
	}

	protected void UpdateCells(List<Player> players)
	{
		foreach (var cellComponent in _cells)
		{
			// Cells are matched by Player instance, so a different object with the same id counts
			// as absent.
			if (!players.Contains(cellComponent.curCell.Player))
			{
				cellComponent.gameObject.SetActive(false);
			}
		}
		foreach (var player in players)
		{
			// A player without a cell gets a new one appended at the end of the grid.
			var cell = _cells.Find(c => c.curCell.Player == player);
			if (cell == null)
			{
				cell = AddPlayerCell(player);
			}
			else
			{
				cell.gameObject.SetActive(true);
			}
		}

		UpdateContentSize();
		if (_resetScrollOnUpdate)
		{
			_scrollRect.verticalNormalizedPosition = 1;
		}
	}

	protected void UpdateContentSize()
	{
		// The layout is rebuilt first, then the fitter is switched off and on so it resizes the
		// content against the new layout straight away.
		LayoutRebuilder.ForceRebuildLayoutImmediate(_scrollRect.content);
		_contentFitter.enabled = false;
		_contentFitter.enabled = true;
		UpdatePlayerTop11Selection();
	}

	protected PlayerCellPoolComponent AddPlayerCell(Player player)
	{
		PlayerCellPoolComponent component = PlayerCellBuilder.CreatePlayerCell(_panelType, player, _grid.transform);
		component.transform.SetParent(_grid.transform);
		component.curCell.Init(player);

		_cells.Add(component);
		return component;
	}

	protected void RemovePlayerCell(PlayerCellPoolComponent cell)
	{
		// The cell is taken out of the list before pooling, so later loops over _cells no longer
		// touch it.
		_cells.Remove(cell);
		Game.GOPool.Push(cell);
		UpdateContentSize();
	}

	public void UpdatePlayerTop11Selection()
	{
		PlayerList best11List = Utils.GetBest11();

		foreach (var cell in _cells)
		{
			cell.curCell.SetupLevelItem(best11List);
		}
	}
}

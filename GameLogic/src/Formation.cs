/*
 * Wraps a selrizo.Formation message and edits the team lineup it holds: the map from player id to
 * field position, the reserve list, substitutions, strategy and set-piece roles. RemovePlayer,
 * UpdatePlayerFromField and AddPlayerOnField change FormationData in place and then raise
 * OnFormationChanged through InvokeSafe. RefreshPositionsOnField and ClearRoles also change it,
 * but without raising the event. The check methods compare PlayersOnField with MaxPlayersCount and
 * the goalkeeper position, and look each player up through Game.State.Team to call CanBeOnField. A
 * set of lightly injured players lives outside the message, and only the copy constructor carries
 * it over.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using selrizo;

using Google.Protobuf.Collections;
using System;
using Library11x11;
using GameLogic;

using Position = selrizo.Position;

/// <summary>
/// Состав команды.
/// </summary>
public class Formation : IEquatable<Formation>
{
    /// <summary>
    /// Делегат на события изменения состава.
    /// </summary>
    public Action OnFormationChanged;

    /// <summary>
    /// Максимальное количество игроков на поле.
    /// </summary>
    public int MaxPlayersCount = 11;

    /// <summary>
    /// Kept outside FormationData, so cloning the message does not carry it; the copy constructor
    /// copies its entries separately.
    /// </summary>
    private HashSet<Player> _lightInjuredPlayers = new HashSet<Player>();


	/// <summary>
	/// Starts from a newly constructed message, so every map and list exposed by the properties
	/// below belongs to that new message.
	/// </summary>
	public Formation()
	{
		FormationData = new selrizo.Formation();
	}


	/// <summary>
    /// Конструктор класса.
    /// </summary>
	public Formation(selrizo.Formation formation)
	{
		// Keeps the given message object itself, so edits made here show up in the caller's
		// message and the other way round.
		FormationData = formation;
	}

	/// <summary>
	/// Конструктор копирования.
	/// </summary>
	/// <param name="copy">Копируемый экземпляр.</param>
	public Formation(Formation copy)
	{
		// The new formation gets its own clone of the message, while its light-injury set receives
		// the same Player references as the source set.
		this.FormationData = copy.FormationData.Clone();
        this.LightInjuredPlayers.Clear();
        this.LightInjuredPlayers.UnionWith(copy.LightInjuredPlayers);
	}

	/// <summary>
	/// Данные о составе.
	/// </summary>
	public selrizo.Formation FormationData { get; protected set; }

	/// <summary>
	/// Данные о стратегии.
	/// </summary>
	public selrizo.Strategy Strategy
	{
		get
		{
			return FormationData.Strategy;
		}
		set
		{
			// The getter hands out the stored object itself, but the setter stores a new Strategy
			// built from the value rather than the value.
			FormationData.Strategy = new selrizo.Strategy(value);
		}
	}

	/// <summary>
	/// Данные о ролях.
	/// </summary>
	public TeamRoles Roles
	{
		get
		{
			return FormationData.Roles;
		}
		set
		{
			// As with Strategy, a new TeamRoles built from the value is stored, not the passed
			// object.
			FormationData.Roles = new TeamRoles(value);
		}
	}

	/// <summary>
	/// Информация о размещении игроков на поле.
	/// </summary>
	public MapField<int, Position> PlayersOnField
	{
		get
		{
			// Returns the live map, so edits made by callers change FormationData directly.
			return FormationData.PlayersOnField;
		}
		set
		{
			// The setter keeps the existing map object and replaces its contents entry by entry.
			FormationData.PlayersOnField.Clear();
			foreach (KeyValuePair<int, Position> pair in value)
			{
				FormationData.PlayersOnField.Add(pair.Key, pair.Value);
			}
		}
    }

	/// <summary>
	/// Информация о расположении игроков в резерве.
	/// </summary>
	public RepeatedField<int> PlayersInReserve
	{
		get
		{
			return FormationData.PlayersInReserve;
		}
	}

	/// <summary>
	/// Замены.
	/// </summary>
	public RepeatedField<Substitution> Substitutions
	{
		get
		{
			return FormationData.Substitutions;
		}
	}

	public HashSet<Player> LightInjuredPlayers
	{
		get
		{
			return _lightInjuredPlayers;
		}
	}

    /// <summary>
    /// Удаление игрока из формации.
    /// </summary>
    /// <param name="id">Идентификатор игрока.</param>
    public void RemovePlayer(int id)
    {
        // The id is removed from every set-piece role list, the field map and the reserve list; a
        // collection that does not hold it is left as it is.
        Roles.CornerLeft.Remove(id);
        Roles.CornerRight.Remove(id);
        Roles.FreeKickLeft.Remove(id);
        Roles.FreeKickRight.Remove(id);
        Roles.PenaltyShooters.Remove(id);
        PlayersOnField.Remove(id);
        PlayersInReserve.Remove(id);

        OnFormationChanged.InvokeSafe();
    }

    /// <summary>
    /// Обновить информацию об игроках из ячейки поля.
    /// </summary>
    /// <param name="cell">Ячейка поля.</param>
    public void UpdatePlayerFromField(Builder.AvatarDropCellField cell)
    {
        var avatarCells = cell.GetAvatars();
        Positions position;

        foreach (var avatarCell in avatarCells)
        {
            // With several avatars in one cell, each gets a generated position from the cell
            // position, its 1-based hierarchy index and the avatar count, e.g. the second of three
            // gets Generate(cell, 2, 3); a lone avatar takes the cell position itself.
            if (avatarCells.Count > 1)
                position = Library11x11.Position.Generate(cell.CellPosition, avatarCell.HierarchyIndex + 1, avatarCells.Count);
            else
                position = cell.CellPosition;


            // The indexer adds the id or overwrites its old position, so a player moved here from
            // another cell keeps a single entry.
            PlayersOnField[avatarCell.Player.PlayerId] = (Position)position;
        }

        OnFormationChanged.InvokeSafe();
    }

    /// <summary>
    /// Добавить игрока на поле.
    /// </summary>
    /// <param name="playerId">Идентификатор игрока.</param>
    /// <param name="pos">Позиция игрока.</param>
    public void AddPlayerOnField(int playerId, Position pos)
    {
        // MapField.Add throws when the id already has a position, unlike the indexer used in
        // UpdatePlayerFromField.
        PlayersOnField.Add(playerId, pos);
        OnFormationChanged.InvokeSafe();
    }

	/// <summary>
	/// Обновить информацию об игроках на поле.
	/// </summary>
	public void RefreshPositionsOnField()
	{
        List<int> actualPositions = new List<int>();

		// For each central position, collects the players whose primary position equals it. Two or
		// more are sorted by secondary position and spread with Generate(i + 1, count), e.g. three
		// central midfielders get indices 1, 2 and 3 in sorted order. A single player is reset to
		// the plain position.
		foreach (Position position in _centerPositions)
        {
            actualPositions.Clear();

			foreach (var pair in PlayersOnField)
            {
                if (((Positions)pair.Value).GetPrimaryPosition() == (Positions)position)
                    actualPositions.Add(pair.Key);
            }

            // New positions are written only after the inner loop has ended, so the map is never
            // changed while it is being enumerated.
            if (actualPositions.Count > 1)
            {
                // The comparer reads positions from PlayersOnField, which still hold the old
                // values because sorting ends before any assignment.
                actualPositions.Sort(SortBySecondaryPosition);

                for (int i = 0; i < actualPositions.Count; i++)
                    PlayersOnField[actualPositions[i]] = (Position)((Positions)position).Generate(i + 1, actualPositions.Count);
            }
            else if (actualPositions.Count == 1)
            {
                PlayersOnField[actualPositions[0]] = position;
            }
		}
	}

    /// <summary>
    /// Orders two player ids by the secondary position of their current field positions.
    /// </summary>
    private int SortBySecondaryPosition(int idA, int idB)
    {
        return ((Positions)PlayersOnField[idA]).GetSecondaryPosition().CompareTo(((Positions)PlayersOnField[idB]).GetSecondaryPosition());
    }

	/// <summary>
	/// Проверка количества вывиденных на поле.
	/// </summary>
	/// <returns>True - корректное количество игроков.</returns>
	public bool PlayerCountCheck()
	{
		// True while fewer than MaxPlayersCount players are placed, that is while one more can be
		// added: 10 of 11 gives true, 11 gives false.
		return PlayersOnField.Count < MaxPlayersCount; // 11;
	}

	/// <summary>
	/// Проверка наличия вратаря на поле.
	/// </summary>
	/// <returns>True - есть вратарь.</returns>
	public bool GKOnFieldCheck()
	{
		// Looks for the exact Position.Gk value among the field positions.
		return PlayersOnField.Values.Contains(Position.Gk);
	}

	/// <summary>
	/// Returns false at the first on-field player whose CanBeOnField fails, and true for an empty
	/// field. No formation is passed, so substitutions are not part of this test, and every id must
	/// resolve through Game.State.Team.GetPlayer.
	/// </summary>
	public bool InvalidPlayerOnFieldCheck()
	{
		foreach (var pair in PlayersOnField)
		{
			CanBeOnFieldProblem problem;
			if (!Game.State.Team.GetPlayer(pair.Key).CanBeOnField(out problem))
			{
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Проверка количества вывиденных на поле с учетом вратаря.
	/// </summary>
	/// <returns>True - корректное количество игроков.</returns>
	public bool PlayerCountWithGkCheck()
	{
		// A missing goalkeeper takes up one slot: 10 players without a keeper give a target of 11,
		// so the check fails; 10 players including a keeper give 10, so it passes.
		int targetCount = PlayersOnField.Count + (GKOnFieldCheck() ? 0 : 1);

		return (targetCount < MaxPlayersCount); // 11;
	}

	/// <summary>
	/// Compares only FormationData; the light-injury set is not part of equality.
	/// </summary>
	public bool Equals(Formation other)
	{
		return FormationData.Equals(other.FormationData);
	}

    public bool IsValidPlayersOnField
    {
        get
        {
            // Requires exactly MaxPlayersCount players, a goalkeeper among them, and no player
            // blocked by CanBeOnField.
            return PlayersOnField.Count == MaxPlayersCount && GKOnFieldCheck() && InvalidPlayerOnFieldCheck();
        }
    }

	public void ClearRoles()
	{
		// Drops every set-piece role entry whose player is not on the field. After RemoveAt the
		// index steps back, so the element that shifted into slot i is checked too.
		for (int i = 0; i < Roles.CornerLeft.Count; i++)
		{
			if (!PlayersOnField.ContainsKey(Roles.CornerLeft[i]))
			{
				Roles.CornerLeft.RemoveAt(i);
				i--;
			}
		}
		for (int i = 0; i < Roles.CornerRight.Count; i++)
		{
			if (!PlayersOnField.ContainsKey(Roles.CornerRight[i]))
			{
				Roles.CornerRight.RemoveAt(i);
				i--;
			}
		}
		for (int i = 0; i < Roles.FreeKickLeft.Count; i++)
		{
			if (!PlayersOnField.ContainsKey(Roles.FreeKickLeft[i]))
			{
				Roles.FreeKickLeft.RemoveAt(i);
				i--;
			}
		}
		for (int i = 0; i < Roles.FreeKickRight.Count; i++)
		{
			if (!PlayersOnField.ContainsKey(Roles.FreeKickRight[i]))
			{
				Roles.FreeKickRight.RemoveAt(i);
				i--;
			}
		}
		for (int i = 0; i < Roles.PenaltyShooters.Count; i++)
		{
			if (!PlayersOnField.ContainsKey(Roles.PenaltyShooters[i]))
			{
				Roles.PenaltyShooters.RemoveAt(i);
				i--;
			}
		}

	}

	public string FormatonCode
	{
		get
		{
			// Counts players by the group of their primary position and joins the counts as
			// defenders-midfielders-attackers, e.g. four defenders, four midfielders, two forwards
			// and a goalkeeper give "4-4-2".
			int defenders = 0;
			int midfielders = 0;
			int attackers = 0;
			foreach (var pair in PlayersOnField)
			{
				// LW and RW appear in both the attack and midfield lists; attack is tested first,
				// so they count as attackers. A primary position found in none of the lists is not
				// counted.
				if (_attackPositions.Contains(Library11x11.Position.GetPrimaryPosition((Positions)pair.Value)))
				{
					attackers++;
				}
				else if (_midfieldPositions.Contains(Library11x11.Position.GetPrimaryPosition((Positions)pair.Value)))
				{
					midfielders++;
				}
				else if (_defencePositions.Contains(Library11x11.Position.GetPrimaryPosition((Positions)pair.Value)))
				{
					defenders++;
				}
			}
			return defenders + "-" + midfielders + "-" + attackers;
		}
    }

    /// <summary>
    /// Участвует ли игрок в матче (на поле или в резерве).
    /// </summary>
    public bool IsPlayerInMatch(Player player)
    {
        // A player counts as in the match when placed on the field or listed in reserve;
        // substitutions are not consulted.
        if (PlayersOnField.ContainsKey(player.PlayerId))
            return true;

        if (PlayersInReserve.Contains(player.PlayerId))
            return true;

        return false;
    }

    /// <summary>
    /// Central positions that RefreshPositionsOnField regroups; players sharing one of them get
    /// generated sub-positions.
    /// </summary>
    private static readonly List<Position> _centerPositions = new List<Position>
    {
        Position.Cf,
        Position.Cm,
        Position.Cd,
        Position.Gk,
        Position.Dm
    };

    /// <summary>
    /// Position groups for FormatonCode; a position in more than one group is counted by the first
    /// match, in the order attack, midfield, defence.
    /// </summary>
    private static readonly List<Positions> _attackPositions = new List<Positions>
    {
        Positions.LW,
        Positions.CF,
        Positions.RW
    };
    private static readonly List<Positions> _midfieldPositions = new List<Positions>
    {
        Positions.LM,
        Positions.CM,
        Positions.RM,
        Positions.AM,
        Positions.DM,
        Positions.LW,
        Positions.RW
    };
    private static readonly List<Positions> _defencePositions = new List<Positions>
    {
        Positions.LD,
        Positions.RD,
        Positions.CD,
        Positions.LWD,
        Positions.RWD
    };
}

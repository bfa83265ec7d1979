/*
 * Keeps a buffer of players and narrows it to a position group chosen with four toggles: all,
 * attack, midfield and defence. Each change raises onFilterUpdate and then postFilterUpdate with a
 * freshly built filtered list, while four labels show how many buffered players fall in each
 * group. FilterData holds the position lists behind each group. A player belongs to a group when
 * either its position or its combination position is listed, so one player can be counted in two
 * groups. Add and remove calls change the buffer and the counts but do not refilter; RemovePlayers
 * and ReInitFilter do refilter.
 */
using System;
using System.Collections.Generic;
using GameLogic;
using Library11x11;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

public class PlayersCellsFilter : MonoBehaviour
{
    public event Action<List<Player>> onFilterUpdate;
    public event Action<List<Player>> postFilterUpdate;
    private FilterType _curFilterType;
    public Toggle tAll;
    public Toggle tAttack;
    public Toggle tMidField;
    public Toggle tDefence;

    public SelravexUIText allText;
    public SelravexUIText attackText;
    public SelravexUIText midFieldText;
    public SelravexUIText defenceText;
    /// <summary>
    /// After InitFilter or ReInitFilter this is the caller's own list, since an as cast does not
    /// copy, so AddPlayer and RemovePlayer change that list too.
    /// </summary>
    private List<Player> _playersBuffer = new List<Player>();


    private FilterType CurFilterType
    {
        get { return _curFilterType; }
        set
        {
            // Setting the same type again is ignored, so no filter event is raised.
            if (_curFilterType == value)
                return;
            Debug.Log(value);
            _curFilterType = value;
            UpdateFilter();
        }
    }

    private void UpdateFilter()
    {
        // Both events get the same list, built anew on each call, so later edits to the buffer do
        // not change a list a handler has kept.
        var bufToList = FilterList(_playersBuffer);
        if (onFilterUpdate != null) onFilterUpdate(bufToList);
        if (postFilterUpdate != null) postFilterUpdate(bufToList);
    }

    public void RemovePlayers(Positions pos)
    {
        if (_playersBuffer == null || _playersBuffer.Count == 0)
            return;
        
        // Matches only the primary position, not the combination position, and then refilters; the
        // count labels are not updated here.
        _playersBuffer.RemoveAll(p => p.Position == pos);
        UpdateFilter();
    }

    internal void RemovePlayer(Player player)
    {
        if (player != null)
        {
            
            Debug.Log("Filter: RemovePlayer id "+player.PlayerId+" name "+player.FullName);
            _playersBuffer.Remove(player);
        }
        else
        {
            Debug.Log("Filter: RemovePlayer is NULL! ");
        }
        UpdateLblInfo();
    }

    internal void RemovePlayer(int playerID)
    {
        var p = _playersBuffer.Find(player => player.PlayerId == playerID);
        RemovePlayer(p);
    }

    internal void AddPlayer(Player player)
    {
        Debug.Log("Filter: AddPlayer id "+player.PlayerId+" name "+player.FullName);
        // Duplicates are skipped, so adding the same player twice leaves one entry.
        if (!_playersBuffer.Contains(player)) _playersBuffer.Add(player);
        UpdateLblInfo();
    }

    public void InitFilter(System.Collections.IList players)
    {
        // Turning on the All toggle raises a filter update only if it changes the current type;
        // the counts are refreshed either way.
        _playersBuffer = players as List<Player>;
        tAll.isOn = true;
        UpdateLblInfo();
    }

    public void ReInitFilter(System.Collections.IList players)
    {
        // Unlike InitFilter, this refilters but leaves the count labels as they were.
        _playersBuffer = players as List<Player>;
        UpdateFilter();
    }

    private void UpdateLblInfo()
    {
        allText.Format(GetCountPlayerByFilter(_playersBuffer, FilterType.All));
        defenceText.Format(GetCountPlayerByFilter(_playersBuffer, FilterType.Defence));
        midFieldText.Format(GetCountPlayerByFilter(_playersBuffer, FilterType.MidField));
        attackText.Format(GetCountPlayerByFilter(_playersBuffer, FilterType.Attack));
    }

    
    private List<Player> FilterList(System.Collections.IEnumerable players)
    {
        var newList = new List<Player>();
        foreach (Player player in players)
        {
            if (FilterData.ContainsPlayerInFilter(player, CurFilterType))
                newList.Add(player);
        }
        return newList;
    }

    private int GetCountPlayerByFilter(System.Collections.ICollection players, FilterType type)
    {
        int count = 0;
        // Null or empty input yields 0 for every group.
        if (players == null || players.Count == 0)
            return count;

        foreach (Player player in players)
        {
            if (FilterData.ContainsPlayerInFilter(player, type)) count++;
        }
        return count;
    }

    private void Start()
    {
        tAll.onValueChanged.AddListener(OnAllClick);
        tAttack.onValueChanged.AddListener(OnAttackClick);
        tMidField.onValueChanged.AddListener(OnMidFieldClick);
        tDefence.onValueChanged.AddListener(OnDefenceClick);
    }

    private void OnDefenceClick(bool isChecked)
    {
        // Only the newly checked toggle acts; the false call from a toggle being turned off is
        // ignored.
        if (isChecked) CurFilterType = FilterType.Defence;
    }


    private void OnMidFieldClick(bool isChecked)
    {
        if (isChecked) CurFilterType = FilterType.MidField;
    }


    private void OnAttackClick(bool isChecked)
    {
        if (isChecked) CurFilterType = FilterType.Attack;
    }


    private void OnAllClick(bool isChecked)
    {
        if (isChecked) CurFilterType = FilterType.All;
    }
}

public static class FilterData
{
    /// <summary>
    /// FilterType.All has no entry. ContainsPlayerInFilter answers All before indexing, and
    /// GetPlayerPositionFilter returns All for any position found in none of the lists.
    /// </summary>
    private static readonly Dictionary<FilterType, List<Positions>> Data =
        new Dictionary<FilterType, List<Positions>>
        {
            {
                FilterType.Attack, new List<Positions>
                {
                    Positions.CF,
                    Positions.LF,
                    Positions.RF
                }
            },
            {
                FilterType.MidField, new List<Positions>
                {
                    Positions.AM,
                    Positions.DM,
                    Positions.CM,
                    Positions.LM,
                    Positions.RM,
                    Positions.LWD,
                    Positions.RWD
                }
            },
            {
                FilterType.Defence, new List<Positions>
                {
                    Positions.GK,
                    Positions.CD,
                    Positions.LD,
                    Positions.RD,
                    Positions.LD,
                    Positions.RD
                }
            }
        };


    public static bool ContainsPlayerInFilter(Player player, FilterType type)
    {
        if (type == FilterType.All) return true;

        foreach (Positions pos in Data[type])
        {
            // Example: a CF player with combination position CM matches both Attack and MidField.
            if (player.Position == pos || player.CombinationPosition == pos)
                return true;
        }

        return false;
    }

    public static FilterType GetPlayerPositionFilter(Positions position)
    {
        foreach (KeyValuePair<FilterType,List<Positions>> pair in Data)
        {
            // Returns the first group whose list holds the position, in the dictionary's
            // enumeration order.
            if (pair.Value.Contains(position))
                return pair.Key;
        }
        return FilterType.All;
    }
}

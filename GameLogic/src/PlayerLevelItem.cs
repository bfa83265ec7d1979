using System;
using GameLogic;
using Selravex.UI;
using UnityEngine;

/// <summary>
/// A player's level label, either the level with bonuses or the PRO level. SetOnTheField marks it
/// when the player is in the best eleven of that kind.
/// </summary>
public class PlayerLevelItem : MonoBehaviour
{
    private const int ON_THE_FIELD_STYLE = 1;
    private const int OFF_THE_FIELD_STYLE = 0;

    [SerializeField] private SelravexUIText _levelText;
    [SerializeField] private UIColorStyle _onTheFieldStyle;
    [SerializeField] private Animator _animator;
    [SerializeField] private bool _proLevel;

    /// <summary>
    /// Raised when the shown level changes by an animated update.
    /// </summary>
    public event Action ChangeLevel;

    private Player _player;
    private int _shownLevel;

    public Player Player
    {
        get { return _player; }
        set
        {
            _player = value;
            _shownLevel = GetLevel();
            _levelText.text = _shownLevel.ToString();
        }
    }

    public bool SetOnTheField
    {
        set { _onTheFieldStyle.UpdateStyle(value ? ON_THE_FIELD_STYLE : OFF_THE_FIELD_STYLE); }
    }

    /// <summary>
    /// Shows the player's current level and, when it differs from the shown one, plays the level-up
    /// animation and raises ChangeLevel.
    /// </summary>
    public void UpdateLevelWithAnimation()
    {
        if (_player == null)
        {
            return;
        }

        int level = GetLevel();
        _levelText.text = level.ToString();
        if (level != _shownLevel)
        {
            _shownLevel = level;
            _animator.SetTriggerSafe("LevelUp");
            if (ChangeLevel != null)
            {
                ChangeLevel();
            }
        }
    }

    private int GetLevel()
    {
        return _proLevel ? _player.ProLevel : _player.LevelWithBonuses;
    }
}

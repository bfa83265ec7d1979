/*
 * Draws one skill of a player as a row with a base bar, a bonus bar, a pending-points bar and a
 * plus button. Init reads the skill and its bonus (extra) part from the player. Each plus click
 * raises a local _currentSkill, which ResetPoints rolls back from the player and ApplyPoints
 * writes into it. UpdateSkillAnimation tweens the row to a new stored value, and the owning
 * training panel supplies the bar widths. Bars are scaled against 50 plus the bonus.
 */
using DG.Tweening;
using GameLogic;
using Library11x11;
using Selravex.UI;
using Tooltips;
using UnityEngine;
using UnityEngine.UI;

public class PlayerSkillItem : MonoBehaviour 
{
    [SerializeField]
    private PlayerProfileTrainingPanel _trainingPanel;
    [SerializeField]
    private SelravexUIText _nameText;
    [SerializeField]
    private UIColorStyle _nameTextStyle;
    [SerializeField]
    private SelravexUIImage _barBg;
    [SerializeField]
    private SelravexUIImage _skillBar;
    [SerializeField]
    private SelravexUIImage _pointsBar;
    [SerializeField]
    private SelravexUIImage _bonusBar;
    [SerializeField]
    private SelravexUIText _bonusValueText;
    [SerializeField]
    private ContentSizeFitter _bonusValueTextFitter;
    [SerializeField]
    private SelravexUIText _skillValueText;
    [SerializeField]
    private UIColorStyle _skillValueTextStyle;
    [SerializeField]
    private SelravexUIButton _buttonAdd;
    [SerializeField]
    private UIColorStyle _buttonAddBgStyle;
    [SerializeField]
    private UIColorStyle _plusPart1Style;
    [SerializeField]
    private UIColorStyle _plusPart2Style;
    [SerializeField]
    private Shadow _plusShadow1;
    [SerializeField]
    private Shadow _plusShadow2;

    [SerializeField]
    private TextHintCreator _hintCreator;

    private Skill _skill;
    private Player _player;

    [SerializeField]
    private float _upScaleFactor = 1.2f;
    [SerializeField]
    private float _upScaleDuration = 1f;
    [SerializeField]
    private float _textChangeDuration = 1.4f;
    [SerializeField]
    private float _textChangeTime = 1.25f;
    [SerializeField]
    private float _downScaleDuration = 0.25f;

    /// <summary>
    /// Base cap of a skill; a bar's full length is this value plus the player's bonus for the
    /// skill.
    /// </summary>
    private const float MAX_SKILL_VALUE = 50;

    private bool _skillsUpgradeEnabled = true;

    private int _extraSkill;
    /// <summary>
    /// Skill value shown, bonus included; the plus button raises it ahead of ApplyPoints.
    /// </summary>
    private int _currentSkill;
    private float _maxSkill;

    /// <summary>
    /// Running upgrade tween; it is killed with completion before a new Init or animation, so its
    /// end values are applied first.
    /// </summary>
    private Sequence _sequence;

    protected void Awake()
    {
        _buttonAdd.onClick.AddListener(OnPlusClick);
    }

    /// <summary>
    /// Setting this re-evaluates whether the plus button shows, which also requires the player to
    /// have skill points.
    /// </summary>
    public bool SkillsUpgradeEnabled
    {
        set
        {
            _skillsUpgradeEnabled = value;
            UpdateExtraSkillsVisualization();
        }
    }

    public bool ButtonEnabled
    {
        get { return _buttonAdd.ButtonEnabled; }
        set
        {
            _buttonAdd.ButtonEnabled = value;
            _plusShadow1.enabled = value;
            _plusShadow2.enabled = value;
            // The enabled and disabled states use different indices into the button and plus-sign
            // styles.
            _buttonAddBgStyle.UpdateStyle(value ? 0 : 2);

            var i = value ? 3 : 4;
            _plusPart1Style.UpdateStyle(i);
            _plusPart2Style.UpdateStyle(i);
        }
    }

    public bool AddSkillEnabled
    {
        set
        {
            // Showing or hiding the plus button also switches the bar background between the
            // panel's two widths, so the bar and the button fit the row.
            if (value)
            {
                _buttonAdd.gameObject.SetActive(true);
                ButtonEnabled = true;
                (_barBg.transform as RectTransform).sizeDelta = new Vector2(_trainingPanel.SkillBarWidthForSkillAdd, (_barBg.transform as RectTransform).sizeDelta.y);
            }
            else
            {
                _buttonAdd.gameObject.SetActive(false);
                (_barBg.transform as RectTransform).sizeDelta = new Vector2(_trainingPanel.SkillBarWidth, (_barBg.transform as RectTransform).sizeDelta.y);
            }
        }
    }

    public void Init(Skill skill, Player player, bool showAddSkill)
    {
        if (_sequence != null)
        {
            _sequence.Kill(true);
        }
        _skill = skill;
        _player = player;
        _skillsUpgradeEnabled = showAddSkill;

        // Example: a bonus of 5 gives a full scale of 55; with skill 30 the base bar fills (30 -
        // 5) / 55 ≈ 0.45 and the bonus bar fills 30 / 55 ≈ 0.55.
        _extraSkill = _player.GetExtraSkill(_skill);
        _maxSkill = MAX_SKILL_VALUE + _extraSkill;

        _nameText.Alias = _skill.ToString();
        _nameTextStyle.UpdateStyle(5);

        _currentSkill = _player.getSkill(_skill);
        // _maxSkill is a float, so this division is floating point and does not truncate to 0.
        _skillBar.fillAmount = (_currentSkill - _extraSkill) / _maxSkill;
        _pointsBar.fillAmount = 0;
        _bonusBar.fillAmount = _extraSkill > 0 ? (float) _currentSkill / _maxSkill : 0;

        _skillValueTextStyle.UpdateStyle(1);
        _skillValueText.text = (_currentSkill - _extraSkill).ToString();

        _hintCreator.Data.Alias = "hint_" + _skill.ToString();

        UpdateExtraSkillsVisualization();
    }

    public void UpdateSkillAnimation(TweenCallback onComplete)
    {
        if (_sequence != null)
        {
            _sequence.Kill(true);
        }

        _nameTextStyle.UpdateStyle(5);
        _skillValueTextStyle.UpdateStyle(1);

        var currentSkillTemp = _player.getSkill(_skill);

        // When the stored skill has not changed, the method returns before building a sequence,
        // and onComplete is not called.
        if (currentSkillTemp == _currentSkill)
        {
            return;
        }

        _currentSkill = currentSkillTemp;
        _extraSkill = _player.GetExtraSkill(_skill);
        _maxSkill = MAX_SKILL_VALUE + _extraSkill;
        _pointsBar.fillAmount = 0;

        // With the default timings, the text scales up over 1 s while the colours and bars run for
        // 1.4 s. The value text is swapped at 1.25 s, the scale-down is appended after 1.4 s and
        // ends at 1.65 s, and then onComplete runs.
        _sequence = DOTween.Sequence();

        var onStartColor = _nameTextStyle.colorStyle.GetColorByIndex(0);

        _sequence.Append(_skillValueText.transform.DOScale(_upScaleFactor, _upScaleDuration).SetEase(Ease.OutSine));
        _sequence.Join(_skillValueText.DOColor(onStartColor, _textChangeDuration).SetEase(Ease.InQuart));
        _sequence.Join(_nameText.DOColor(onStartColor, _textChangeDuration).SetEase(Ease.InQuart));
        _sequence.Join(_skillBar.DOFillAmount((_currentSkill - _extraSkill) / _maxSkill, _textChangeDuration));
        if (_extraSkill > 0)
        {
            _sequence.Join(_bonusBar.DOFillAmount((float) _currentSkill / _maxSkill, _textChangeDuration));
        }
        _sequence.InsertCallback(_textChangeTime, () => {_skillValueText.text = (_currentSkill - _extraSkill).ToString(); });
        _sequence.Append(_skillValueText.transform.DOScale(1, _downScaleDuration).SetEase(Ease.OutSine));
        _sequence.AppendCallback(onComplete);
        _sequence.Play();
    }

    /// <summary>
    /// Discards pending plus clicks by rereading the value from the player, and re-enables the plus
    /// button.
    /// </summary>
    public void ResetPoints()
    {
        _currentSkill = _player.getSkill(_skill);
        _pointsBar.fillAmount = 0;
        if (_extraSkill > 0)
        {
            _bonusBar.fillAmount = (float)_currentSkill / _maxSkill;
        }
        _skillValueTextStyle.UpdateStyle(1);

        _skillValueText.text = (_currentSkill - _extraSkill).ToString();

        ButtonEnabled = true;
    }

    /// <summary>
    /// Commits the pending value to the player and disables the plus button; UpdateNewSkill then
    /// moves the base bar to the committed value and hides the button.
    /// </summary>
    public void ApplyPoints()
    {
        _player.SetSkill(_skill, _currentSkill);
        ButtonEnabled = false;
    }

    public void UpdateNewSkill()
    {
        _skillBar.fillAmount = (_currentSkill - _extraSkill) / _maxSkill;
        _pointsBar.fillAmount = 0;
        _skillValueTextStyle.UpdateStyle(1);
        AddSkillEnabled = false;
    }

    private void UpdateExtraSkillsVisualization()
    {
        AddSkillEnabled = _player.SkillPoints > 0 && _skillsUpgradeEnabled;

        UpdateExtraSkillText();
    }

    private void OnPlusClick()
    {
        _currentSkill++;
        // The points bar fills to the pending total while the base bar stays at the stored value,
        // so the difference between them shows the points added.
        _pointsBar.fillAmount = ((_currentSkill - _extraSkill) / _maxSkill);
        if (_extraSkill > 0)
        {
            _bonusBar.fillAmount = (float) _currentSkill / _maxSkill;
        }

        _skillValueTextStyle.UpdateStyle(0);

        _skillValueText.text = (_currentSkill - _extraSkill).ToString();
    }

    private void UpdateExtraSkillText()
    {
        // An empty bonus text is followed by an explicit horizontal layout pass so the fitter
        // shrinks the label.
        if (_extraSkill > 0)
        {
            _bonusValueText.text = " + " + _extraSkill;
        }
        else
        {
            _bonusValueText.text = string.Empty;
            _bonusValueTextFitter.SetLayoutHorizontal();
        }
    }
}

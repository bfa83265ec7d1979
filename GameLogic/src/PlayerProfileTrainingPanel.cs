/*
 * Training section of a player profile: it shows level, skills, positions, rarity, talent and
 * perks, and for team players it drives the train button through its phases. Init fills everything
 * from the player and picks the phase. A completed training opens skill-point distribution with
 * Cancel and Save buttons, a running one shows a countdown with a skip price, and any other case
 * shows the start-training price. OnPlusClick counts _skillPointsLeft down; at zero, CheckPoints
 * enables Save, and OnSaveButtonClick applies the points and sends them to the team state. The
 * timer listener added by OnStartTraining is removed by OnEndTraining for team players and by
 * DisablePanel.
 */
using System;
using DG.Tweening;
using Library11x11;
using selrizo;
using Selravex.UI;
using Tooltips;
using UIManager;
using UnityEngine;
using UnityEngine.UI;

public class PlayerProfileTrainingPanel : MonoBehaviour
{
    #region Header panel

    [SerializeField] private NotificationIcon _trainingNotification;
    [SerializeField] private SelravexUIImage _trainingActiveIcon;
    [SerializeField] private PlayerLevelItem _levelText;
    [SerializeField] private PlayerLevelItem _levelProText;

    #endregion

    #region Skills

    [SerializeField] private SelravexUIText _pointsLabel;

    [SerializeField] private SelravexUIText _pointsValue;
    [SerializeField] private UIColorStyle _pointsValueStyle;

    [SerializeField] private PlayerSkillItem[] _skillItems;
    [SerializeField] private float _skillBarWidth;
    [SerializeField] private float _skillBarWidthForSkillAdd;

    #endregion

    #region Train controll

    [SerializeField] private WindowButton _trainButton;
    [SerializeField] private SelravexUIImage _buttonTimerBg;
    [SerializeField] private SelravexUIText _buttonTimerText;
    [SerializeField] private WindowButton _saveButton;

    #endregion

    #region Model info - Formation

    [SerializeField] private PlayerLevelBonusItem _positionLevelBonus;
    [SerializeField] private PlayerLevelBonusItem _rarityLevelBonus;
    [SerializeField] private PlayerLevelBonusItem _talentLevelBonus;
    [SerializeField] private TextHintCreator _rarityLevelBonusHint;

    [SerializeField] private PositionItem _positionItem;
    [SerializeField] private PositionItem _combinationItem;

    [SerializeField] private RarityItem _rarityItem;

    #endregion

    #region Model info - Talent

    [SerializeField] private TalentItem _talentItem;

    #endregion

    #region Model info - Perks

    [SerializeField] private PlayerLevelBonusItem _perksLevelBonus;
    [SerializeField] private TextHintCreator _perksLevelBonusHint;
    [SerializeField] private PerksItem _perksItem;

    #endregion

    [SerializeField] private SelravexUIText _playerLevelInfo;

    [SerializeField] private SelravexUIText _blockForRarityText;

    /// <summary>
    /// Owning window; it is cast to TeamPlayerProfileWindow when the train button opens master
    /// class selection.
    /// </summary>
    [NonSerialized] public PlayerProfileWindow wnd;

    private PlayerCellType _type;

    private GameLogic.Player _player;
    /// <summary>
    /// Points not yet spent in the current distribution; SetSkillPoints resets it to the player's
    /// SkillPoints and OnPlusClick decrements it.
    /// </summary>
    private int _skillPointsLeft = 0;

    /// <summary>
    /// Train button width when it stands alone; half of it is its width beside the Save button and
    /// also the label's left offset that leaves room for the timer background.
    /// </summary>
    private const int FULL_SIZE_BUTTON = 746;
    private const int HALF_SIZE_BUTTON = 373;

    public float SkillBarWidth
    {
        get { return _skillBarWidth; }
    }

    public float SkillBarWidthForSkillAdd
    {
        get { return _skillBarWidthForSkillAdd; }
    }
    
    #region Train button sounds

    [Header("Train button sounds")]
    [SerializeField] private ResourceNames _trainButtonSound;
    [SerializeField] private ResourceNames _cancelButtonSound;
    [SerializeField] private ResourceNames _skipButtonSound;
    [SerializeField] private ResourceNames _saveButtonSound;    

    #endregion

    private void Awake()
    {
        // Subscribed once for the panel's lifetime, so every level change reported by the level
        // widget refreshes the level text.
        _levelText.ChangeLevel += UpdateLevelInfo;
    }

    /// <summary>
    /// Skill items take skills by index from the position's list, so that list needs at least as
    /// many entries as _skillItems. Only Team cells can edit skills and see the train controls. The
    /// panel height is 1066 with those controls and 942 without them.
    /// </summary>
    public void Init(PlayerCellType type, GameLogic.Player player)
    {
        Debug.Log(player.SkillPoints);
        _type = type;
        _player = player;

        UpdateLevelInfo();

        _pointsLabel.gameObject.SetActive(_player.SkillPoints > 0 && _type == PlayerCellType.Team);
        
        if (_player.SkillPoints > 0)
        {
            SetSkillPoints();
        }

        var skills = GameLogic.Utils.GetSkillsForPosition(_player.Position);

        for (var i = 0; i < _skillItems.Length; i++)
        {
            _skillItems[i].Init(skills[i], _player, (_type == PlayerCellType.Team));
        }

        _positionLevelBonus.Bonus = _player.AdditionalLevelForCombination;

        _rarityLevelBonus.Bonus = _player.AdditionalLevelForRarity;
        _rarityLevelBonusHint.Data.Text = GameLogic.Utils.GetProTopBonusHintText();

        _talentLevelBonus.Bonus = _player.AdditionalLevelForTalent;

        _perksLevelBonus.Bonus = _player.AdditionalLevelForPerk;
        _perksLevelBonusHint.Data.Text = GameLogic.Utils.GetProTopBonusHintText();

        _rarityItem.Rarity = _player.RarityId;

        UpdatePositions();
        UpdateTalent();

        // A false result shows the perks-unavailable text in place of the perk section.
        if (!UpdatePerks())
        {
            _blockForRarityText.gameObject.SetActive(true);
            _blockForRarityText.Alias = "perks_unavailable_common";
        }
        else
        {
            _blockForRarityText.gameObject.SetActive(false);
        }

        if (type == PlayerCellType.Team)
        {
            _trainingActiveIcon.gameObject.SetActive(false);
            _trainButton.gameObject.SetActive(true);
            ((RectTransform) transform).sizeDelta = new Vector2(((RectTransform) transform).sizeDelta.x, 1066f);
            // A completed training takes priority over a running one; when neither applies, the
            // start-training button is shown and the notification is hidden.
            if (_player.IsTrainingComplete)
            {
                OnEndTraining();
            }
            else if(_player.IsOnTraining)
            {
                OnStartTraining();
                _trainingNotification.gameObject.SetActive(false);
            }
            else
            {
                SetTrainButton();
                _trainingNotification.gameObject.SetActive(false);
            }
        }
        else
        {
            _trainButton.gameObject.SetActive(false);
            _saveButton.gameObject.SetActive(false);
            ((RectTransform) transform).sizeDelta = new Vector2(((RectTransform) transform).sizeDelta.x, 942f);
        }

        SetupPlayerTop11Selection();
    }

    /// <summary>
    /// Refreshes only the section that the finished master class affects; any type also updates the
    /// top-11 markers.
    /// </summary>
    public void OnMcComplete(MasterClassType mcType)
    {
        switch (mcType)
        {
            case MasterClassType.PerkTraining:
                UpdatePerks();
                break;
            case MasterClassType.PositionTraining:
                UpdatePositions();
                break;
            case MasterClassType.TalentTraining:
                UpdateTalent();
                break;
            case MasterClassType.RarityTraining:
                UpdateRarity();
                break;
        }

        SetupPlayerTop11Selection();
    }

    /// <summary>
    /// A disabled button still receives clicks and explains why training can't start. During an
    /// upgrade process, a running training is skipped for a price, while a master class opens
    /// either the finish window or the master class selection, depending on the time left. After
    /// training completes, the button acts as Cancel and returns all pending points. Otherwise it
    /// tries to start training.
    /// </summary>
    public void OnTrainButtonClick()
    {
        if (!_trainButton.ButtonEnabled)
        {
            ShowProblemDialog();
            return;
        }

        if (_player.IsUpgradeProcess)
        {
            if (_player.IsOnTraining)
            {
                if (GameLogic.PlayerUtils.TryFinishUpgradeProcessPlayer(_player))
                {
                    Game.SoundManager.PlaySound(_skipButtonSound);
                    _trainButton.ButtonEnabled = false;
                }
            }
            else if(_player.IsOnMasterClass)
            {
                Game.SoundManager.PlaySound(_trainButtonSound);
                
                if (_player.MasterClassTime > 0f)
                {
                    GameLogic.PlayerUtils.ShowFinishPlayerUpgradeProcessWindow(_player);
                }
                else
                {
                    ((TeamPlayerProfileWindow) wnd).SelectMasterClass();
                }
            }
        }
        else if (_player.IsTrainingComplete)
        {
            Game.SoundManager.PlaySound(_cancelButtonSound);
            
            foreach (var skillItem in _skillItems)
            {
                skillItem.ResetPoints();
            }

            // Both stay disabled until points are spent again: OnPlusClick re-enables Cancel, and
            // CheckPoints enables Save.
            _trainButton.ButtonEnabled = false;
            _saveButton.ButtonEnabled = false;
            SetSkillPoints();
        }
        else
        {
            if (GameLogic.PlayerUtils.TryTrainPlayer(_player))
            {
                UpdateLevelInfo();
                Game.SoundManager.PlaySound(_trainButtonSound);
                _trainButton.ButtonEnabled = false;
            }
        }
    }

    public void OnSaveButtonClick()
    {
        Game.SoundManager.PlaySound(_saveButtonSound);
        
        foreach (var skillItem in _skillItems)
        {
            skillItem.ApplyPoints();
        }

        // Pending points are cleared on the player only after every skill item has applied its
        // share, and then the team state receives the new skills.
        _player.ResetSkillPoints();
        _trainButton.ButtonEnabled = false;
        _saveButton.ButtonEnabled = false;
        Game.State.Team.UpdatePlayerSkills(_player);
    }

    /// <summary>
    /// Called once for each point a skill item adds. Example: with 3 points, three clicks bring the
    /// count to 0, and CheckPoints then disables the skill buttons and enables Save. Each click
    /// also enables Cancel.
    /// </summary>
    public void OnPlusClick()
    {
        _skillPointsLeft--;
        _pointsValue.text = _skillPointsLeft.ToString();
        _trainButton.ButtonEnabled = true;
        CheckPoints();
    }

    /// <summary>
    /// While training runs, the button widens, its label shifts right of the timer background and
    /// shows an icon plus price, and a timer listener keeps both updated. Otherwise the button is
    /// disabled until the server's level-change event restores the start-training button.
    /// </summary>
    public void OnStartTraining()
    {
        if (_player.Kicker.TrainingEndDate > Game.Timer.Now.Millisecond && _player.IsOnTraining)
        {
            SetFullSizeButton();
            _buttonTimerBg.gameObject.SetActive(true);
            _trainButton.ButtonType = WindowButtonType.Green;
            _trainButton.Label.rectTransform.offsetMin = new Vector2(HALF_SIZE_BUTTON, _trainButton.Label.rectTransform.offsetMin.y);
            _trainButton.Label.TextForFormat = "{image0:93}{1}";
            _trainButton.ButtonEnabled = true;
            // One immediate tick fills in the time and price before the first timer event arrives.
            OnTimerTick(null);
            Game.Timer.AddEventListener(0, OnTimerTick);
            _trainingActiveIcon.gameObject.SetActive(true);
        }
        else
        {
            Game.ServerEventSystem.Add(ServerEvent.KickerLvlChange, OnKickerLvlChange);
            _trainButton.ButtonEnabled = false;
        }
    }

    private void OnKickerLvlChange(object obj)
    {
        // Unsubscribes before refreshing so that one level change causes only one refresh.
        Game.ServerEventSystem.Remove(ServerEvent.KickerLvlChange, OnKickerLvlChange);
        SetTrainButton();
    }

    private void OnDisable()
    {
        Game.ServerEventSystem.Remove(ServerEvent.KickerLvlChange, OnKickerLvlChange);
    }

    /// <summary>
    /// For team players this switches to distribution mode: a half-width Cancel button beside a
    /// disabled Save button, a reset point count, and skill items that accept points when there are
    /// any. The "!" notification shows for every cell type. With zero points there is nothing to
    /// distribute, so training is finished at once through OnUpdateSkills(true).
    /// </summary>
    public void OnEndTraining()
    {
        if (_type == PlayerCellType.Team)
        {
            Game.Timer.RemoveEventListener(0, OnTimerTick);
            SetFullTextButton();
            _trainButton.RectTransform.sizeDelta = new Vector2(HALF_SIZE_BUTTON, _trainButton.RectTransform.sizeDelta.y);
            _trainButton.ButtonType = WindowButtonType.Blue;
            _trainButton.Label.Alias = "cancel";
            _trainButton.ButtonEnabled = false;
            _saveButton.gameObject.SetActive(true);
            _saveButton.ButtonEnabled = false;

            _pointsLabel.gameObject.SetActive(true);

            SetSkillPoints();
            if (_player.SkillPoints > 0)
            {
                foreach (var skillItem in _skillItems)
                {
                    skillItem.AddSkillEnabled = true;
                }
            }
        }

        _trainingActiveIcon.gameObject.SetActive(false);
        _trainingNotification.gameObject.SetActive(true);
        _trainingNotification.SetBgColor(true);
        _trainingNotification.SetTextValue("!");
        
        if(_player.SkillPoints == 0)
        {
            OnUpdateSkills(true);
        }
        else
        {
            UpdateLevelInfo();
        }
    }

    /// <summary>
    /// Restores the start-training button and hides the points label and notification. Without
    /// instantTrain, each skill item shows its new value; with it, each item runs its skill
    /// animation and is given the level widget's animated update as callback.
    /// </summary>
    public void OnUpdateSkills(bool instantTrain)
    {
        SetTrainButton();

        if (!instantTrain)
        {
            foreach (var skillItem in _skillItems)
            {
                skillItem.UpdateNewSkill();
            }
        }

        _pointsLabel.gameObject.SetActive(false);
        _trainingNotification.SetValue();
        _trainingNotification.gameObject.SetActive(false);
        
        if (instantTrain)
        {
            _skillItems.ForEach(x => x.UpdateSkillAnimation(_levelText.UpdateLevelWithAnimation));
        }
    }

    public void DisablePanel()
    {
        _player = null;
        Game.Timer.RemoveEventListener(0, OnTimerTick);
    }

    private void SetupPlayerTop11Selection()
    {
        // Only team-related cell types show whether the player is in the best 11 and the pro best
        // 11; every other view clears both markers.
        if (_type == PlayerCellType.Team || _type == PlayerCellType.TeamBuilder || _type == PlayerCellType.SellPlayer)
        {
            _levelText.SetOnTheField = GameLogic.Utils.ContainInBest11(_player.PlayerId, Game.State.Team.TeamList, false);
            _levelProText.SetOnTheField = GameLogic.Utils.ContainInBest11(_player.PlayerId, Game.State.Team.TeamList, true);
        }
        else
        {
            _levelText.SetOnTheField = false;
            _levelProText.SetOnTheField = false;
        }
    }

    /// <summary>
    /// Also runs from the level widget's ChangeLevel event, and refreshes the top-11 markers
    /// because a level change can alter them.
    /// </summary>
    private void UpdateLevelInfo()
    {
        _levelText.Player = _player;
        _levelProText.Player = _player;

        _playerLevelInfo.Alias = "player_level_info";
        _playerLevelInfo.Format(_player.Level);

        SetupPlayerTop11Selection();
    }
    
    private bool UpdatePerks()
    {
        return _perksItem.UpdatePerks(_player, false);
    }

    private void UpdateTalent()
    {
        _talentItem.Talent = _player.Talent;
    }

    private void UpdatePositions()
    {
        _positionItem.Position = _player.Position;
        _combinationItem.Position = _player.CombinationPosition;
    }

    private void UpdateRarity()
    {
        _rarityItem.Rarity = _player.RarityId;
    }

    private void SetFullTextButton()
    {
        _buttonTimerBg.gameObject.SetActive(false);
        _trainButton.Label.rectTransform.offsetMin = new Vector2(15f, _trainButton.Label.rectTransform.offsetMin.y);
    }

    private void SetFullSizeButton()
    {
        _trainButton.RectTransform.sizeDelta = new Vector2(FULL_SIZE_BUTTON, _trainButton.RectTransform.sizeDelta.y);
        _saveButton.gameObject.SetActive(false);
    }

    private void SetTrainButton()
    {
        SetFullSizeButton();
        SetFullTextButton();
        // At max level the button shows the max-level text in its disabled-interactable state;
        // otherwise it becomes a blue start button with the money icon and the player's train
        // cost.
        if (_player.IsMaxLevelCurrent)
        {
            _trainButton.Label.Alias = "max_player_lvl";
            _trainButton.SetDisabledInteractable();
        }
        else
        {
            _trainButton.Label.Alias = "start_training";
            _trainButton.ButtonType = WindowButtonType.Blue;
            _trainButton.Label.Format(GameLogic.Utils.GetResourceIconNormal(selrizo.ResourceType.Money),
                GameLogic.Utils.GetPriceText(_player.GetTrainCost()));
            _trainButton.ButtonEnabled = true;
        }
    }

    private void SetSkillPoints()
    {
        _skillPointsLeft = _player.SkillPoints;
        _pointsValueStyle.UpdateStyle((int) UITextStyleLight.Default);
        _pointsValue.text = _player.SkillPoints.ToString();
    }

    /// <summary>
    /// Ticks are ignored once the upgrade process is over; otherwise the remaining time and the
    /// booster cost to finish now are redrawn.
    /// </summary>
    void OnTimerTick(ExtentionBehaviour.CallEventArgs callEventArgs)
    {
        if (!_player.IsUpgradeProcess) 
            return;
        
        GameLogic.Utils.FormatTime((long) _player.TrainingTime, _buttonTimerText);
        _trainButton.Label.Format(GameLogic.Utils.GetResourceIconNormal(ResourceType.Boosters), GameLogic.Utils.GetPriceText(_player.FinishProcessCost));
    }

    private void ShowProblemDialog()
    {
        Game.State.CheckTrainPlayer(_player, out var shopProblem, false);

        // A dialog appears only when CheckTrainPlayer reports a concrete shop problem.
        if (shopProblem != GameLogic.ShopProblems.None)
            GameLogic.PlayerUtils.ShowTrainProblemDialog(_player, shopProblem);
    }

    /// <summary>
    /// Acts only once every point is spent: it turns the count golden, stops further additions,
    /// enables Save and, during the tutorial, advances its player-skills step.
    /// </summary>
    private void CheckPoints()
    {
        if (_skillPointsLeft != 0) 
            return;
        
        _pointsValueStyle.UpdateStyle((int) UITextStyleLight.Golden);
        foreach (var skillItem in _skillItems)
        {
            skillItem.ButtonEnabled = false;
        }

        _saveButton.ButtonEnabled = true;
        
        if (!Game.TutorController.IsTutorialComplete)
        {
            Game.TutorController.EndPlayerSkillsState();
        }
    }
}

using GameLogic;
using Library11x11;
using selrizo;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A player's card in a squad list. This class serves the team list, where a click opens the
/// player's profile, and the sell list, whose button sells the player for contracts and PRO
/// points; subclasses serve the other lists. The widgets live on the PlayerCellData of the same
/// object.
/// </summary>
public class PlayerCell : MonoBehaviour, IPointerClickHandler
{
    /// <summary>
    /// Background style indices of the TOP11 and PRO11 bonus plates.
    /// </summary>
    protected enum BonusType
    {
        Top,
        Pro
    }

    /// <summary>
    /// Text style indices of the bonus captions.
    /// </summary>
    protected enum TextStyles
    {
        ButtonOnPopupYellowBigText,
        ButtonOnPopupLightBlueBigText
    }

    private const string HARD_INJURY_TEXT = "hard_injury_text";
    private const string LIGHT_INJURY_TEXT = "light_injury_text";

    protected Player _player;

    private PlayerCellType _cellType = PlayerCellType.Team;
    private PlayerCellData _data;

    /// <summary>
    /// Team or SellPlayer for this class; PlayerCellBuilder sets it.
    /// </summary>
    public virtual PlayerCellType CellType
    {
        get { return _cellType; }
    }

    public Player Player
    {
        get { return _player; }
    }

    /// <summary>
    /// While set, a click shows the player's mini profile hint instead of opening the profile.
    /// </summary>
    public bool HintsEnabled { get; set; }

    protected PlayerCellData Data
    {
        get
        {
            if (_data == null)
            {
                _data = GetComponent<PlayerCellData>();
                if (_data == null)
                {
                    _data = gameObject.AddComponent<PlayerCellData>();
                }
            }
            return _data;
        }
    }

    public void SetCellType(PlayerCellType type)
    {
        _cellType = type;
    }

    protected virtual void Awake()
    {
        Data.Button.onClick.AddListener(OnButtonClick);
    }

    /// <summary>
    /// Follows the shown player's training, injury and level while the cell is visible.
    /// </summary>
    protected virtual void OnEnable()
    {
        Game.Timer.AddEventListener(0, OnTimerTick);
        Game.ServerEventSystem.Add(ServerEvent.UpdateKicker, OnKickerUpdate);
        Game.ServerEventSystem.Add(ServerEvent.KickerLvlChange, OnKickerUpdate);
        Game.ServerEventSystem.Add(ServerEvent.UpdateInjury, OnKickerUpdate);
    }

    protected virtual void OnDisable()
    {
        Game.Timer.RemoveEventListener(0, OnTimerTick);
        Game.ServerEventSystem.Remove(ServerEvent.UpdateKicker, OnKickerUpdate);
        Game.ServerEventSystem.Remove(ServerEvent.KickerLvlChange, OnKickerUpdate);
        Game.ServerEventSystem.Remove(ServerEvent.UpdateInjury, OnKickerUpdate);
    }

    public virtual void Init(Player pl)
    {
        _player = pl;

        SetupComponents();

        Data.NameText.text = _player.FullName;
        Data.FlagItem.FlagID = _player.CountryID;
        Data.PositionItem.Position = _player.Position;
        Data.CombinationItem.Position = _player.CombinationPosition;
        Data.TalentItem.Talent = _player.Talent;
        Data.LevelItem.Player = _player;
        Data.RarityBg.sprite = Game.AssetsManager.GetResource<Sprite>(ResourceNames.PlayerRaritiesBgFolder,
            string.Format("PlayerRarityAvatar{0}.png", _player.RarityId));
        SetupPerks();

        Data.MiniProfileHintData.Text = string.Format("{0}\n{1} {2}", _player.FullName,
            Localization.Get("position_" + _player.Position).String, _player.LevelWithBonuses);

        SetupInjuries();
        SetupButton();
        UpdateTraining();
    }

    /// <summary>
    /// Marks the level when the player is in the given best eleven.
    /// </summary>
    public void SetupLevelItem(PlayerList best11)
    {
        if (_player == null)
        {
            return;
        }
        Data.LevelItem.SetOnTheField = best11 != null && best11.Find(p => p.PlayerId == _player.PlayerId) != null;
    }

    public virtual void OnPointerClick(PointerEventData eventData)
    {
        Game.SoundManager.PlaySound(Data.ClickSound, gameObject);

        if (HintsEnabled)
        {
            Game.HintsController.ShowHint(transform as RectTransform, Data.MiniProfileHintData);
        }
        else
        {
            PlayerProfileWindowBuilder.Open(CellType, _player);
        }
    }

    /// <summary>
    /// The sell list's button sells the player; the team list has no button action.
    /// </summary>
    public virtual void OnButtonClick()
    {
        if (CellType == PlayerCellType.SellPlayer)
        {
            PlayerUtils.TrySellPlayer(_player);
        }
    }

    /// <summary>
    /// Shows the widgets of this kind of cell and hides the others.
    /// </summary>
    protected virtual void SetupComponents()
    {
        ClearPerks();

        bool sell = CellType == PlayerCellType.SellPlayer;

        Data.FlagItem.gameObject.SetActive(true);
        Data.NameText.gameObject.SetActive(true);
        Data.PositionItem.gameObject.SetActive(true);
        Data.CombinationItem.gameObject.SetActive(true);
        Data.TalentItem.gameObject.SetActive(true);
        Data.PerksGroup.gameObject.SetActive(true);
        Data.RarityBg.gameObject.SetActive(true);
        Data.LevelItem.gameObject.SetActive(true);

        Data.Button.gameObject.SetActive(sell);
        Data.Button.Label.gameObject.SetActive(sell);
        Data.ContractResIcon.gameObject.SetActive(sell);
        Data.ContractResText.gameObject.SetActive(sell);

        Data.SubstInObj.gameObject.SetActive(false);
        Data.SubstOutObj.gameObject.SetActive(false);
        Data.FirstBonus.gameObject.SetActive(false);
        Data.SecondBonus.gameObject.SetActive(false);
        Data.FirstBonusText.gameObject.SetActive(false);
        Data.SecondBonusText.gameObject.SetActive(false);
        Data.FirstBonusValue.gameObject.SetActive(false);
        Data.SecondBonusValue.gameObject.SetActive(false);

        Data.ButtonTimerBg.gameObject.SetActive(false);
        Data.ButtonTimerText.gameObject.SetActive(false);
    }

    /// <summary>
    /// Red card for a player with red cards; the light or heavy injury mark for an injured one.
    /// </summary>
    protected virtual void SetupInjuries()
    {
        HideInjury();

        Data.RedCardObj.gameObject.SetActive(_player.RedCards > 0);
        if (_player.IsInjured)
        {
            bool heavy = _player.Injury == InjuryType.Heavy;
            Data.HeavyInjuryObj.gameObject.SetActive(heavy);
            Data.LightInjuryObj.gameObject.SetActive(!heavy);
        }
    }

    protected void HideInjury()
    {
        Data.RedCardObj.gameObject.SetActive(false);
        Data.LightInjuryObj.gameObject.SetActive(false);
        Data.HeavyInjuryObj.gameObject.SetActive(false);
    }

    /// <summary>
    /// The sell button names the contracts the sale brings; its label is the PRO points it brings.
    /// </summary>
    protected virtual void SetupButton()
    {
        if (CellType != PlayerCellType.SellPlayer)
        {
            return;
        }

        Data.Button.ButtonEnabled = true;
        Data.Button.ButtonType = WindowButtonType.Green;
        Data.Button.Label.Alias = "sell_player";

        var contracts = Game.Parameters.PlayersProgress.GetPlayerRarityForTransferById(_player.RarityId);
        bool withContracts = contracts != null && contracts.Amount > 0;
        Data.ContractResIcon.gameObject.SetActive(withContracts);
        Data.ContractResText.gameObject.SetActive(withContracts);
        if (withContracts)
        {
            Data.ContractResIcon.ResourceType = contracts.RarityToResRarity();
            Data.ContractResText.text = contracts.Amount.ToString();
        }
    }

    /// <summary>
    /// Hides the button's timer part and stretches the button over its parent's width.
    /// </summary>
    protected void SetButtonToFullSize()
    {
        Data.ButtonTimerBg.gameObject.SetActive(false);
        Data.ButtonTimerText.gameObject.SetActive(false);

        RectTransform button = Data.Button.RectTransform;
        RectTransform parent = button.parent as RectTransform;
        if (parent != null)
        {
            button.sizeDelta = new Vector2(parent.rect.width, button.sizeDelta.y);
        }
    }

    protected void ClearPerks()
    {
        foreach (Transform perk in Data.PerksGroup)
        {
            Destroy(perk.gameObject);
        }
    }

    /// <summary>
    /// One perk item for each perk the player holds.
    /// </summary>
    private void SetupPerks()
    {
        ClearPerks();
        foreach (var perk in _player.Perks)
        {
            var item = Game.AssetsManager.AddObject<PerkItem>(PrefabNames.PerkItem, Data.PerksGroup);
            if (item != null)
            {
                item.Perk = perk;
            }
        }
    }

    /// <summary>
    /// A player in training or in a master class shows the label and the time left.
    /// </summary>
    private void UpdateTraining()
    {
        if (_player == null || CellType == PlayerCellType.Opponent || CellType == PlayerCellType.BuyPlayer)
        {
            return;
        }

        bool inProcess = _player.IsOnTraining || _player.IsOnMasterClass;
        Data.CurrentTrainingBg.gameObject.SetActive(inProcess);
        Data.CurrentTrainingLabel.gameObject.SetActive(inProcess);
        Data.TimerText.gameObject.SetActive(inProcess);
        if (inProcess)
        {
            Data.CurrentTrainingLabel.Alias = _player.IsOnTraining ? "training_in_progress" : "master_class_in_progress";
            float time = _player.IsOnTraining ? _player.TrainingTime : _player.MasterClassTime;
            Utils.FormatTime((long)(time > 0 ? time : 0), Data.TimerText, "time");
        }
    }

    private void OnTimerTick(ExtentionBehaviour.CallEventArgs args = null)
    {
        UpdateTraining();
    }

    /// <summary>
    /// Only cells of the user's own players follow their kickers' changes.
    /// </summary>
    private void OnKickerUpdate(object arg)
    {
        if (_player == null || CellType == PlayerCellType.Opponent || CellType == PlayerCellType.BuyPlayer)
        {
            return;
        }
        Data.LevelItem.Player = _player;
        SetupInjuries();
        UpdateTraining();
    }
}

/*
 * Holds a player cell's widget references as public fields wired in the prefab. PlayerCell finds
 * this component on its own object, or adds an empty one when it is missing. It then fills the
 * widgets and shows or hides them according to the cell's type.
 */
using Selravex.UI;
using Tooltips;
using UnityEngine;

/// <summary>
/// The widgets of a player cell, wired in the cell prefab; the PlayerCell classes fill and show
/// the ones their kind of cell needs.
/// </summary>
public class PlayerCellData : MonoBehaviour
{
    [Header("Player")]
    public SelravexUIText NameText;
    public FlagItem FlagItem;
    public PositionItem PositionItem;
    /// <summary>
    /// Shows the player's combination position, using the same item type as the main position.
    /// </summary>
    public PositionItem CombinationItem;
    public TalentItem TalentItem;
    /// <summary>
    /// PlayerCell destroys its children on each Init, then adds one PerkItem per perk the player
    /// holds.
    /// </summary>
    public Transform PerksGroup;
    public SelravexUIImage RarityBg;
    public PlayerLevelItem LevelItem;
    public BaseShirtItem PlayerShirt;

    [Header("Status")]
    public GameObject RedCardObj;
    public GameObject LightInjuryObj;
    public GameObject HeavyInjuryObj;
    public GameObject SubstInObj;
    public GameObject SubstOutObj;
    /// <summary>
    /// Time left of the training or master class, clamped at zero; shown only while one runs.
    /// </summary>
    public SelravexUIText TimerText;
    public SelravexUIImage CurrentTrainingBg;
    public SelravexUIText CurrentTrainingLabel;

    [Header("Button")]
    public WindowButton Button;
    public SelravexUIImage ButtonTimerBg;
    public SelravexUIText ButtonTimerText;
    /// <summary>
    /// Shown in the sell list only when the player's rarity yields more than zero contracts.
    /// </summary>
    public ContractResIcon ContractResIcon;
    public SelravexUIText ContractResText;

    [Header("TOP11 and PRO11 bonuses")]
    public SelravexUIImage FirstBonus;
    public UIColorStyle FirstBonusStyle;
    public SelravexUIText FirstBonusText;
    public UIColorStyle FirstBonusTextStyle;
    public SelravexUIText FirstBonusValue;
    public SelravexUIImage SecondBonus;
    public UIColorStyle SecondBonusStyle;
    public SelravexUIText SecondBonusText;
    public UIColorStyle SecondBonusTextStyle;
    public SelravexUIText SecondBonusValue;

    [Header("Hints and sounds")]
    public TextHintData MiniProfileHintData = new TextHintData();
    /// <summary>
    /// Played on every click, whether the click shows a hint or opens the profile.
    /// </summary>
    public ResourceNames ClickSound = ResourceNames.Click1Sound;
    public ResourceNames BuySound = ResourceNames.CollectMoneySound;
}

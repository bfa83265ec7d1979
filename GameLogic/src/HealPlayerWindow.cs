/*
 * Popup for healing one injured player. Open takes the Player from args[0], fills in the portrait,
 * shirt, rarity, name, number, level and talent, then runs each refresher once and subscribes it
 * to injury updates, medkit refills and the game timer. The timer refresher keeps the countdown,
 * the info text and the right-button price in step with the medkit stock. The right button asks
 * PlayerUtils to heal, and the window closes when the injury is gone or when a heal response names
 * this player. Close removes the subscriptions.
 */
using selrizo;
using Selravex.UI;
using UnityEngine;
using GameLogic;
using UIManager;

public class HealPlayerWindow : PopupDialogWindow
{
    [Header("Injury")]
    [SerializeField]
    private SelravexUIText _timeText;
    [SerializeField]
    private SelravexUIText _infoText;
    [SerializeField]
    private SelravexUIText _medkitsCountText;

    [Header("Footballer")]
    [SerializeField]
    private SelravexUIImage _injuryIcon;
    [SerializeField]
    private UIColorStyle _injuryStyle;
    [SerializeField]
    private PlayerHead _playerHead;
    [SerializeField]
    private ShirtItem _playerShirt;
    [SerializeField]
    private UIColorStyle _rarityStyle;
    [SerializeField]
    private SelravexUIText _playerName;
    [SerializeField]
    private SelravexUIText _playerNumber;
    [SerializeField]
    private SelravexUIText _playerLevel;
    [SerializeField]
    private TalentItem _talentItem;


    private Player _player;

    public override void Open(object[] args)
    {
        base.Open(args);
        // args[0] must hold a Player, because every later refresher reads _player.
        _player = args[0] as Player;
        _playerHead.Setup(_player.Kicker.HeadParts);
        _playerShirt.UpdateShirt(Game.State.Team.GetTshirt());
        _rarityStyle.UpdateStyle(_player.RarityId);
        _playerName.text = _player.FullName;
        _playerNumber.text = _player.Number.ToString();
        _playerLevel.text = _player.LevelWithBonuses.ToString();
        _talentItem.Talent = _player.Talent;


        OnInjuryUpdate();
        Game.ServerEventSystem.Add(ServerEvent.UpdateInjury, OnInjuryUpdate);

        OnMedkitRefill();
        Game.ServerEventSystem.Add(ServerEvent.MedkitRefillEvent, OnMedkitRefill);

        OnTimerTick();
        // Timer listener key 0 must match the key that Close removes.
        Game.Timer.AddEventListener(0, OnTimerTick);

        RightButton.ButtonEnabled = true;
    }

    public override void Close(bool removeFromStack = true)
    {
        Game.ServerEventSystem.Remove(ServerEvent.UpdateInjury, OnInjuryUpdate);
        Game.ServerEventSystem.Remove(ServerEvent.MedkitRefillEvent, OnMedkitRefill);
        Game.ServerEventSystem.Remove(ServerEvent.HealKickerInjury, OnHealInjury);
        Game.Timer.RemoveEventListener(0, OnTimerTick);
        base.Close(removeFromStack);
    }

    public override void RightButtonClick()
    {
        RightButton.ButtonEnabled = false;
        PlayerUtils.TryHealPlayer(_player, false, OnHealInjury);
    }

    /// <summary>
    /// A null arg marks the direct call from Open. Server events are filtered to the InjuryKicker
    /// whose KickerId matches this player.
    /// </summary>
    private void OnInjuryUpdate(object arg = null)
    {
        if (arg == null || (arg as InjuryKicker).KickerId == _player.PlayerId)
        {
            // If the injury has cleared to None, the window closes instead of refreshing.
            if (_player.Injury == InjuryType.None)
            {
                Close();
                return;
            }
            PopupHeader.Alias = _player.Injury == InjuryType.Heavy ? "hard_injury_text" : "light_injury_text";
            // Heavy maps to style index 0 and the red status icon; any other injury maps to index
            // 1 and the orange icon.
            _injuryStyle.UpdateStyle(_player.Injury == InjuryType.Heavy ? 0 : 1);
            _injuryIcon.sprite = Game.AssetsManager.GetResource<Sprite>(_player.Injury == InjuryType.Heavy ? ResourceNames.IconStatusRed : ResourceNames.IconStatusOrange);
            // Only event-driven updates re-run OnTimerTick, since Open already calls it right
            // after these subscriptions.
            if (arg != null)
            {
                OnTimerTick();
            }
        }
    }

    private void OnMedkitRefill(object arg = null)
    {
        int count = (int)Game.State.GetResourceCount(ResourceType.Medkit);
        int limit = (Game.State.BuildingsManager.GetBuildingByID(GameLogic.Building.MED_CENTRE_ID) as Complex).TotalCapacity;
        // Shows the stock as "count / limit", with the limit taken from the TotalCapacity of the
        // MED_CENTRE_ID building and tinted grey by a rich-text color tag.
        _medkitsCountText.text = $"{count} <color=#8E9091FF>/ {limit}</color>";
        if (arg != null)
        {
            OnTimerTick();
        }
    }

    private void OnTimerTick(ExtentionBehaviour.CallEventArgs args = null)
    {
        long time = (long)_player.InjuryTime;
        // A negative remaining injury time is shown as zero.
        Utils.FormatTime(time > 0 ? time : 0, _timeText);
        int ownMedkits = (int)Game.State.GetResourceCount(ResourceType.Medkit);
        int needMedkits = _player.FinishProcessCost;
        // When stock is short, the button shows a booster price for only the missing medkits. For
        // example, owning 3 with 5 needed prices 2 medkits through GetCountBooster.
        if (ownMedkits < needMedkits)
        {
            int cost = Game.Parameters.ResourcePrices.GetCountBooster(ResourceType.Medkit, needMedkits - ownMedkits);
            _infoText.Alias = "medkits_for_healing_info";
            _infoText.Format(new object[] { Utils.GetResourceIconBig(ResourceType.Medkit), needMedkits });
            _rightButtonText.Alias = "additional_price";
            _rightButtonText.Format(new object[] { Utils.GetResourceIconNormal(ResourceType.Boosters), cost });
        }
        else
        {
            _infoText.Alias = _player.Injury == InjuryType.Heavy ? "hard_injury_info" : "light_injury_info";
            _rightButtonText.Alias = "heal_price";

            var iconData = _rightButtonText.GetObjectDataByIndex(0);
            if (iconData != null)
            {
                iconData.CustomScale = 100;
            }

            _rightButtonText.Format(new object[] { Utils.GetResourceIconBig(ResourceType.Medkit), needMedkits });
        }
    }

    private void OnHealInjury(object arg)
    {
        // Responses for other players are ignored; a match closes the window.
        HealInjuryResponse response = arg as HealInjuryResponse;
        if (response.KickerId == _player.PlayerId)
        {
            Close();
        }
    }
}

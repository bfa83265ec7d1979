/*
 * Shows a player's profile in a window: the opening arguments name a player (and optionally a
 * shirt), that player is found in a list chosen by ProfileType, and the prev/next buttons step
 * through that list with wraparound. Init(object[]) wires listeners and subscriptions.
 * InitByPlayerIndex swaps the shown player and keeps _openParams[0] pointing at it, and
 * Init(Player) fills the name, flag, injury info, training panel and 3D model. Game events are
 * filtered by the shown player's id and passed to virtual hooks that subclasses override. Close
 * clears the player, disables the panels and removes what Init added, and
 * PlayerProfileWindowBuilder picks the concrete window class for a PlayerCellType.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using static ExtentionBehaviour;
using GameLogic;
using Library11x11;
using selrizo;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(PlayerProfileWindowData))]
public class PlayerProfileWindow : UIManager.Window
{
	/// <summary>
	/// Players that prev/next cycle through; SetPlayersList reassigns it on every Init.
	/// </summary>
	protected IList _playersList;
	protected Player _player;
	/// <summary>
	/// Position of the shown player in _playersList, or -1 when the opening player is not in it.
	/// </summary>
	protected int _playerIndex;
	/// <summary>
	/// The args passed to Open; InitByPlayerIndex rewrites element 0 with the shown player, so
	/// GetOpenParams reports that player rather than the one first opened.
	/// </summary>
	private object[] _openParams;

	/// <summary>
	/// Selects the player list and the training panel mode; the base value is Team, so only a
	/// subclass returning BuyPlayer switches to the transfer list.
	/// </summary>
	protected virtual PlayerCellType ProfileType
	{
		get { return PlayerCellType.Team; }
	}

	protected PlayerProfileWindowData Data
	{
		get;
		private set;
	}

	protected virtual void Awake()
	{
		Data = GetComponent<PlayerProfileWindowData>();
	}

	public override void Open(object[] args)
	{
		base.Open(args);

		_openParams = args;

		Data.DialogSoundPlayer.SetWindow(this);

		Init(args);
	}

    /// <summary>
    /// Refreshes the content from the new args before handing over to the base reopen.
    /// </summary>
    public override void ReOpen(object[] args)
    {
        Init(args);

        base.ReOpen(args);
    }

    /// <summary>
    /// Undoes what Init set up: the panels are disabled, subscriptions are dropped and the three
    /// button listeners are removed, so the next Open does not stack them.
    /// </summary>
    public override void Close(bool removeFromStack = true)
	{
		base.Close(removeFromStack);

        _player = null;
        Data.TrainingPanel.DisablePanel();
        Data.InjuryInfo.DisablePanel();
        Data.MasterClassPanel.DisablePanel();
        UnsubscribeEvents();
        Data.PrevButton.onClick.RemoveListener(OnPrevClick);
		Data.NextButton.onClick.RemoveListener(OnNextClick);
        Data.SellButton.onClick.RemoveListener(OnSellClick);
    }

    protected void Init(object[] args)
    {
        SubscribeEvents();
        SetPlayersList();

        // args[0] has to be an element of the list to be found; otherwise IndexOf gives -1 and
        // InitByPlayerIndex leaves the profile fields as they were.
        _playerIndex = _playersList.IndexOf(args[0]);

        SetupVisualComponents();
	    
        InitByPlayerIndex();

        // An optional Tshirt in args[1] wins; otherwise the team's shirt for the shown player is
        // used. This runs after InitByPlayerIndex, so it replaces the shirt that method set.
        var tShirt = args.Length > 1 ? args[1] as Tshirt : null;
        tShirt = tShirt ?? Game.State.Team.GetTshirt(_player);

        Data.Renderer.UpdateTshirt(tShirt, Data.ShirtStyle);

        Data.PrevButton.onClick.AddListener(OnPrevClick);
        Data.NextButton.onClick.AddListener(OnNextClick);
        Data.SellButton.onClick.AddListener(OnSellClick);
    }

    /// <summary>
    /// Steps back with wraparound: with 5 players, index 0 goes to 4, and index -1 also goes to the
    /// last player.
    /// </summary>
    protected virtual void OnPrevClick()
    {
        if (_playerIndex <= 0)
            _playerIndex = _playersList.Count - 1;
        else
            _playerIndex--;

        InitByPlayerIndex();
    }

    /// <summary>
    /// Steps forward with wraparound: with 5 players, index 4 goes to 0.
    /// </summary>
    protected virtual void OnNextClick()
    {
        if (_playerIndex >= _playersList.Count - 1)
            _playerIndex = 0;
        else
            _playerIndex++;

        InitByPlayerIndex();
    }

    protected void OnSellClick()
    {
        PlayerUtils.TrySellPlayer(_player);
    }

    protected virtual void SetPlayersList()
    {
        _playersList = ProfileType == PlayerCellType.BuyPlayer ? Game.State.Transfer.Players : Game.State.Team.SortedByPosition;
    }

    protected virtual void SetupVisualComponents()
    {
    }

    protected virtual void SubscribeEvents()
    {

    }

    /// <summary>
    /// Clears the panels of the previously shown player, then shows the player at _playerIndex and
    /// records it in _openParams[0] before repainting the shirt from the team data for that player.
    /// </summary>
    protected virtual void InitByPlayerIndex()
    {
        if (_player != null)
        {
            Data.TrainingPanel.DisablePanel();
            Data.InjuryInfo.DisablePanel();
            Data.MasterClassPanel.DisablePanel();

            _openParams[0] = _player;
        }

	    if (_playerIndex != -1)
	    {
		    Init(_playersList[_playerIndex] as Player);
		    _openParams[0] = _playersList[_playerIndex];
	    }

    	Data.Renderer.UpdateTshirt(Game.State.Team.GetTshirt(_openParams[0] as Player), Data.ShirtStyle);
    }

    public override object[] GetOpenParams()
    {
        return _openParams;
    }

    /// <summary>
    /// Stores the player that every event filter below compares against, then fills the header,
    /// injury info, training panel and 3D appearance.
    /// </summary>
    protected virtual void Init(Player player)
    {
        _player = player;

        Data.FlagItem.FlagID = _player.CountryID;
        Data.NameText.text = _player.FullName;

        Data.InjuryInfo.Init(_player);
        Data.TrainingPanel.Init(ProfileType, _player);
        Data.Renderer.UpdateAppearence(_player.Kicker);
    }

    /// <summary>
    /// Each handler below casts its payload, compares the id with the shown player's PlayerId and
    /// only then calls a virtual hook; they expect _player to be set.
    /// </summary>
    protected void OnKickerLevelChange(object arg)
    {
        TrainingCompleteResult data = arg as TrainingCompleteResult;
        if (data.Kicker.Id == _player.PlayerId)
        {
            KickerLevelChangeAction();
        }
    }

    protected virtual void KickerLevelChangeAction()
    {
        UpdateSellPrice();
    }

    protected void OnMcComplete(object arg)
    {
        Kicker kicker = arg as Kicker;
        if (kicker.Id == _player.PlayerId)
        {
            McCompleteAction();
        }
    }

    protected virtual void McCompleteAction()
    {
        Data.TrainingPanel.OnMcComplete(MasterClassType.UndefinedMasterClassType);
        UpdateSellPrice();
    }
   
    protected void OnMcResult(object arg)
    {
        MasterClassResult data = arg as MasterClassResult;
        if (data.KickerId == _player.PlayerId)
        {
            McResultAction(data);
        }
    }

    protected virtual void McResultAction(MasterClassResult result)
    {
    }

    protected void OnMcTimeEnd(object args)
    {
        MasterClassTimeEndResult result = args as MasterClassTimeEndResult;

        // Matches by reference against the team list, so an id that is not in the team yields null
        // and no action while a player is shown.
        Player player = Game.State.Team.TeamList.Find(p => p.PlayerId == result.KickerId);
        if (player == _player)
        {
            McTrainEndAction();
        }
    }

    protected virtual void McTrainEndAction()
    {

    }

    protected void OnMcStart(object arg)
    {
        MasterClassStartResponse data = arg as MasterClassStartResponse;
        if (data.KickerId == _player.PlayerId)
        {
            McStartAction();
        }
    }

    protected virtual void McStartAction()
    {

    }

    protected void OnTrainingStart(object arg)
    {
        TrainKickerResult result = arg as TrainKickerResult;
        // This handler also skips a payload of another type by checking the cast result for null.
        if (result != null && result.Id == _player.PlayerId)
        {
            TrainingStartAction();
        }
    }

    protected virtual void TrainingStartAction()
    {

    }

    protected virtual void OnManagerLevelChange(CallEventArgs args)
    {
    }

    protected void OnUpdateKicker(object arg)
    {
        Google.Protobuf.WellKnownTypes.Int32Value kickerID = arg as Google.Protobuf.WellKnownTypes.Int32Value;
        if (kickerID.Value == _player.PlayerId)
        {
            UpdateKickerAction();
        }
    }

    protected virtual void UpdateKickerAction()
    {
        Data.TrainingPanel.OnUpdateSkills(false);
        UpdateSellPrice();
    }

    protected void OnSellKicker(object arg)
    {
        SellKickerResponse data = arg as SellKickerResponse;
        if (data.KickerId == _player.PlayerId)
        {
            SellKickerAction();
        }
    }

    protected virtual void SellKickerAction()
    {
        Back();
    }

    /// <summary>
    /// Looks up the transfer contract price for the player's rarity and formats the sell label with
    /// that resource's icon and amount.
    /// </summary>
    protected void UpdateSellPrice()
    {
        GameLogic.Contracts price = Game.Parameters.PlayersProgress.GetPlayerRarityForTransferById(_player.RarityId);

        Data.SellButton.Label.Alias = "sell_for_contracts";
        Data.SellButton.Label.Format(GameLogic.Utils.GetResourceIconBig(price.RarityToResRarity()), price.Amount.ToStringNumber());
    }

    protected virtual void UnsubscribeEvents()
    {

    }
}

/// <summary>
/// Maps a cell type to a window subclass: Team and TeamBuilder share TeamPlayerProfileWindow, and
/// any other type returns null without opening anything.
/// </summary>
public class PlayerProfileWindowBuilder : MonoBehaviour
{
    public static PlayerProfileWindow Open(PlayerCellType type, params object[] args)
    {
        switch (type)
        {
            case PlayerCellType.Team:
            case PlayerCellType.TeamBuilder:
                return OpenWindowByType<TeamPlayerProfileWindow>(args);

            case PlayerCellType.SellPlayer:
                return OpenWindowByType<SellPlayerProfileWindow>(args);

            case PlayerCellType.BuyPlayer:
                return OpenWindowByType<BuyPlayerProfileWindow>(args);
        }

        return null;
    }

    /// <summary>
    /// Every variant is opened from the same prefab, with T as the component type requested from
    /// it.
    /// </summary>
    private static T OpenWindowByType<T>(params object[] args) where T : PlayerProfileWindow
    {
        return Game.WindowsManager.OpenWindow<T, PlayerProfileWindow>(PrefabNames.PlayerProfileWindow, args);
    }
}

/*
 * Profile window for a player in the user's own team, with a training tab and a master class tab,
 * an editable shirt number and a sell price. The HUD medkits are switched on while the window is
 * shown. Open reads an optional force-finish flag and tab index from its arguments, and GetConfig
 * and Configure save and restore the selected tab. Server events for training, master class,
 * level, sale and player updates go to the Action overrides. These forward them to both tab panels
 * and recompute the sell price where the player's value may have changed.
 */
using System.Collections.Generic;
using Library11x11;
using UnityEngine;
using selrizo;
using Selravex.UI;
using UnityEngine.Assertions;
using UnityEngine.UI;
using GameLogic;

public class TeamPlayerProfileWindow : PlayerProfileWindow {


    private const float TRAINING_PANEL_Y_POS = 326;
    private int _selectedTabIndex;


    protected override PlayerCellType ProfileType
    {
        get { return PlayerCellType.Team; }
    }

    protected override void Awake() 
    {
        base.Awake();
        // Gives the training panel a back-reference to this window before any tab is selected.
        Data.TrainingPanel.wnd = this;
    }

    private void OnEnable()
    {
        // Medkits are toggled both here and in Open/Close, so they follow the window whether it is
        // opened through the manager or its object is simply activated or deactivated.
        Game.WindowsManager.HUD.EnableMedkits(true);
    }

    private void OnDisable()
    {
        Game.WindowsManager.HUD.EnableMedkits(false);
    }

    public override void Open(object[] args)
    {
        base.Open(args);

        Game.WindowsManager.HUD.EnableMedkits(true);

        // args[1] and args[2] are optional. For example, args {x, true} yields tab 0 with
        // force-finish, and the flag only takes effect if SelectPanel picks the master class tab
        // because the master class is complete.
        bool forceFinishBeforeTraining = args.Length > 1 && (bool)args[1];
        int selectedTabIndex = args.Length > 2 ? (int)args[2] : 0;

        SelectPanel(selectedTabIndex, forceFinishBeforeTraining);
    }

    public override void Close(bool removeFromStack = true)
    {
        Game.WindowsManager.HUD.EnableMedkits(false);

        base.Close(removeFromStack);
    }

    public override void Configure(IConfig config)
    {
        // Args[0] is the tab index written by GetConfig: 0 restores the training tab and any other
        // value restores the master class tab.
        var tabIndex = (int) config.Args[0];

        if (tabIndex == 0) SelectTraining();
        else SelectMasterClass();


    }

    public override IConfig GetConfig()
    {
        var config = new UIManager.WindowsConfig(new object[] { _selectedTabIndex });

        return config;
    }


    public void OnChangeNumberClick()
    {
        Data.PlayerNumberInput.ActivateInputField();
        // On WebGL the current number is cleared from the field after focusing it.
        if (Application.platform == RuntimePlatform.WebGLPlayer)
        {
            Data.PlayerNumberInput.text = string.Empty;
        }
        

    }

    public void OnInputEndEdit(string value)
    {
        var newNumber = 0;
        bool convertResult = int.TryParse(value, out newNumber);
        // Accepts only whole numbers from 1 to 99 that differ from the current one. For example,
        // "7" for a player numbered 10 sends a request, while "0", "100", "abc" or "10" put the
        // current number back in the field.
        if (convertResult && newNumber > 0 && newNumber < 100 && newNumber != _player.Number)
        {
            // This is a one-shot handler: OnNumberChanged removes itself when the reply arrives,
            // and UnsubscribeEvents also removes it in case the window closes first.
            Game.ServerEventSystem.Add(ServerEvent.ChangeKickerNumber, OnNumberChanged);
            Game.State.Team.ChangePlayerNumber(_player.PlayerId, newNumber);
        }
        else
        {
            Data.PlayerNumberInput.text = _player.Number.ToString();
        }
    }

    #region PlayerTabs

    public void SelectTraining()
    {
        Data.TrainingPanel.gameObject.SetActive(true);
        Data.MasterClassPanel.gameObject.SetActive(false);

        // The selected tab's button is disabled so it cannot be clicked again, and the other tab's
        // button is re-enabled.
        SelectButton(Data.TrainingButton, Data.TrainingButtonTextStyle, true);
        SelectButton(Data.MasterClassButton, Data.MasterClassButtonTextStyle, false);
        _selectedTabIndex = 0;
        RefreshPanelData();
    }

    public void SelectMasterClass(bool forceFinishMc = false)
    {
        Data.MasterClassPanel.gameObject.SetActive(true);
        Data.TrainingPanel.gameObject.SetActive(false);

        SelectButton(Data.MasterClassButton, Data.MasterClassButtonTextStyle, true);
        SelectButton(Data.TrainingButton, Data.TrainingButtonTextStyle, false);

        // ForceFinishMc runs after the panel is activated and before RefreshPanelData rebinds it
        // to the player.
        if (forceFinishMc)
        {
            Data.MasterClassPanel.ForceFinishMc();
        }
        _selectedTabIndex = 1;
        RefreshPanelData();
    }

    /// <summary>
    /// Both panels are bound to the current player whichever tab is shown, so the hidden panel is
    /// up to date when the user switches to it.
    /// </summary>
    private void RefreshPanelData()
    {
        Data.MasterClassPanel.SetPlayer(_player);
        Data.TrainingPanel.Init(ProfileType, _player);
    }
    #endregion

    protected override void SetPlayersList()
    {
        _playersList = Game.State.Team.SortedByPosition;
    }

    protected override void SetupVisualComponents()
    {
        base.SetupVisualComponents();

        Data.PlayerNumberSign.gameObject.SetActive(true);
        Data.PlayerNumberInput.gameObject.SetActive(true);
        Data.SetNumberButton.gameObject.SetActive(true);
        Data.TrainingButton.gameObject.SetActive(true);
        Data.MasterClassButton.gameObject.SetActive(true);
        Data.SellButton.gameObject.SetActive(true);
        Data.TransferPanel.gameObject.SetActive(false);

        // Only the vertical anchor changes; this layout puts the training panel at 326, where the
        // sell layout uses 349.
        Vector2 pos = (Data.TrainingPanel.transform as RectTransform).anchoredPosition;
        pos.y = TRAINING_PANEL_Y_POS;
        (Data.TrainingPanel.transform as RectTransform).anchoredPosition = pos;
    }

    

    protected override void SubscribeEvents()
    {
        Game.ServerEventSystem.Add(ServerEvent.McStart, OnMcStart);
        Game.ServerEventSystem.Add(ServerEvent.Training, OnTrainingStart);
        Game.ServerEventSystem.Add(ServerEvent.KickerLvlChange, OnKickerLevelChange);
        Game.ServerEventSystem.Add(ServerEvent.McComplete, OnMcComplete);
        Game.ServerEventSystem.Add(ServerEvent.McResult, OnMcResult);
        Game.ServerEventSystem.Add(ServerEvent.UpdateKicker, OnUpdateKicker);
        Game.ServerEventSystem.Add(ServerEvent.McTimeEnd, OnMcTimeEnd);
        Game.ServerEventSystem.Add(ServerEvent.SellKicker, OnSellKicker);

        EventManager.AddEventListener(InGameEvent.ManagerLevelChange, OnManagerLevelChange);

    }

    protected override void UnsubscribeEvents()
    {
        // OnNumberChanged is not added in SubscribeEvents; removing it here drops a pending
        // number-change handler left by OnInputEndEdit.
        Game.ServerEventSystem.Remove(ServerEvent.ChangeKickerNumber, OnNumberChanged);
        Game.ServerEventSystem.Remove(ServerEvent.McStart, OnMcStart);
        Game.ServerEventSystem.Remove(ServerEvent.Training, OnTrainingStart);
        Game.ServerEventSystem.Remove(ServerEvent.KickerLvlChange, OnKickerLevelChange);
        Game.ServerEventSystem.Remove(ServerEvent.McComplete, OnMcComplete);
        Game.ServerEventSystem.Remove(ServerEvent.McResult, OnMcResult);
        Game.ServerEventSystem.Remove(ServerEvent.UpdateKicker, OnUpdateKicker);
        Game.ServerEventSystem.Remove(ServerEvent.McTimeEnd, OnMcTimeEnd);
        Game.ServerEventSystem.Remove(ServerEvent.SellKicker, OnSellKicker);

        EventManager.RemoveEventListener(InGameEvent.ManagerLevelChange, OnManagerLevelChange);
    }

    protected override void Init(Player player)
    {
        base.Init(player);
        Data.PlayerNumberInput.text = _player.Number.ToString();
        UpdateSellPrice();

        // The master class panel is bound here as well as in RefreshPanelData, so it has the
        // player even before a tab is selected.
        Data.MasterClassPanel.SetPlayer(_player);
    }

    protected override void KickerLevelChangeAction()
    {
        Data.MasterClassPanel.OnKickerLevelChange();
        Data.TrainingPanel.OnEndTraining();
        UpdateSellPrice();
    }

    protected override void McCompleteAction()
    {
        // The training panel is told which master class type finished before the master class
        // panel updates its own state.
        Data.TrainingPanel.OnMcComplete(Data.MasterClassPanel.McType);
        Data.MasterClassPanel.OnMcComplete();
        UpdateSellPrice();
    }

    

    protected override void McStartAction()
    {
        Data.MasterClassPanel.OnMcStart();
    }

    protected override void TrainingStartAction()
    {
        Data.MasterClassPanel.OnTraining();
        Data.TrainingPanel.OnStartTraining();
    }

    protected override void McResultAction(MasterClassResult result)
    {
        Data.MasterClassPanel.OnMcResult(result);
    }

    protected override void McTrainEndAction()
    {
        Data.MasterClassPanel.OnMcTimeEnd();
    }

    protected override void OnManagerLevelChange(ExtentionBehaviour.CallEventArgs args)
    {
        Data.MasterClassPanel.OnManagerLevelChange();
    }

    protected override void UpdateKickerAction()
    {
        // Skills are refreshed on the training panel and the master class panel updates; the price
        // is then recomputed because the player data changed.
        Data.TrainingPanel.OnUpdateSkills(false);
        Data.MasterClassPanel.OnUpdateKicker();
        UpdateSellPrice();
    }

    private void OnNumberChanged(object o)
    {
        Game.ServerEventSystem.Remove(ServerEvent.ChangeKickerNumber, OnNumberChanged);
        Data.PlayerNumberInput.text = _player.Number.ToString();
    }

    private void SelectPanel(int panelIndex, bool forceFinish = false)
    {
        // A completed master class overrides the requested tab: for example, Open with tab 0 still
        // shows the master class tab when IsMasterClassComplete is true.
        if(_player.IsMasterClassComplete || panelIndex == 1) 
            SelectMasterClass(forceFinish);
        else 
            SelectTraining();
    }

    private void SelectButton(SelravexUIButton btn, UIColorStyle txtStyle, bool selected)
    {
        btn.ButtonEnabled = !selected;
        txtStyle.UpdateStyle(selected ? 0 : 1);
    }
}

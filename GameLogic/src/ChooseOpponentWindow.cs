using System.Collections.Generic;
using GameLogic;
using selrizo;
using Selravex.UI;
using UIManager;
using UnityEngine;

/// <summary>
/// The league opponents found for the player, one slot each with the team's name, country, shirt
/// and rating. Choosing one starts the match with it and opens the team builder once the server
/// has set the match up.
/// </summary>
public class ChooseOpponentWindow : Window
{
    [SerializeField] private List<GameObject> _slots = new List<GameObject>();
    [SerializeField] private List<SelravexUIText> _teamNames = new List<SelravexUIText>();
    [SerializeField] private List<FlagItem> _flags = new List<FlagItem>();
    [SerializeField] private List<PictogramShirtItem> _shirts = new List<PictogramShirtItem>();
    [SerializeField] private List<SelravexUIText> _elos = new List<SelravexUIText>();
    [SerializeField] private List<SelravexUIButton> _chooseButtons = new List<SelravexUIButton>();

    private readonly List<PvpBotShortInfo> _bots = new List<PvpBotShortInfo>();

    private void Awake()
    {
        for (int i = 0; i < _chooseButtons.Count; i++)
        {
            int index = i;
            _chooseButtons[i].onClick.AddListener(() => OnChooseClick(index));
        }
    }

    /// <summary>
    /// args[0] is the server's PvpBotsResponse; slots beyond its bots are hidden.
    /// </summary>
    public override void Open(params object[] args)
    {
        base.Open(args);

        _bots.Clear();
        var response = args[0] as PvpBotsResponse;
        if (response != null)
        {
            _bots.AddRange(response.Bots);
        }

        for (int i = 0; i < _slots.Count; i++)
        {
            bool used = i < _bots.Count;
            _slots[i].SetActive(used);
            if (!used)
            {
                continue;
            }

            var bot = _bots[i];
            _teamNames[i].text = bot.TeamName;
            _flags[i].FlagID = bot.CountryId;
            _shirts[i].UpdateShirt(bot.Tshirt);
            _elos[i].text = bot.Elo.ToString();
            _chooseButtons[i].ButtonEnabled = true;
        }
    }

    public override void Close(bool removeFromStack = true)
    {
        Game.ServerEventSystem.Remove(ServerEvent.StartMatch, OnMatchStarted);
        base.Close(removeFromStack);
    }

    public void OnChooseClick(int index)
    {
        if (index >= _bots.Count)
        {
            return;
        }

        // One choice per opening: every button waits for the server.
        _chooseButtons.ForEach(b => b.ButtonEnabled = false);
        Game.Preloader.Show(Preloader.PreloaderType.Blur);
        Game.ServerEventSystem.Add(ServerEvent.StartMatch, OnMatchStarted);
        Game.State.Match.CreateMatch(_bots[index].Id, GameLogic.MatchType.PvPLeague);
    }

    private void OnMatchStarted(object arg)
    {
        Game.ServerEventSystem.Remove(ServerEvent.StartMatch, OnMatchStarted);
        Game.Preloader.Hide();
        Close();
        Game.WindowsManager.OpenWindow(PrefabNames.TeamBuilder, Builder.BuilderType.BeforeMatch);
    }
}

/*
 * Main PvP league screen: it shows the current league's cup, its description and Elo progress
 * toward the next league, lays out sponsor packs by slot, and starts matchmaking. Subscriptions to
 * pack updates and to collect and boost server events are made in Open and removed in Close and
 * OnDestroy. Collect and boost results go through _sponsorPackToCollect, which is set when a
 * request is sent, passed to the rewards window by OnSponsorPackCollect, and then cleared. Playing
 * registers a PvpLeagueFindBot handler that hides the preloader and opens opponent selection.
 */
using System;
using System.Collections.Generic;
using GameLogic;
using selrizo;
using SponsorPack = selrizo.SponsorPack;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

namespace UIManager
{
  public class PvpLeagueWindow : Window
  {
    [SerializeField] private List<UISponsorPack> _uiSponsorPacks = new List<UISponsorPack>();
    /// <summary>
    /// Indexed with the same slot number as _uiSponsorPacks in FillSponsorPacks, so it needs at
    /// least as many entries.
    /// </summary>
    [SerializeField] private List<GameObject> _emptyPacks = new List<GameObject>();
    [SerializeField] private SelravexUIText _leagueInfoText;
    [SerializeField] private SelravexUIText _points;
    [SerializeField] private ResourceNames _openPackSound;
    [SerializeField] private ResourceNames _boostPackSound;
    [SerializeField] private ResourceNames _collectPackSound;
    [SerializeField] private RectTransform _cupMountedPoint;
    /// <summary>
    /// Pack waiting for a collect or boost result; while it is non-null, further collect and boost
    /// clicks are ignored.
    /// </summary>
    private SponsorPack _sponsorPackToCollect;
    private Cup3D _cup3D;

    private void Awake()
    {
      _cup3D = Game.AssetsManager.AddObject<Cup3D>(PrefabNames.Cup3D, _cupMountedPoint);
      // UI events are wired once per instance, unlike the manager and server subscriptions, which
      // are made in Open and removed in Close.
      foreach (var uiSponsorPack in _uiSponsorPacks)
      {
        uiSponsorPack.OnSponsorPackBoostSkipClick += OnSponsorPackBoostSkipClick;
        uiSponsorPack.OnSponsorPackCollectClick += OnSponsorPackCollectClick;
        uiSponsorPack.OnSponsorPackOpenClick += OnSponsorPackOpenClick;
        uiSponsorPack.OnSponsorPackBoostSkip += OnSponsorPackBoostSkip;
      }
    }

    private void OnDestroy()
    {
      Game.State.SponsorPacksManager.OnSponsorPacksUpdate -= OnSponsorPacksUpdate;
      Game.ServerEventSystem.Remove(ServerEvent.SponsorPackCollect, OnSponsorPackCollect);
      Game.ServerEventSystem.Remove(ServerEvent.SponsorPackBoost, OnSponsorPackCollect);
    }

    public override void Open()
    {
      base.Open();
      this._cup3D.SetCup(Game.State.LeagueManager.CurrentLeague);
      this._leagueInfoText.Alias = "upper_league_" + Game.State.LeagueManager.CurrentLeague;
      this._points.text = Game.State.LeagueManager.CurrentElo.ToString();
      var nextLeagueParam = Game.State.LeagueManager.NextLeagueParam;
      // E.g. Elo 850 with the next league at 1000 shows 850 in orange followed by "/ 1000"; with
      // no next league only the Elo is shown.
      if (nextLeagueParam != null)
        this._points.text = string.Format("<color=orange>{0}</color> / {1}", Game.State.LeagueManager.CurrentElo,
          nextLeagueParam.MinPoints);
      else
        this._points.text = string.Format("<color=orange>{0}</color>", Game.State.LeagueManager.CurrentElo);
      FillSponsorPacks();
      Game.State.SponsorPacksManager.OnSponsorPacksUpdate += OnSponsorPacksUpdate;
      Game.ServerEventSystem.Add(ServerEvent.SponsorPackCollect, OnSponsorPackCollect,
        ServerConnection.ServerEventPriority.Default);
      Game.ServerEventSystem.Add(ServerEvent.SponsorPackBoost, OnSponsorPackCollect,
        ServerConnection.ServerEventPriority.Default);
      Game.TutorController.PvpLeagueWindowOpen();
      // The new-league promo is shown once and then cleared, so later openings skip it.
      if (Game.State.PromoManager.NewLeaguePromo != null)
      {
        Utils.ShowStarterPacksWindow(Game.State.PromoManager.NewLeaguePromo, true);
        Game.State.PromoManager.NewLeaguePromo = null;
      }
    }

    public override void ReOpen(object[] args)
    {
      base.ReOpen(args);
      Open();
    }

    private void OnSponsorPacksUpdate(List<SponsorPack> obj)
    {
      FillSponsorPacks();
    }

    public override void Close(bool removeFromStack = true)
    {
      base.Close(removeFromStack);
      Game.State.SponsorPacksManager.OnSponsorPacksUpdate -= OnSponsorPacksUpdate;
      Game.ServerEventSystem.Remove(ServerEvent.SponsorPackCollect, OnSponsorPackCollect);
      Game.ServerEventSystem.Remove(ServerEvent.SponsorPackBoost, OnSponsorPackCollect);
      Game.ServerEventSystem.Remove(ServerEvent.PvpLeagueFindBot, OnBotsFound);
    }

    private void FillSponsorPacks()
    {
      var spPacks = Game.State.SponsorPacksManager.SponsorPacks;
      for (var i = 0; i < _uiSponsorPacks.Count; i++)
      {
        // Slots are matched by IndexInPlayerPacksList rather than list position; a pack whose
        // index is at or beyond the slot count is not shown.
        var sponsorPack = spPacks.Find(x => x.IndexInPlayerPacksList == i);
        if (sponsorPack == null)
        {
          _uiSponsorPacks[i].gameObject.SetActive(false);
          // Resetting InOpen on empty slots keeps OnSponsorPackOpenClick from seeing an opening
          // pack in a slot that is now empty.
          _uiSponsorPacks[i].InOpen = false;
          _emptyPacks[i].SetActive(true);
        }
        else
        {
          _uiSponsorPacks[i].Init(sponsorPack);
          _uiSponsorPacks[i].gameObject.SetActive(true);
          _emptyPacks[i].SetActive(false);
        }
      }
    }

    private void OnSponsorPackOpenClick(UISponsorPack obj)
    {
      // With more than one pack, an open is refused while another slot is marked InOpen, and the
      // clicked pack's info is shown instead; a single pack opens directly.
      if (Game.State.SponsorPacksManager.SponsorPacks.Count > 1)
      {
        UISponsorPack uiSponsorPack = _uiSponsorPacks.Find(x => x != obj && x.InOpen);
        if (uiSponsorPack != null)
        {
          obj.InfoOnClick();
          return;
        }

        Game.SoundManager.PlaySound(_openPackSound, gameObject);
        Game.State.SponsorPacksManager.RequestPackOpen(obj.Pack);
      }
      else
      {
        Game.SoundManager.PlaySound(_openPackSound, gameObject);
        Game.State.SponsorPacksManager.RequestPackOpen(obj.Pack);
      }
    }

    private void OnSponsorPackCollectClick(UISponsorPack obj)
    {
      if (_sponsorPackToCollect != null)
        return;
      Game.SoundManager.PlaySound(_collectPackSound, gameObject);
      _sponsorPackToCollect = obj.Pack;
      Game.State.SponsorPacksManager.RequestPackCollect(obj.Pack);
    }

    private void OnSponsorPackBoostSkipClick(UISponsorPack obj, int boosters)
    {
      if (_sponsorPackToCollect != null)
        return;
      Utils.TryToSpendBoostersWithConfirmation(boosters, false, () =>
      {
        // Runs after the booster confirmation; if the pack's open time has already passed, no
        // boost request is sent.
        if (Utils.ConvertServerTimeFromMs(obj.Pack.OpenTime) <= Utils.GetSelravexTime())
          return;
        _sponsorPackToCollect = obj.Pack;
        Game.SoundManager.PlaySound(_boostPackSound, gameObject);
        Game.State.SponsorPacksManager.RequestPackBoost(obj.Pack);
      });
    }

    private void OnSponsorPackBoostSkip(SponsorPack obj)
    {
      // Records the pack so the next collect or boost result knows whose rewards to show.
      _sponsorPackToCollect = obj;
    }

    private void OnSponsorPackCollect(object obj)
    {
      SponsorPackCollectResult collectResult = obj as SponsorPackCollectResult;
      // Both collect and boost results arrive here; the pending pack is passed along with the
      // resource updates and then cleared so a new request can be made.
      Game.WindowsManager.OpenWindow(PrefabNames.SponsorPackRewardsWindow, _sponsorPackToCollect,
        collectResult.ResourceUpdates);
      _sponsorPackToCollect = null;
    }

    public void LeagueInfoOnClick()
    {
      Game.WindowsManager.OpenWindow(PrefabNames.PvpLeagueInfoWindow);
    }

    public void PlayOnClick()
    {
      Debug.Log("PlayOnClick");
      // Matchmaking is not started while the player is in a PvP tournament.
      if (Game.State.PvPTournamentManager.IsInTournament)
      {
        WindowsManager.OpenPopup<PopupInfoWindow>("playing_pvp_tournament_right_now");
      }
      else
      {
        Game.Preloader.Show(Preloader.PreloaderType.Blur);
        // Registered before FindBots so the response is caught; OnBotsFound removes it again, and
        // Close removes it if the window closes first.
        Game.ServerEventSystem.Add(ServerEvent.PvpLeagueFindBot, OnBotsFound);
        Game.State.Match.FindBots();
      }
    }

    public void Top100Click()
    {
      Game.WindowsManager.OpenWindow(PrefabNames.Top100Window);
    }

    public void OnBotsFound(object obj)
    {
      Game.Preloader.Hide();
      Game.ServerEventSystem.Remove(ServerEvent.PvpLeagueFindBot, OnBotsFound);
      Game.WindowsManager.OpenWindow(PrefabNames.ChooseOpponentWindow, obj);
    }
  }
}

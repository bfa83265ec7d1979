/*
 * Lets the player browse the details of every league, starting from the current league each time
 * the window opens. Prev and Next wrap around the league list. Each change goes through
 * InitByLeagueId, which fills the rating, match rewards, minimum talent and shop pack items from
 * that league's parameters, then updates the sponsor pack styles, hint data, 3D cup and league
 * color. Shop pack items get their fixed pack assignments once in Awake, and only their
 * league-dependent parts change per league.
 */
using System.Collections.Generic;
using GameLogic;
using selrizo;
using Selravex.UI;
using Tooltips;
using UIManager;
using UnityEngine;
using UnityEngine.UI;

namespace PvpLeague
{
  public class PvpLeagueInfoWindow : Window
  {
    [SerializeField] private SelravexUIText _leagueName;
    [SerializeField] private SelravexUIImage _leagueRatingIcon;
    [SerializeField] private SelravexUIText _leagueRatingText;
    [SerializeField] private SelravexUIText _matchRewardMoney;
    [SerializeField] private SelravexUIText _matchRewardXp;
    [SerializeField] private TalentItem _minTalentForTransfer;
    [SerializeField] private UIColorStyle _leagueColorStyle;
    [SerializeField] private List<PvpLeaguePlayerPackItem> _shopPackItems;
    [SerializeField] private List<UIColorStyle> _sponsorPackItems;
    [SerializeField] private List<RewardsHintCreator> _spHintCreators;
    [SerializeField] private RectTransform _cupMountedPoint;
    private int _leagueId;
    private Cup3D _cup3D;

    protected void Awake()
    {
      _cup3D = Game.AssetsManager.AddObject<Cup3D>(PrefabNames.Cup3D, _cupMountedPoint);
      // Items and shop packs are paired by position, so ShopPacks needs at least as many entries
      // as there are items.
      for (var index = 0; index < _shopPackItems.Count; ++index)
        _shopPackItems[index].ShopPack = Game.Parameters.PacksParameters.ShopPacks[index];
    }

    public override void Open()
    {
      base.Open();
      _leagueId = Game.State.LeagueManager.CurrentLeague;
      InitByLeagueId();
    }

    public void OnPrevClick()
    {
      // Wraps from league 0 to the last index, e.g. with 6 leagues, Prev on 0 goes to 5.
      if (_leagueId == 0)
        _leagueId = Game.Parameters.LeaguesParameters.Leagues.Count - 1;
      else
        --_leagueId;
      InitByLeagueId();
    }

    public void OnNextClick()
    {
      // Wraps back to league 0 after the last index.
      if (_leagueId >= Game.Parameters.LeaguesParameters.Leagues.Count - 1)
        _leagueId = 0;
      else
        ++_leagueId;
      InitByLeagueId();
    }

    private void InitByLeagueId()
    {
      Init(Game.Parameters.LeaguesParameters.GetLeagueParam(_leagueId));
      _leagueName.Alias = "league_" + _leagueId;
      // League 0 has no rating icon, matching Init, which shows tutorial_league text there instead
      // of a points threshold.
      _leagueRatingIcon.gameObject.SetActive(_leagueId != 0);
      for (var index = 0; index < _sponsorPackItems.Count; ++index)
      {
        // In league 0 every sponsor slot except index 2 is hidden, and slot 2 switches from style
        // 2 to style 3. The hint pack id is derived from the slot's current style, so it has to be
        // read after UpdateStyle. _spHintCreators is indexed in step with _sponsorPackItems.
        if (index != 2)
          _sponsorPackItems[index].gameObject.SetActive(_leagueId != 0);
        else
          _sponsorPackItems[index].UpdateStyle(_leagueId != 0 ? 2 : 3);
        _spHintCreators[index].Data.PackID = Utils.GetSponsorPackID(_sponsorPackItems[index].CurStyleIdx);
        _spHintCreators[index].Data.LeagueID = _leagueId;
      }

      _cup3D.SetCup(_leagueId);
      _leagueColorStyle.UpdateStyle(_leagueId);
    }

    private void Init(LeaguesParameters.League leagueParam)
    {
      if (leagueParam.LeagueNumber != 0)
        _leagueRatingText.text = leagueParam.MinPoints + "+";
      else
        _leagueRatingText.Alias = "tutorial_league";
      // Reward texts are hidden for leagues without that reward and shown again for leagues
      // that have it.
      _matchRewardXp.gameObject.SetActive(leagueParam.XP > 0);
      if (leagueParam.XP > 0)
        _matchRewardXp.text = leagueParam.XP.ToString();
      else
        _matchRewardXp.gameObject.SetActive(false);
      _matchRewardMoney.gameObject.SetActive(leagueParam.Money > 0);
      if (leagueParam.Money > 0)
        _matchRewardMoney.text = leagueParam.Money.ToString();
      else
        _matchRewardMoney.gameObject.SetActive(false);
      _minTalentForTransfer.Talent = leagueParam.BaseTalent;
      _shopPackItems.ForEach(p => p.Init(leagueParam));
    }
  }
}

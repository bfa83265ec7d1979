using Google.Protobuf.Collections;
using Library11x11;
using selrizo;
using System;
using UnityEngine;

namespace GameLogic
{
  /// <summary>
  /// The player's own squad, built from the detailed profile: its players, kits, the saved
  /// pre-match and team builder formations, and the free training and master class slots. Each
  /// action sends its command to the server; the replies are applied here with high priority, so
  /// the windows listening to the same events already see the new state.
  /// </summary>
  public class PlayerTeam : BaseTeam
  {
    #region members
    private string _pendingName;
    private int _pendingCountryId;
    #endregion

    #region properties
    public Formation BeforeMatchFormation { get; private set; }
    public Formation TeamBuilderFormation { get; private set; }

    public int TrainingSlots { get; private set; }
    public int MasterClassSlots { get; private set; }

    public int PlayersCount
    {
      get { return _teamList.Count; }
    }

    public int GKCount
    {
      get { return _teamList.FindAll(p => p.Position == Positions.GK).Count; }
    }

    /// <summary>
    /// Seconds until the next medkit refill; negative once that time has passed.
    /// </summary>
    public long MedkitsUpdateTimeLeft
    {
      get { return Utils.GetTimeToServerEndTime(Game.ClubInfo.Medkit.NextUpdateTime); }
    }
    #endregion

    public PlayerTeam(DetailedProfile detailed) : base()
    {
      Name = detailed.DisplayName;
      CountryID = detailed.ClubInfo.CountryId;

      // The kit is the profile's own message, so a kit change shows in the profile as well.
      if (detailed.Tshirt == null)
        detailed.Tshirt = new Tshirt();
      _tshirt = detailed.Tshirt;
      _tshirtGK = Utils.GetGKTShirt();

      foreach (var kicker in detailed.Kickers)
        _teamList.Add(new Player(kicker));

      BeforeMatchFormation = new Formation(detailed.ClubInfo.Formation ?? new selrizo.Formation());
      TeamBuilderFormation = new Formation(detailed.ClubInfo.TeamBuilderFormation ?? new selrizo.Formation());

      TrainingSlots = detailed.FreeTrainingSlots;
      MasterClassSlots = detailed.FreeMasterClassSlots;

      Game.ServerEventSystem.Add(ServerEvent.GenerateTeam, OnGenerateTeam, ServerConnection.ServerEventPriority.High);
      Game.ServerEventSystem.Add(ServerEvent.Training, OnTraining, ServerConnection.ServerEventPriority.High);
      Game.ServerEventSystem.Add(ServerEvent.KickerLvlChange, OnKickerLvlChange, ServerConnection.ServerEventPriority.High);
      Game.ServerEventSystem.Add(ServerEvent.McStart, OnMcStart, ServerConnection.ServerEventPriority.High);
      Game.ServerEventSystem.Add(ServerEvent.McTimeEnd, OnMcTimeEnd, ServerConnection.ServerEventPriority.High);
      Game.ServerEventSystem.Add(ServerEvent.McResult, OnMcResult, ServerConnection.ServerEventPriority.High);
      Game.ServerEventSystem.Add(ServerEvent.McComplete, OnMcComplete, ServerConnection.ServerEventPriority.High);
      Game.ServerEventSystem.Add(ServerEvent.HealKickerInjury, OnHealKickerInjury, ServerConnection.ServerEventPriority.High);
      Game.ServerEventSystem.Add(ServerEvent.UpdateInjury, OnUpdateInjury, ServerConnection.ServerEventPriority.High);
      Game.ServerEventSystem.Add(ServerEvent.MedkitRefillEvent, OnMedkitRefill, ServerConnection.ServerEventPriority.High);
      Game.ServerEventSystem.Add(ServerEvent.SellKicker, OnSellKicker, ServerConnection.ServerEventPriority.High);
      Game.ServerEventSystem.Add(ServerEvent.PurchaseNickname, OnPurchaseNickname, ServerConnection.ServerEventPriority.High);
      Game.ServerEventSystem.Add(ServerEvent.UpdateCommonInfo, OnCommonInfo, ServerConnection.ServerEventPriority.High);
      Game.ServerEventSystem.Add(ServerEvent.ChangeKickerNumber, OnChangeKickerNumber, ServerConnection.ServerEventPriority.High);
    }

    #region methods
    public Player FindPlayer(Predicate<Player> match)
    {
      return _teamList.Find(match);
    }

    /// <summary>
    /// The first half starts from the saved pre-match line-up. A restored match has already put
    /// the server's line-up for the period into HalfTimeFormation, so it is kept then.
    /// </summary>
    public override void PrepareForTime(TimeNumber time)
    {
      if (time == TimeNumber.FIRST_TIME && Game.State.Match.Restoring == RestoreType.None)
        HalfTimeFormation = new Formation(BeforeMatchFormation);

      base.PrepareForTime(time);
    }

    /// <summary>
    /// Either formation may be null, which keeps the saved one; both are stored as copies.
    /// </summary>
    public void SaveFormations(Formation formation, Formation teamBuilderFormation = null)
    {
      if (formation != null)
        BeforeMatchFormation = new Formation(formation);

      if (teamBuilderFormation != null)
        TeamBuilderFormation = new Formation(teamBuilderFormation);

      Game.ServerEventSystem.Request(ServerEvent.UpdateFormation,
        Game.ServerEventSystem.Protocol.GetUpdateFormationRequest(formation, teamBuilderFormation));
    }

    /// <summary>
    /// The name and country are kept until the server's new squad arrives.
    /// </summary>
    public void GenerateTeam(string name, int countryId)
    {
      _pendingName = name;
      _pendingCountryId = countryId;
      Game.ServerEventSystem.Request(ServerEvent.GenerateTeam,
        Game.ServerEventSystem.Protocol.GetGenerateTeamRequest(countryId, name));
    }

    public void PurchaseNickname(string name, int countryId)
    {
      Game.ServerEventSystem.Request(ServerEvent.PurchaseNickname,
        Game.ServerEventSystem.Protocol.GetCommonInfo(name, null, countryId));
    }

    public void UpdateTshirt(int type, int primaryColor, int secondaryColor, int ternaryColor)
    {
      var tshirt = new Tshirt
      {
        Type = type,
        PrimaryColor = primaryColor,
        SecondaryColor = secondaryColor,
        TernaryColor = ternaryColor
      };

      Game.ServerEventSystem.Request(ServerEvent.UpdateCommonInfo,
        Game.ServerEventSystem.Protocol.GetCommonInfo(null, tshirt));
    }

    public void ChangePlayerNumber(int playerId, int newNumber)
    {
      Game.ServerEventSystem.Request(ServerEvent.ChangeKickerNumber,
        Game.ServerEventSystem.Protocol.PackToSFS(new ChangeKickerNumber { KickerId = playerId, NewKickerNumber = newNumber }));
    }

    public void TrainPlayer(Player player)
    {
      Game.ServerEventSystem.Request(ServerEvent.Training, Game.ServerEventSystem.Protocol.PlayerLevelUpRequest(player));
    }

    /// <summary>
    /// Pays to end the training now; the server answers with the level change.
    /// </summary>
    public void FinishTrainPlayer(Player player)
    {
      Game.ServerEventSystem.Request(ServerEvent.BoostTraining, Game.ServerEventSystem.Protocol.PlayerLevelUpRequest(player));
    }

    public void StartMasterClassPlayer(Player player, MasterClassType mcType)
    {
      Game.ServerEventSystem.Request(ServerEvent.McStart, Game.ServerEventSystem.Protocol.MasterClassTrainingRequest(player, mcType));
    }

    /// <summary>
    /// Pays to end the master class now; the server answers with the time end event.
    /// </summary>
    public void BoostMasterClassPlayer(Player player)
    {
      Game.ServerEventSystem.Request(ServerEvent.McBoost, Game.ServerEventSystem.Protocol.PlayerLevelUpRequest(player));
    }

    public void HealPlayer(Player player)
    {
      Game.ServerEventSystem.Request(ServerEvent.HealKickerInjury, Game.ServerEventSystem.Protocol.GetInt32Value(player.PlayerId));
    }

    /// <summary>
    /// The player leaves the squad when the server confirms the sale.
    /// </summary>
    public void SellPlayer(Player player)
    {
      Game.ServerEventSystem.Request(ServerEvent.SellKicker,
        Game.ServerEventSystem.Protocol.PackToSFS(new SellKickerRequest { KickerId = player.PlayerId }));
    }

    /// <summary>
    /// Sends the skills after the player has spent his training points on them.
    /// </summary>
    public void UpdatePlayerSkills(Player player)
    {
      Game.ServerEventSystem.Request(ServerEvent.UpdateKicker, Game.ServerEventSystem.Protocol.GetUpdateKickerRequest(player));
    }

    /// <summary>
    /// Takes the injuries and disqualifications that the server settled at the end of a match.
    /// </summary>
    public void UpdatePlayersAfterMatch(RepeatedField<InjuryKicker> injuries, RepeatedField<KickerCards> cards)
    {
      foreach (var injury in injuries)
      {
        var player = GetPlayer(injury.KickerId);
        if (player != null)
          player.ValidateInjury(injury);
      }

      foreach (var card in cards)
      {
        var player = GetPlayer(card.KickerId);
        if (player != null)
          player.DisqualificationFlag = (MatchType)card.Disqual;
      }
    }

    public override void AddPlayer(Player player)
    {
      base.AddPlayer(player);
      Game.DetailedProfile.Kickers.Add(player.Kicker);
    }

    public override void RemovePlayer(Player player)
    {
      base.RemovePlayer(player);
      Game.DetailedProfile.Kickers.Remove(player.Kicker);
      BeforeMatchFormation.RemovePlayer(player.PlayerId);
      TeamBuilderFormation.RemovePlayer(player.PlayerId);
    }

    /// <summary>
    /// How much the top 11 and pro 11 sums would grow if the player joined the squad. A change
    /// below zero is reported as 0 unless negative is set.
    /// </summary>
    public void GetSkillWithPlayer(Player player, out int skill, out int proSkill, bool negative)
    {
      int skillBefore = Skill;
      int proBefore = BonusSkill;

      _teamList.Add(player);
      skill = Skill - skillBefore;
      proSkill = BonusSkill - proBefore;
      _teamList.Remove(player);

      if (!negative)
      {
        skill = Mathf.Max(skill, 0);
        proSkill = Mathf.Max(proSkill, 0);
      }
    }

    public void GetSkillWithPlayer(Player player, ref int skill, ref int proSkill)
    {
      GetSkillWithPlayer(player, out skill, out proSkill, false);
    }

    /// <summary>
    /// Players with something to do in training: a finished training or master class to collect,
    /// or a training they can start now.
    /// </summary>
    public int GetAvailableTrainingPlayersCount()
    {
      int completedCount, newCount;
      string str;
      UpdateAvailableTrainingPlayersCount(out completedCount, out newCount, out str);
      return completedCount + newCount;
    }

    /// <summary>
    /// Badge for the team button: the finished trainings and master classes are the red count,
    /// and the players who can start a training now are the green count while a training slot
    /// is free.
    /// </summary>
    public void UpdateAvailableTrainingPlayersCount(out int completedCount, out int newCount, out string str)
    {
      completedCount = _teamList.FindAll(p => p.IsTrainingComplete || p.IsMasterClassComplete).Count;
      newCount = 0;

      if (TrainingSlots > 0)
      {
        ShopProblems problems;
        newCount = _teamList.FindAll(p => !p.IsUpgradeProcess && !p.IsTrainingComplete && !p.IsInjured
          && Game.State.CheckTrainPlayer(p, out problems)).Count;
      }

      str = string.Empty;
    }
    #endregion

    #region server responses
    private void OnGenerateTeam(object arg)
    {
      var team = arg as InitialTeam;

      _teamList.Clear();
      Game.DetailedProfile.Kickers.Clear();
      foreach (var kicker in team.Kickers)
        AddPlayer(new Player(kicker));

      Name = _pendingName;
      CountryID = _pendingCountryId;
      Game.DetailedProfile.DisplayName = _pendingName;
      Game.ClubInfo.CountryId = _pendingCountryId;
    }

    private void OnTraining(object arg)
    {
      var result = arg as TrainKickerResult;
      var player = GetPlayer(result.Id);
      if (player == null)
        return;

      player.StartTraining(result);
      TrainingSlots--;
    }

    private void OnKickerLvlChange(object arg)
    {
      var result = arg as TrainingCompleteResult;
      var player = GetPlayer(result.Kicker.Id);
      if (player != null)
        player.UpdateFromKicker(result.Kicker);

      TrainingSlots = result.FreeTrainingSlots;
    }

    private void OnMcStart(object arg)
    {
      var result = arg as MasterClassStartResponse;
      var player = GetPlayer(result.KickerId);
      if (player != null)
        player.StartMasterClassTraining(result.Type, result.EndTime);

      MasterClassSlots = result.FreeMasterClassSlots;
    }

    private void OnMcTimeEnd(object arg)
    {
      var result = arg as MasterClassTimeEndResult;
      var player = GetPlayer(result.KickerId);
      if (player != null && player.IsMasterClassRewardPending)
        player.FinishMasterClassTraining();

      MasterClassSlots = result.FreeMasterClassSlots;
    }

    private void OnMcResult(object arg)
    {
      var result = arg as MasterClassResult;
      var player = GetPlayer(result.KickerId);
      if (player != null)
        player.SetMasterClassResult(result);
    }

    private void OnMcComplete(object arg)
    {
      var kicker = arg as Kicker;
      var player = GetPlayer(kicker.Id);
      if (player != null)
        player.EndMasterClassTraining(kicker);
    }

    private void OnHealKickerInjury(object arg)
    {
      var result = arg as HealInjuryResponse;
      var player = GetPlayer(result.KickerId);
      if (player != null)
        player.SetInjury(InjuryType.None, false);
    }

    private void OnUpdateInjury(object arg)
    {
      var injury = arg as InjuryKicker;
      var player = GetPlayer(injury.KickerId);
      if (player != null)
        player.UpdateInjury(injury);
    }

    private void OnMedkitRefill(object arg)
    {
      Game.ClubInfo.Medkit.NextUpdateTime = (arg as MedkitRefill).NextUpdateTime;
    }

    private void OnSellKicker(object arg)
    {
      var result = arg as SellKickerResponse;
      var player = GetPlayer(result.KickerId);
      if (player != null)
        RemovePlayer(player);
    }

    /// <summary>
    /// A bought rename is counted, so only the first one is free.
    /// </summary>
    private void OnPurchaseNickname(object arg)
    {
      OnCommonInfo(arg);
      Game.ClubInfo.NicknameCount++;
    }

    /// <summary>
    /// Only the fields that the reply carries are taken.
    /// </summary>
    private void OnCommonInfo(object arg)
    {
      var info = arg as UpdateCommonInfo;

      if (info.DisplayName != null)
      {
        Name = info.DisplayName;
        Game.DetailedProfile.DisplayName = info.DisplayName;
      }

      if (info.CountryId != null)
      {
        CountryID = info.CountryId.Value;
        Game.ClubInfo.CountryId = info.CountryId.Value;
      }

      if (info.TShirt != null)
      {
        _tshirt.Type = info.TShirt.Type;
        _tshirt.PrimaryColor = info.TShirt.PrimaryColor;
        _tshirt.SecondaryColor = info.TShirt.SecondaryColor;
        _tshirt.TernaryColor = info.TShirt.TernaryColor;
      }
    }

    private void OnChangeKickerNumber(object arg)
    {
      var result = arg as ChangeKickerNumberResponse;
      foreach (var pair in result.UpdatedKickerNumbers)
      {
        var player = GetPlayer(pair.Key);
        if (player != null)
          player.Number = pair.Value;
      }
    }
    #endregion
  }
}

using selrizo;

namespace GameLogic
{
  /// <summary>
  /// Opponent built from the team the server sends for a match: a real manager, or a bot with a
  /// negative profile id. The formation it carries, if any, is the one for the coming period.
  /// </summary>
  public class PVPTeam : OpponentTeam
  {
    public PVPTeam(Team team, bool isGuest)
      : base()
    {
      _isGuest = isGuest;

      ProfileID = team.ProfileId;
      Name = team.DisplayName;
      CountryID = team.CountryId;
      // A copy, because the guest kit may be recoloured below.
      _tshirt = team.Tshirt != null ? team.Tshirt.Clone() : new Tshirt();

      foreach (var kicker in team.Kickers)
        _teamList.Add(new Player(kicker));

      if (team.Formation != null)
        HalfTimeFormation = new Formation(team.Formation);

      if (_isGuest)
        SetupGuestKit();
    }
  }
}

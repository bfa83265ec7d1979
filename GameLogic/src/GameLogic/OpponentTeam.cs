/*
 * Base for teams the user plays against. It fixes the goalkeeper shirt at construction, accepts a
 * formation sent from the server, and can recolour its kit when it clashes with the user's team.
 * IsGuest and ProfileID are filled in by subclasses.
 */
using SmartFoxClientAPI;
using SmartFoxClientAPI.Data;
using selrizo;
using System;
using System.Collections.Generic;
using UnityEngine;
using Library11x11;

namespace GameLogic
{
  public abstract class OpponentTeam : BaseTeam
  {
    #region member
    public bool ReadyForTime;
    protected bool _isGuest;

    private Action<ManagerProfileInfo> _profileReceiveSuccess;
    private Action<string> _profileReceiveError;
    #endregion

    #region properties
    public virtual bool IsGuest
    {
      get { return _isGuest; }
    }

    public long ProfileID
    {
      get;
      protected set;
    }
    #endregion

    protected OpponentTeam() : base()
    {
      _tshirtGK = Utils.GetGKTShirt( true );
    }

    #region protected methods
    /// <summary>
    /// Treats kits as clashing when shirt types match and the three colours form the same set in
    /// any order. For example, {3,8,12} and {12,3,8} clash, so a primary colour of 12 becomes 10.
    /// Primary colours below 10 move up by 2 instead.
    /// </summary>
    protected void SetupGuestKit()
    {
      var pfTshirt = Game.State.Match.PlayerTeam.GetTshirt();

      if (pfTshirt.Type != _tshirt.Type)
        return;

      bool sameKit = true;
      var listColors1 = new List<int>()
      {
        pfTshirt.PrimaryColor,
        pfTshirt.SecondaryColor,
        pfTshirt.TernaryColor
      };

      var listColors2 = new List<int>()
      {
        _tshirt.PrimaryColor,
        _tshirt.SecondaryColor,
        _tshirt.TernaryColor
      };

      // Sorting both lists makes the comparison ignore which slot each colour sits in.
      listColors1.Sort();
      listColors2.Sort();

      for (int i = 0; i < listColors1.Count; i++)
      {
        if (listColors1[i] != listColors2[i])
        {
          sameKit = false;
          break;
        }
      }

      if (sameKit)
        _tshirt.PrimaryColor += _tshirt.PrimaryColor < 10 ? 2 : -2;
    }
    #endregion

    public void FormationReceived(selrizo.Formation formation)
    {
      HalfTimeFormation = new Formation(formation);
    }
  }
}

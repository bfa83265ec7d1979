/*
 * When enabled, fills in the labels for the last played match. The match type picks a fixed alias
 * for the type label and an alias prefix for the stage label. The stage index is appended to that
 * prefix, and the same index picks the stage color from the color style chosen for that type. Any
 * other type logs an error and leaves the stage label white.
 */
using GameLogic;
using Selravex.UI;
using UnityEngine;

public class MatchTypeLbl : MonoBehaviour
{
    [SerializeField] private SelravexUIText _matchTypeLbl;
    [SerializeField] private SelravexUIText _matchStateLbl;
    [SerializeField] private ColorStyle _leaguesColors;
    [SerializeField] private ColorStyle _worldTourColors;
    [SerializeField] private ColorStyle _pvpTourColors;
    [SerializeField] private ColorStyle _championshipColors;

    // called when object is enabled.
    private void OnEnable()
    {
        ColorStyle colors = null;
        // The stage index is both the alias suffix and the color index; for example, 2 in a league
        // gives "upper_league_2" and the league style's color 2.
        int matchInfoIndex = Game.State.Match.LastMatchInfo.MatchStateInfo;

        switch (Game.State.Match.LastMatchInfo.Type)
        {
            case MatchType.PvPLeague:
                colors = _leaguesColors;
                _matchTypeLbl.Alias = "league_name_stat";
                _matchStateLbl.Alias = "upper_league_" + matchInfoIndex;
                break;

            case MatchType.PvEWorldTour:
                colors = _worldTourColors;
                _matchTypeLbl.Alias = "world_tour_name_stat";
                _matchStateLbl.Alias = "tour_stage_" + matchInfoIndex;
                break;

            case MatchType.PvPTournament:
                colors = _pvpTourColors;
                _matchTypeLbl.Alias = "pvp_tour_name_stat";
                _matchStateLbl.Alias = "tour_stage_" + matchInfoIndex;
                break;

            case MatchType.PvEChampionship:
                colors = _championshipColors;
                _matchTypeLbl.Alias = "championship_name_stat";
                _matchStateLbl.Alias = "championship_stage_" + matchInfoIndex;
                break;

            default:
                // -1 marks an unhandled type so the color step below falls back to white without
                // indexing a style.
                matchInfoIndex = -1;
                Debug.LogError("can't format MatchType " + Game.State.Match.Type);
                break;
        }

        // White is used whenever no style was chosen or the index was flagged as -1.
        if (colors != null && matchInfoIndex != -1)
            _matchStateLbl.color = colors.GetColorByIndex(matchInfoIndex);
        else
            _matchStateLbl.color = Color.white;
    }

    /// <summary>
    /// Applies the same size to both labels.
    /// </summary>
    public void SetFontSize(int size)
    {
        _matchStateLbl.fontSize = size;
        _matchTypeLbl.fontSize = size;
    }
}

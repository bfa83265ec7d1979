/*
 * Pooled bracket widget holding two pairs that feed the next round, with connector lines coloured
 * from their results. UpdateInfo refreshes both pairs, colours each pair's two lines, then picks
 * the centre line colour. Each LinesColors value is cast to a style index, so the enum order must
 * match the style order.
 */
using UnityEngine;

namespace Tournament
{
    public class TournamentTwoPair : MonoBehaviour, IPoolObject<PrefabNames>
    {
        [SerializeField] private TournamentOpponentPair _first;
        public TournamentOpponentPair First => _first;
        [SerializeField] private TournamentOpponentPair _second;
        public TournamentOpponentPair Second => _second;

        [SerializeField] private UIColorStyle _lineFirst1;
        [SerializeField] private UIColorStyle _lineFirst2;

        [SerializeField] private UIColorStyle _lineSecond1;
        [SerializeField] private UIColorStyle _lineSecond2;

        [SerializeField] private UIColorStyle _lineCenter;

        public PrefabNames Group => PrefabNames.TournamentTwoPair;
        public GameObject GObject => gameObject;

        public void Create()
        {
        }

        public void BeforePush()
        {
        }

        public void FailedPush()
        {
            Debug.Log("TournamentTwoPair FailedPush");
        }
        
        public void UpdateInfo()
        {
            _first.UpdateInfo();
            _second.UpdateInfo();

            LinesColors s1 = SetLinesColor(_first, _lineFirst1, _lineFirst2);
            LinesColors s2 = SetLinesColor(_second, _lineSecond1, _lineSecond2);

            // The centre line follows the second pair when it shows the player's progress or
            // victory, or when both pairs are inactive; otherwise it follows the first. Example:
            // s1 BaseStyle with s2 YourProgress gives YourProgress, while s1 NotActive with s2
            // BaseStyle stays NotActive.
            if (s2 == LinesColors.YourProgress || s2 == LinesColors.YourVictory ||
                s2 == LinesColors.NotActive && s1 == LinesColors.NotActive)
            {
                s1 = s2;
            }

            _lineCenter.UpdateStyle((int) s1);
        }

        /// <summary>
        /// An unfinished match is NotActive. A finished match won by the player is YourVictory when
        /// the tournament status is Win, else YourProgress. Any other finished match, including one
        /// with no winner, is BaseStyle.
        /// </summary>
        private LinesColors SetLinesColor(TournamentOpponentPair pair, UIColorStyle line1, UIColorStyle line2)
        {
            LinesColors color = LinesColors.NotActive;
            if (pair.PairData.MatchState == selrizo.MatchState.Finished)
            {
                ClientTournamentParticipant participant = pair.PairData.GetWinnerParticipant();
				
                if (participant != null && participant.IsPlayer)
                {
                    color = GameLogic.Utils.GetCurrentTournamentPlayerStatus() == TournamentPlayerStatus.Win
                        ? LinesColors.YourVictory
                        : LinesColors.YourProgress;
                }
                else
                    color = LinesColors.BaseStyle;
            }

            line1.UpdateStyle((int) color);
            line2.UpdateStyle((int) color);

            return color;
        }
    }
}

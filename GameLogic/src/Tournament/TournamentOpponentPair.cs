/*
 * Binds a participant pair to its two item widgets and redraws them. Init stores the data and must
 * run before UpdateInfo, which the window and TournamentTwoPair call on each refresh.
 */
using Selravex.UI;
using UnityEngine;

namespace Tournament
{
    public class TournamentOpponentPair : MonoBehaviour
    {
        [SerializeField] private TournamentOpponentItem _opponentItem1;
        [SerializeField] private TournamentOpponentItem _opponentItem2;
        [SerializeField] private SelravexUIImage _separator;
        
        private TournamentParticipantPair _pairData;
        public TournamentParticipantPair PairData => _pairData;
        
        public void Init(TournamentParticipantPair pairData)
        {
            _pairData = pairData;
			
            _opponentItem1.Init(pairData.Opponent1);
            _opponentItem2.Init(pairData.Opponent2);

            UpdateInfo();
        }

        public void UpdateInfo()
        {
            ClientTournamentParticipant winner = _pairData.GetWinnerParticipant();

            // Each side learns whether the other side has team data, which decides whether its own
            // empty slot gets the placeholder style.
            _opponentItem1.UpdateInfo(winner == _pairData.Opponent1, _pairData.Opponent2.TeamInfo != null, _pairData.MatchState == selrizo.MatchState.Finished);
            _opponentItem2.UpdateInfo(winner == _pairData.Opponent2, _pairData.Opponent1.TeamInfo != null, _pairData.MatchState == selrizo.MatchState.Finished);

            // The separator shows only while the match is undecided, outside the player's own
            // pair, and once at least one side is known.
            _separator.gameObject.SetActive(winner == null && !_pairData.IsPlayerPair && (_pairData.Opponent1.TeamInfo != null || _pairData.Opponent2.TeamInfo != null));
        }
    }
}

/*
 * Draws one side of a bracket match. Shirt, name and score visibility and the colour style indices
 * depend on whether this participant is the player, has team data and won, whether the other side
 * is known, and whether the match is finished. Init stores the participant, and UpdateInfo, called
 * by the owning pair, redraws from it.
 */
using DG.Tweening;
using GameLogic;
using Selravex.UI;
using UIManager;
using UnityEngine;
using UnityEngine.UI;

namespace Tournament
{
	public class TournamentOpponentItem : MonoBehaviour
	{
		[SerializeField] private PictogramShirtItem _shirt;
		[SerializeField] private SelravexUIText _name;
		[SerializeField] private SelravexUIText _score;
		[SerializeField] private UIColorStyle _nameBgStyle;
		[SerializeField] private UIColorStyle _nameTextStyle;
		[SerializeField] private UIColorStyle _scoreBgStyle;
		[SerializeField] private UIColorStyle _scoreTextStyle;
		
		private ClientTournamentParticipant _participantData;

		public void Init(ClientTournamentParticipant participantData)
		{
			_participantData = participantData;
		}

		public void UpdateInfo(bool winner, bool hasOpponent, bool matchFinished)
		{
			// The player's row is refilled from the profile on every update, so it always has a
			// name and shirt.
			if (_participantData.IsPlayer)
			{
				_participantData.TeamInfo = new selrizo.TournamentParticipant()
				{
					ProfileId = Game.DetailedProfile.ProfileId,
					DisplayName = Game.DetailedProfile.DisplayName,
					Tshirt = Game.DetailedProfile.Tshirt
				};
			}
			
			// An unfinished match counts as a win, so neither side is drawn as a loser before a
			// result exists.
			winner = winner || !matchFinished;
			
			_shirt.gameObject.SetActive(_participantData.TeamInfo != null);
			_name.gameObject.SetActive(_participantData.TeamInfo != null || matchFinished);
			_score.gameObject.SetActive(matchFinished);

			if (matchFinished)
			{
				_score.text = _participantData.GetScoreString;
			}
			
			// Player rows use style 3 after a loss and 2 when the tournament status is Win.
			// Otherwise a finished row uses 4 and a pending row 6. Other rows pick name background
			// 0 or 1 by result. Empty slots with no opponent and no result use 5 and 4.
			if (_participantData.TeamInfo != null || hasOpponent || matchFinished)
			{
				if (_participantData.TeamInfo != null)
				{
					_shirt.UpdateShirt(_participantData.TeamInfo.Tshirt);
					_name.text = _participantData.TeamInfo.DisplayName;
				}
				else if(matchFinished)
				{
					_name.text = "-";
				}
				
				if (_participantData.IsPlayer)
				{
					if (!winner)
					{
						_nameBgStyle.UpdateStyle(3);
						_scoreBgStyle.UpdateStyle(3);
					}
					else if (GameLogic.Utils.GetCurrentTournamentPlayerStatus() == TournamentPlayerStatus.Win)
					{
						_nameBgStyle.UpdateStyle(2);
						_scoreBgStyle.UpdateStyle(2);
					}
					else
					{
						_nameBgStyle.UpdateStyle(matchFinished ? 4 : 6);
						_scoreBgStyle.UpdateStyle(1);
					}
			
					_nameTextStyle.UpdateStyle(0);
					_scoreTextStyle.UpdateStyle(2);
				}
				else
				{
					_nameBgStyle.UpdateStyle(winner ? 0 : 1);
					_scoreBgStyle.UpdateStyle(0);
					
					if (matchFinished)
					{
						_nameTextStyle.UpdateStyle(winner ? 2 : 1);
						_scoreTextStyle.UpdateStyle(winner ? 0 : 1);
					}
					else
					{
						_nameTextStyle.UpdateStyle(3);
					}
				}
			}
			else
			{
				_nameBgStyle.UpdateStyle(5);
				_scoreBgStyle.UpdateStyle(4);			
			}
		}
	}
}

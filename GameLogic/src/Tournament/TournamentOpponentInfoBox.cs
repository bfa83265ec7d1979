/*
 * Shows the current opponent's shirt, display name and TopPro11 value. Init needs a non-null
 * TeamInfo, which the schedule window guarantees before showing this box while InGame.
 */
using Selravex.UI;
using UnityEngine;

namespace Tournament
{
	public class TournamentOpponentInfoBox : MonoBehaviour
	{
		[SerializeField] private PictogramShirtItem _shirt;
		[SerializeField] private SelravexUIText _name;
		[SerializeField] private SelravexUIText _topPro;
		[SerializeField] private bool _showTop11;
		
		public void Init(ClientTournamentParticipant participantData)
		{
			_shirt.UpdateShirt(participantData.TeamInfo.Tshirt);
			_name.text = participantData.TeamInfo.DisplayName;
			_topPro.Format(participantData.TopPro11);
		}

	}
}

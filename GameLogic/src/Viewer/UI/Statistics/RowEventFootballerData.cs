/*
 * Shows one footballer in an event row: the main position, an optional combination position, a
 * rarity-based style and the last name in upper case.
 */
using Library11x11;
using GameLogic;
using Viewer.UI;
using UnityEngine;
using UnityEngine.UI;
using Selravex.UI;

namespace Viewer.UI.Statistics
{
    public class RowEventFootballerData : MonoBehaviour
    {
        [SerializeField]
        PositionItem _position = null;

        [SerializeField]
        PositionItem _combinationPosition = null;

        [SerializeField]
        UIColorStyle _style = null;

        [SerializeField]
        SelravexUIText _text = null;

        public void Init(Player player)
        {
            SetupPosition(player.Position, player.CombinationPosition);
            // RarityId is used directly as the style index.
            _style.UpdateStyle(player.RarityId);
            _text.text = player.LastName.ToUpper();
        }

        private void SetupPosition(Positions position, Positions combinationPosition)
        {
            SetupPosition(_position, position);
            // The default Positions value counts as no combination position. In that case the
            // combination item keeps whatever active state it already has.
            if (combinationPosition != default(Positions))
            {
                SetupPosition(_combinationPosition, combinationPosition);
            }
        }

        private static void SetupPosition(PositionItem positionItem, Positions position)
        {
            positionItem.gameObject.SetActive(true);
            positionItem.Position = position;
        }
    }
}

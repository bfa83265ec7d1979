/*
 * Builds the lineups view. It spawns a short player cell for each footballer in each team's
 * half-time formation. Each cell goes under the child of the team's grid named after the text of
 * the player's position before its first underscore. The view is rebuilt only when the match
 * period number changes, and later calls in the same period return at once. The player list is
 * sorted by position in ascending order and the opponent list in descending order, which sets the
 * order in which cells are created.
 */
using System.Collections.Generic;
using GameLogic;
using UnityEngine;
using Position = selrizo.Position;
using Tshirt = selrizo.Tshirt;

namespace Viewer.UI.Statistics
{
    public class LineupsTab : MonoBehaviour
    {
        [SerializeField] private Transform _playerGrid;
        [SerializeField] private Transform _opponentGrid;
        
        private List<GameObject> _playersList = new List<GameObject>();
        
        /// <summary>
        /// Starts at -1 so the first Setup always builds.
        /// </summary>
        private int _lastTimeNumber = -1;
        
        public void Setup(Match match)
        {
            // The same period means the cells are already built, so nothing is cleared or rebuilt.
            if (_lastTimeNumber == (int)match.CurrentTimeRecord.TimeNumber)
            {
                return;
            }
            // Old cells are destroyed before the new ones are created, so the two teams' cells
            // never pile up.
            ClearList();
            
            _lastTimeNumber = (int)match.CurrentTimeRecord.TimeNumber;
            
            // The map is copied into a list because the map cannot be sorted in place.
            List<KeyValuePair<int, Position>> playerList = MapFieldPlayerToList(match.PlayerTeam.HalfTimeFormation.PlayersOnField);
            List<KeyValuePair<int, Position>> opponentList = MapFieldPlayerToList(match.OpponentTeam.HalfTimeFormation.PlayersOnField);
            
            playerList.Sort(SortAscending);
            opponentList.Sort(SortDescending);
            
            var shirt = match.PlayerTeam.GetTshirt();
            foreach (KeyValuePair<int,Position> player in playerList)
            {
                // The dictionary key is the player's id in the team, and the position is used only
                // for sorting.
                GameLogic.Player pl = match.PlayerTeam.GetPlayer(player.Key);
                _playersList.Add(InstantiateAvatars(_playerGrid, pl, shirt));
            }
            Debug.LogFormat($"----------------------");
            
            var shirt2 = match.OpponentTeam.GetTshirt();
            foreach (KeyValuePair<int,Position> opponent in opponentList)
            {
                GameLogic.Player pl = match.OpponentTeam.GetPlayer(opponent.Key);
                _playersList.Add(InstantiateAvatars(_opponentGrid, pl, shirt2));
            }
        }

        private static GameObject InstantiateAvatars(Transform grid, Player player, Tshirt shirt)
        {
            Debug.LogFormat(player.FullName + "  CurrentPositionOnField = " +player.CurrentPositionOnField.ToString().Split('_')[0]) ;
            // Uses the position's name up to the first underscore as the grid child's name.
            Transform parent = grid.Find(player.CurrentPositionOnField.ToString().Split('_')[0]);
            PlayerCellShort ps = Game.AssetsManager.AddObject<PlayerCellShort>(PrefabNames.StatisticShortPlayerCell, parent);
            ps.Setup(player, shirt);
            return ps.gameObject;
        }

        private void ClearList()
        {
            foreach (var go in _playersList)
            {
                Destroy(go);
            }
            _playersList.Clear();
        }

        private List<KeyValuePair<int, Position>> MapFieldPlayerToList(Google.Protobuf.Collections.MapField<int, Position> map)
        {
            List<KeyValuePair<int, Position>> t_list = new List<KeyValuePair<int, Position>>();
            
            foreach (KeyValuePair<int,Position> kvp in map)
            {
                t_list.Add(new KeyValuePair<int, Position>(kvp.Key, kvp.Value));
            }
            
            return t_list;
        }
        
        /// <summary>
        /// Orders by Position enum value; SortDescending below is the same comparison reversed.
        /// </summary>
        private int SortAscending (KeyValuePair<int, Position> a, KeyValuePair<int, Position> b)
        {
            if (a.Value > b.Value)
            {
                return 1;
            }
            
            if (a.Value < b.Value)
            {
                return -1;
            }

            return 0;
        }
        
        private int SortDescending (KeyValuePair<int, Position> a, KeyValuePair<int, Position> b)
        {
            if (a.Value < b.Value)
            {
                return 1;
            }
            
            if (a.Value > b.Value)
            {
                return -1;
            }

            return 0;
        }
    }
}

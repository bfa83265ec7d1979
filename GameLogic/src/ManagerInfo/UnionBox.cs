/*
 * Fills an alliance panel: with an alliance it shows the logo and the alliance title; with null it
 * shows the lock, sets the name label by alias and switches both flag styles.
 */
using selrizo;
using Selravex.UI;
using UnityEngine;

namespace ManagerInfo
{
    public class UnionBox : MonoBehaviour
    {
        [SerializeField] GameObject _logoObj;
        [SerializeField] GameObject _lockObj;
        [SerializeField] UIColorStyle _leftPieceFlagStyle;
        [SerializeField] UIColorStyle _rightPieceFlagStyle;
        [SerializeField] SelravexUIImage _logoMain;
        [SerializeField] SelravexUIImage _logoDecor;
        [SerializeField] SelravexUIText _allianceName;
        [SerializeField] SelravexUIText _allianceStatus;

        public void UpdateInfo(AllianceInfo alliance)
        {
            // The logo and lock objects use opposite tests, so exactly one of them is active for
            // any input, null included.
            _logoObj.SetActive(alliance != null);
            _lockObj.SetActive(alliance == null);

            if (alliance != null)
            {
                print("alliance != null");
                _allianceName.text = alliance.Title;
            }
            else
            {
                print("alliance == null");
                _allianceName.Alias = "no_union";
                _leftPieceFlagStyle.UpdateStyle(32);
                _rightPieceFlagStyle.UpdateStyle(32);
            }
        }
    }
}

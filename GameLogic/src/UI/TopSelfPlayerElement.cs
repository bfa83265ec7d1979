/*
 * Row for the current player, whose place can be beyond 100; it uses colour style 1 for places
 * after the third and caps the shown number.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    public class TopSelfPlayerElement : TopPlayerBaseElement
    {
        [SerializeField] protected GameObject _plus;
        
        private const int MAX_VALUE = 99999;
        
        protected override void UpdatePosRegularColor()
        {
            _posColorStyle.UpdateStyle(1);
        }

        protected override void UpdatePosition()
        {
            // Places above 99999 show 99999 with the plus marker, so 150000 reads as 99999 and the
            // plus.
            if (_idx > MAX_VALUE)
            {
                _plus.SetActive(true);
                _pos.text = MAX_VALUE.ToString();
            }
            else
            {
                _plus.SetActive(false);
                _pos.text = _idx.ToString();
            }
        }
    }
}

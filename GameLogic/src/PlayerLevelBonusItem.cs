/*
 * Shows a level bonus as "+N" and hides the whole object when the bonus is zero.
 */
using Selravex.UI;
using UnityEngine;

public class PlayerLevelBonusItem : MonoBehaviour
{
    [SerializeField] private SelravexUIText _bonusText;

    public int Bonus
    {
        set
    {
            if (value == 0)
            {
                gameObject.SetActive(false);
                return;
            }
            
            gameObject.SetActive(true);
            _bonusText.text = "+" + value;
        }
    }
}

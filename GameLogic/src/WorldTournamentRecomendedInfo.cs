/*
 * Fills the two texts of the cooldown info panel: the top-eleven number goes into the top text's
 * format, and the remaining time is formatted by Utils.ToTimeFormat.
 */
using selrizo;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

public class WorldTournamentRecomendedInfo : MonoBehaviour
{
    [SerializeField] private SelravexUIText _top11Text;
    [SerializeField] private SelravexUIText _timeText;

    public void SetTop11Info(int top11)
    {
        _top11Text.Format(top11.ToString());
    }

    public void SetTimeInfo(long time)
    {
        _timeText.text = GameLogic.Utils.ToTimeFormat(time);
    }
}

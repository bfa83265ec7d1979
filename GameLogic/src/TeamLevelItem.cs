/*
 * Label that shows a squad level. When the match is in PRO mode, it switches its caption and three
 * UI styles to the PRO variants, unless the label is restricted to TOP11.
 */
using UnityEngine;

//Управление лейблой с уровнем состава (ПРО11/ТОП11)//
public class TeamLevelItem : MonoBehaviour
{
    [SerializeField]
    private Selravex.UI.SelravexUIText _levelText;

    [SerializeField]
    private UIColorStyle _valueStyle;
    [SerializeField]
    private UIColorStyle _backStyle;
    [SerializeField]
    private UIColorStyle _textStyle;
    [SerializeField]
    private Selravex.UI.SelravexUIText _text;

    /// <summary>
    /// When set, the label always shows TOP11, whatever the match mode.
    /// </summary>
    [SerializeField]
    private bool _isOnlyTop11;

    //Получить и задать уровень состава для отображения//
    public int Level
    {
        set
        {
            // The PRO styles are used only when both conditions hold; every other case falls back
            // to the TOP11 styles.
            if (Game.State.Match.IsPROMode && !_isOnlyTop11)
            {
                _text.text = "PRO11";
                _backStyle.UpdateStyle((int)StyleIndex.TeamLevelItemBackPRO);
                _valueStyle.UpdateStyle((int)StyleIndex.TeamLevelItemValuePRO);
                _textStyle.UpdateStyle((int)StyleIndex.TeamLevelItemTextPRO);
            }
            else
            {
                _text.text = "TOP11";
                _backStyle.UpdateStyle((int)StyleIndex.TeamLevelItemBack);
                _valueStyle.UpdateStyle((int)StyleIndex.TeamLevelItemValue);
                _textStyle.UpdateStyle((int)StyleIndex.TeamLevelItemText);
            }
            _levelText.text = value.ToString();
        }
    }
}

/*
 * A clickable 3D tournament cup. Init stores the tier and tournament parameters plus the hint to
 * fill, and clears any pending "New" animation trigger. A click writes the localized tier number
 * and the tournament name into the hint text. SetNewTrigger starts the "New" animation, and
 * NewAnimationCompleted raises OnNewAnimationCompleted to subscribers.
 */
using System;
using Selravex.UI;
using Tooltips;
using UnityEngine;
using UnityEngine.EventSystems;

public class HallCup3d : MonoBehaviour , IPointerClickHandler
{
	[SerializeField]
	private Animator _animator;

	public event Action OnNewAnimationCompleted;

    private const string NEW = "New";
    private TextHintCreator _hint;
    private GameLogic.PvPTournamentTiersParameter _tierParam;
    private GameLogic.PvPTournamentParameter _tourParams;

    public void Init(GameLogic.PvPTournamentTiersParameter tierParam, GameLogic.PvPTournamentParameter tourParams, TextHintCreator hint)
    {
        _hint = hint;
        _tierParam = tierParam;
        _tourParams = tourParams;
        _animator.ResetTrigger(NEW);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // Needs Init first; _hint, _tierParam and _tourParams are unset until then.
        _hint.Data.Text = string.Format(Localization.Get("tier_number").String, _tierParam.Tier) + "\n" + Localization.Get(_tourParams.Name).String;
    }

    public void SetNewTrigger()
    {
        _animator.SetTrigger(NEW);
    }

    private void NewAnimationCompleted()
    {
		OnNewAnimationCompleted.InvokeSafe();
    }
}

/*
 * Bottom part of a transfer offer's profile. It shows the buy button with the currency icon and
 * price, and how much buying the player would raise the team's top-11 and pro-11 skill, with a
 * single no-bonus label when neither rises.
 */
using System.Collections;
using GameLogic;
using selrizo;
using UnityEngine;
using UnityEngine.UI;

public class PlayerProfileTransferBottom : MonoBehaviour
{
    #region Skill section

    [SerializeField] private HorizontalLayoutGroup _bonusLayoutGroup;

    [SerializeField] private Selravex.UI.SelravexUIText _noBonusLabel;
    [SerializeField] private GameObject _top11BonusObject;
    [SerializeField] private Selravex.UI.SelravexUIText _top11BonusLabel;
    [SerializeField] private GameObject _pro11BonusObject;
    [SerializeField] private Selravex.UI.SelravexUIText _pro11BonusLabel;
   
    #endregion

    #region Button
    
    [SerializeField] private WindowButton _buyButton;
    
    #endregion

    private TransferSlot _player;

    public void Init(TransferSlot player)
    {
        _player = player;
        UpdateBonusLabels();
        _buyButton.Label.Alias = "buy_with_currency";
        _buyButton.Label.Format(GameLogic.Utils.GetResourceIconNormal(_player.PriceType),
            _player.Price.ToStringNumber());
    }

    private void UpdateBonusLabels()
    {
        var skillBonus = 0;
        var proSkillBonus = 0;
        // Both bonuses start at zero and are filled by reference; for example, 0 and 0 hides both
        // bonus objects and shows only the no-bonus label.
        Game.State.Team.GetSkillWithPlayer(_player, ref skillBonus, ref proSkillBonus);

        if (skillBonus > 0)
            _top11BonusLabel.Format($"<color=white>+{skillBonus}</color>");

        if (proSkillBonus > 0)
            _pro11BonusLabel.Format($"<color=white>+{proSkillBonus}</color>");

        _top11BonusObject.SetActive(skillBonus > 0);
        _pro11BonusObject.SetActive(proSkillBonus > 0);
        _noBonusLabel.gameObject.SetActive(skillBonus == 0 && proSkillBonus == 0);
        // With both bonuses shown, the layout group arranges them with pro-11 last. After the
        // frame ends, the group is disabled and top-11 is moved last, which keeps the laid-out
        // positions while changing only the drawing order. In any other case the group stays
        // enabled and lays out normally.
        if (skillBonus > 0 && proSkillBonus > 0)
        {
            _pro11BonusObject.transform.SetAsLastSibling();
            StartCoroutine(DisableBonusLayoutGroupCoroutine());
        }
        else
        {
            _bonusLayoutGroup.enabled = true;
        }
    }

    private IEnumerator DisableBonusLayoutGroupCoroutine()
    {
        yield return new WaitForEndOfFrame();
        _bonusLayoutGroup.enabled = false;
        _top11BonusObject.transform.SetAsLastSibling();
    }
}

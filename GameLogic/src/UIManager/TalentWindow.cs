/*
 * Popup announcing a player's talent or rarity upgrade, filled by one of the two Init methods.
 * InitTalent sets the talent header and a description built from the progress parameters, sets the
 * star row and animates the newest star, then shows a pro-points line if the player has extra
 * levels. InitRarity shows the rarity item instead of the stars, with a pro-points line taken from
 * the rarity bonus table.
 */
using System.Collections.Generic;
using GameLogic;
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

namespace UIManager
{
    public class TalentWindow : PopupInfoWindow
    {
        private const string TALENT_HEADER = "new_talent_title";
        private const string RARITY_HEADER = "mc_rarity_upgrade";
        private const string TALENT_DESCRIPTION = "new_talent_descr";
        private const string RARITY_DESCRIPTION = "mc_rarity_upgrade_perks";

        [SerializeField] private List<TalentStar> _talentStars;

        [SerializeField] private GameObject _talentStarsContainer;

        [SerializeField] private RarityItem _rarityItem;

        [SerializeField] private SelravexUIText _proPointsText;

        [SerializeField] private Tooltips.TextHintCreator _proTopHintCreator;

        [SerializeField] private SelravexUIText _descriptionText;

        [SerializeField] private GameObject _topLineDummy;

        [SerializeField] private GameObject _topIcon;

        [SerializeField] private Mask _proMask;

        private int _talent;

        public void InitTalent(Player player)
        {
            _talent = player.Talent;
            PopupHeader.Alias = TALENT_HEADER;
            _rarityItem.gameObject.SetActive(false);
            _talentStarsContainer.SetActive(true);
           
            // A TrainDiscountForTalent of 0.8 gives 20 for the description.
            float percentage = (1 - Game.Parameters.PlayersProgress.Progress.TrainDiscountForTalent) * 100;

            var currentTalent = Game.Parameters.PlayersProgress.Progress.MaxLevelForTalent.Find(a => a.Talent == _talent);
            var previousTalent = Game.Parameters.PlayersProgress.Progress.MaxLevelForTalent.Find(a => a.Talent == _talent - 1);

            // The extra max level gained by reaching this talent compared with the previous one.
            var difference = currentTalent.MaxLevel - previousTalent.MaxLevel;
            _descriptionText.Alias = TALENT_DESCRIPTION;
            _descriptionText.Format(percentage, difference);

            // With 5 stars and talent 7, the capacity is 2 and the tier is (7-1)/5+1 = 2, so stars
            // 0 and 1 get state 2, stars 2-4 keep state 1, and star 1 animates. Talent 5 gives
            // capacity 5 and tier 1, so all five stars get state 1 and star 4 animates.
            var starCapacity = _talent % _talentStars.Count;
            if (starCapacity == 0 && _talent > 0)
                starCapacity = _talentStars.Count;
            var innerIdx = (_talent - 1) / _talentStars.Count + 1;

            for (var idx = 0; idx < _talentStars.Count; idx++)
            {
                var animIdx = idx < starCapacity ? innerIdx : innerIdx - 1;
                _talentStars[idx].SetState(animIdx);
            }

            // Talent must be at least 1, because talent 0 gives capacity 0 and index -1 here.
            _talentStars[starCapacity - 1].Animate();

            // The divisor is a fixed 5, not the star count: talent 7 with 3 additional levels
            // gives 3 - ceil(6/5) = 1.
            var totalPro = player.AdditionalLevelForTalent - Mathf.CeilToInt((_talent - 1) / 5f);

            if (totalPro > 0)
            {
                _topLineDummy.SetActive(true);
                _proPointsText.gameObject.SetActive(true);
                _proPointsText.Alias = "mc_talent_upgrade_top11";
                _proPointsText.Format(totalPro);
                _proTopHintCreator.Data.Text = Localization.Get("hint_bonus_pro11");
                // Unlike the rarity case, this hides the top icon and turns the mask off.
                _topIcon.SetActive(false);
                _proMask.enabled = false;
            }
            else
            {
                _topLineDummy.SetActive(false);
                _proPointsText.gameObject.SetActive(false);
            }
        }

        public void InitRarity(Player player)
        {
            PopupHeader.Alias = RARITY_HEADER;
            _rarityItem.gameObject.SetActive(true);
            _rarityItem.Rarity = player.RarityId;
            _talentStarsContainer.SetActive(false);

            var perProgress = Game.Parameters.PlayersProgress;

            // The gain of this rarity's bonus over the previous rarity's; RarityId must be at
            // least 1 to read the previous entry.
            var totalPro = perProgress.BonusForRarity[player.RarityId] - perProgress.BonusForRarity[player.RarityId - 1];

            if (totalPro > 0)
            {
                _topLineDummy.SetActive(true);
                _proPointsText.gameObject.SetActive(true);
                _proPointsText.Alias = "mc_rarity_upgrade_top_and_pro";
                _proPointsText.Format(totalPro);
                _proTopHintCreator.Data.Text = GameLogic.Utils.GetProTopBonusHintText();
                _topIcon.SetActive(true);
                _proMask.enabled = true;
            }
            else
            {
                _topLineDummy.SetActive(false);
                _proPointsText.gameObject.SetActive(false);
            }
            
             // Only the alias is set here, with no Format call, unlike the talent description.
             _descriptionText.Alias = RARITY_DESCRIPTION;
        }
    }
}

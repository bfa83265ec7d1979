/*
 * Fills an account panel from a profile link's ShortProfile (shirt, team name, two counts and
 * manager level), after the base AccountPanel setup has run.
 */
using UnityEngine;
using GameLogic;
using Selravex.UI;
using common;
using selrizo;

namespace UIManager
{
    public class SpecialAccountPanel : AccountPanel
    {
        [SerializeField] private PictogramShirtItem _teamShirt;
        [SerializeField] private SelravexUIText _teamName;
        [SerializeField] private SelravexUIText _topElevenCount;
        [SerializeField] private SelravexUIText _proElevenCount;
        [SerializeField] private SelravexUIText _managerLvl;

        /// <summary>
        /// Reads profile.ShortProfile with no null check on profile; LoadingProgressWindow passes
        /// only a link whose AuthType matches this panel's Type.
        /// </summary>
        public override void Init(AuthTypeProfileLink profile)
        {
            base.Init(profile);
            // A link with no ShortProfile is shown as a new profile with zeroed stats and a
            // default shirt.
            if (profile.ShortProfile == null)
            {
                _teamShirt.UpdateShirt(0, 0, 0, 0);
                _topElevenCount.text = "0";
                // Both branches format the level label the same way: the ManagerXp icon first,
                // then the level as a string.
                _managerLvl.Format(GameLogic.Utils.GetResourceIconNormal(ResourceType.ManagerXp), "0");
                // Set as literal text, not through a localization alias.
                _teamName.text = "new profile";
                _proElevenCount.text = "0";
            }
            else
            {
                // Reads the ShortProfile fields directly; Top11, Pro11 and ManagerLevel are
                // written through ToString.
                _teamShirt.UpdateShirt(profile.ShortProfile.Tshirt);
                _topElevenCount.text = profile.ShortProfile.Top11.ToString();
                _managerLvl.Format(GameLogic.Utils.GetResourceIconNormal(ResourceType.ManagerXp),
                                     profile.ShortProfile.ManagerLevel.ToString());
                _teamName.text = profile.ShortProfile.DisplayName;
                _proElevenCount.text = profile.ShortProfile.Pro11.ToString();
            }
        }
    }
}

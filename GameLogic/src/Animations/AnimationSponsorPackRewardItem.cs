/*
 * Shows a sponsor pack as a reward line, much like the shop pack item but with a single rarity
 * index for the image, text and particle colors. That index comes from the pack itself. Awake
 * caches the particle main modules, which write through to their systems, so Init can set their
 * start colors. A null pack only hides the line.
 */
using selrizo;
using UnityEngine;

namespace Animations
{
    public class AnimationSponsorPackRewardItem : AnimationRewardItem
    {
        [SerializeField] protected UIColorStyle _imageStyle;
        [SerializeField] protected UIColorStyle _nameTextStyle;
        [SerializeField] protected UIColorStyle _valueTextStyle;
        [SerializeField] private ParticleSystem _particlesLightning;
        [SerializeField] private ParticleSystem _particlesBokeh;
        [SerializeField] private ColorStyle _lightingColorStyle;
        [SerializeField] private ColorStyle _bokehColorStyle;

        private ParticleSystem.MainModule _particlesLightningMain;
        private ParticleSystem.MainModule _particlesBokehMain;

        private void Awake()
        {
            _particlesLightningMain = _particlesLightning.main;
            _particlesBokehMain = _particlesBokeh.main;
        }

        public void Init(SponsorPack pack, ref int rewardNumber)
        {
            SetupAnimation(pack != null, ref rewardNumber);
            if (pack != null)
            {
                var rarity = pack.GetRarity();
                _imageStyle.UpdateStyle(rarity);
                _nameTextStyle.UpdateStyle(rarity);
                _valueTextStyle.UpdateStyle(rarity);
                _particlesLightningMain.startColor = new ParticleSystem.MinMaxGradient(_lightingColorStyle.GetColorByIndex(rarity));
                _particlesBokehMain.startColor = new ParticleSystem.MinMaxGradient(_bokehColorStyle.GetColorByIndex(rarity));
                var sponsorPack = Game.Parameters.PacksParameters.GetSponsorPack(pack.PackId);
                // The label alias is read from the pack definition's Type collection using the
                // pack's own type, so that collection needs an entry for it.
                _valueText.Alias = sponsorPack.Type[pack.Type];
            }
        }
    }
}

/*
 * Shows a shop pack as a reward line. Awake caches the particle main modules. Init, given a pack
 * or null, shows or hides the line, then colors images, texts and particles by the pack's minimum
 * rarity from the pack parameters.
 */
using selrizo;
using UnityEngine;

namespace Animations
{
    public class AnimationShopPackRewardItem : AnimationRewardItem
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
            // MainModule is a struct that writes through to its particle system, so the cached
            // copies can still be changed later in Init.
            _particlesLightningMain = _particlesLightning.main;
            _particlesBokehMain = _particlesBokeh.main;
        }

        public void Init(ShopPack pack, ref int rewardNumber)
        {
            SetupAnimation(pack != null, ref rewardNumber);
            if (pack != null)
            {
                var shopPack = Game.Parameters.PacksParameters.GetShopPack(pack.Id);
                // The image style takes MinRarity itself, while the text styles and particle
                // colors take the index one below it; for example, MinRarity 3 gives image index 3
                // and index 2 for the rest.
                var rarity = shopPack.MinRarity - 1;
                _imageStyle.UpdateStyle(shopPack.MinRarity);
                _nameTextStyle.UpdateStyle(rarity);
                _valueTextStyle.UpdateStyle(rarity);
                _particlesLightningMain.startColor = new ParticleSystem.MinMaxGradient(_lightingColorStyle.GetColorByIndex(rarity));
                _particlesBokehMain.startColor = new ParticleSystem.MinMaxGradient(_bokehColorStyle.GetColorByIndex(rarity));
                
                // The label shows the name from the pack parameters rather than from the passed
                // pack.
                _valueText.Alias = shopPack.Name;
            }            
        }
    }
}

/*
 * Lists background glow styles by footballer rarity tier in booster packs.
 */
using UnityEngine;

public enum BoosterpackFootballerGlow
{
    CommonBGGlow,
    RareYellowBGGlow,
    UniqueVioletBGGlow,
    LegendaryBlurBGGlow
    ,OBMENORedBGGlow
    ,RoyalBGGlow
    ,SuperiorBGGlow
}

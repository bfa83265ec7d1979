/*
 * Lists alpha gradient styles by footballer rarity tier in booster packs.
 */
using UnityEngine;

public enum BoosterpackFootballerAlphaGradient
{
    CommonAlpha,
    RareAlpha,
    UniqueAlpha,
    LegendaryAlpha
    ,OBMENOAlpha
    ,RoyalAlpha
    ,SuperiorAlpha
}

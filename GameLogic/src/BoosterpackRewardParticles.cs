/// <summary>
/// A Lightning then Bokeh pair per tier, so even values are Lightning and odd values Bokeh; for
/// example, RareBokeh = 3.
/// </summary>
public enum BoosterpackRewardParticles
{
    BasicLightning,
    BasicBokeh,
    RareLightning,
    RareBokeh,
    UniqueLightning,
    UniqueBokeh,
    LegendaryLightning,
    LegendaryBokeh,
    OBMENOLightning,
    OBMENOBokeh,
    RoyalLightning,
    RoyalBokeh
}

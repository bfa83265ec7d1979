/// <summary>
/// Four colours times four shapes, so value = colour × 4 + shape; for example, GoldPack = 1 × 4 + 2
/// = 6.
/// </summary>
public enum BubbleSponsorPack
{
    SilverBubble,
    SilverTriangle,
    SilverPack,
    SilverDollar,
    GoldBubble,
    GoldTriangle,
    GoldPack,
    GoldDollar,
    VioletBubble,
    VioletTriangle,
    VioletPack,
    VioletDollar,
    MarineBubble,
    MarineTriangle,
    MarinePack,
    MarineDollar
}

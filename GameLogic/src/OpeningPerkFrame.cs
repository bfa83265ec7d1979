/// <summary>
/// Frame styles of a perk shown in a pack opening.
/// </summary>
public enum OpeningPerkFrame
{
    SilverFrame
}

public enum BuildingsColor
{
    /// <summary>
    /// Two building colour keys: Accept = 0, which is the default, and NeedToUpgrade = 1.
    /// </summary>
    Accept,
    NeedToUpgrade
}

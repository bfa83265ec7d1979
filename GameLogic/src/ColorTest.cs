public enum ColorTest
{
    /// <summary>
    /// Two members, BaseStyle2 = 0 and BaseStyle3 = 1; no plain BaseStyle member exists.
    /// </summary>
    BaseStyle2,
    BaseStyle3
}

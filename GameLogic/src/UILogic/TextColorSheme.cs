namespace UILogic
{
    /// <summary>
    /// Colours that tell whether a condition is met: met, not met, or neither.
    /// </summary>
    public enum TextColorSheme
    {
        Okay,
        Negative,
        Neutral
    }
}

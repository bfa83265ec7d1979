public enum ColorProgressStyle
{
    /// <summary>
    /// Two progress colour styles: progress = 0, which is the default, and time = 1.
    /// </summary>
    progress,
    time
}

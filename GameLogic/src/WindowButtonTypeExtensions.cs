public static class WindowButtonTypeExtensions
{
    /// <summary>
    /// The type's style index.
    /// </summary>
    public static int ToInt(this WindowButtonType type)
    {
        return (int)type;
    }
}

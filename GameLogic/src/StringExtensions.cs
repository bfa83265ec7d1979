public static class StringExtensions
{
    /// <summary>
    /// Upper-cases the first character when it is a letter; anything else is left as it is.
    /// </summary>
    public static string CapitalizeFirstIfLetter(this string value)
    {
        if (string.IsNullOrEmpty(value) || !char.IsLetter(value[0])) return value;
        return char.ToUpper(value[0]) + value.Substring(1);
    }
}

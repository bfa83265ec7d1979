/// <summary>
/// A localised text together with the alias it was found by; it reads as its text wherever a
/// string is taken.
/// </summary>
public struct LocalizedString
{
    public readonly string Alias;
    public readonly string String;

    public LocalizedString(string alias, string text)
    {
        Alias = alias;
        String = text;
    }

    public static implicit operator string(LocalizedString localized)
    {
        return localized.String;
    }

    public override string ToString()
    {
        return String;
    }
}

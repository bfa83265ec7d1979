/// <summary>
/// The client's build number.
/// </summary>
public class VersionContainer
{
    private readonly string _build;

    public VersionContainer(string build)
    {
        _build = build;
    }

    public string Build
    {
        get { return _build; }
    }

    /// <summary>
    /// ToString returns the bare build string, so the object can be formatted directly wherever the
    /// build is printed.
    /// </summary>
    public override string ToString()
    {
        return _build;
    }
}

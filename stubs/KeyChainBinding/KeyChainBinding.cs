// iOS keychain plug-in stand-in: the one entry (the app's identifier and its value) is kept in memory
// for the life of the program.
public static class KeyChainBinding
{
    static string _identifier = string.Empty;
    static string _data = string.Empty;

    public static void SetKeyChainData(string identifier, string data)
    {
        _identifier = identifier;
        _data = data;
    }

    public static void GetKeyChainData(ref string identifier, ref string data)
    {
        identifier = _identifier;
        data = _data;
    }
}

/// <summary>
/// A member named like its enum is written Online.Online, which is 0; Offline is 1.
/// </summary>
public enum Online
{
    Online,
    Offline
}

/// <summary>
/// Plain lazy singleton: the first read of Instance creates the one object of T.
/// </summary>
public abstract class Singleton<T> where T : class, new()
{
    private static T _instance;

    public static T Instance
    {
        get { return _instance ?? (_instance = new T()); }
    }
}

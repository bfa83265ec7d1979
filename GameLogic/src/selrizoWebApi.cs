/*
 * Provides one shared selrizoWebApi, created through the base WebApi's generic Init on first
 * access to Instance.
 */
using UnityEngine;

public class selrizoWebApi : WebApi
{
    private static selrizoWebApi _instance;

    public static selrizoWebApi Instance
    {
        get
        {
            if(!_instance)
            {
                _instance = Init<selrizoWebApi>();
            }
            return _instance;
        }
    }

    protected override void Init()
    {
    }
}

using UnityEngine;

public class NativeUtils
{
    public static string CarrierName
    {
        get
        {
            // Always returns "None"; no carrier is ever looked up.
            return "None";
        }
    }
}

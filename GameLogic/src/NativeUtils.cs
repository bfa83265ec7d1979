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

    /// <summary>
    /// Whether the iOS build runs the OBMENO promotion; no other build does.
    /// </summary>
    public static bool isOBMENOOnIOS
    {
        get
        {
            return false;
        }
    }
}

// Unity stand-in: UnityEngine.Assertions, which the client imports; a failed assertion is logged as
// an assertion, as in a player build.
namespace UnityEngine.Assertions
{
    public static class Assert
    {
        public static void IsTrue(bool condition, string message = null)
        {
            if (!condition) Debug.LogError("Assertion failed. " + message);
        }
    }
}

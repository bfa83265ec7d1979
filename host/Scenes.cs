// What each scene of the game holds: the root objects that the Unity scene would create, registered
// with the Unity stand-in under the scene's name.
using UnityEngine;

public static class Scenes
{
    /// <summary>The scene that the game starts in: it holds InitGame.</summary>
    public const string First = "Init";

    public static void Register()
    {
        EngineLoop.RegisterScene(First, () => new GameObject("InitGame").AddComponent<InitGame>());
        EngineLoop.RegisterScene("Login", () => { });
    }
}

// The example that plays Unity's part: it registers what each scene holds, loads the first scene and
// runs frames in real time until the game quits. It names each scene as it loads on standard output
// itself, since the game turns its own log off once an ordinary account has logged in.
using Stopwatch = System.Diagnostics.Stopwatch;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Register();
        SceneManager.activeSceneChanged += (previous, next) => System.Console.WriteLine("Scene: " + next.name);
        SceneManager.LoadScene(Scenes.First);
        var clock = Stopwatch.StartNew();
        while (!Application.QuitRequested)
        {
            EngineLoop.RunFrame();
            int ahead = (int)((Time.unscaledTime - clock.Elapsed.TotalSeconds) * 1000);
            if (ahead > 0) Thread.Sleep(ahead);
        }
    }
}

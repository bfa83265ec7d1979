using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
    [Fact]
    public void InitGameLoadsTheLoginScene()
    {
        Scenes.Register();
        SceneManager.LoadScene(Scenes.First);

        Assert.True(EngineLoop.RunUntil(() => SceneManager.GetActiveScene().name == "Login", 10));
    }
}

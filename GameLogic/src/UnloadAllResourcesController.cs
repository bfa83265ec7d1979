using System.Collections;
using UnityEngine;

/// <summary>
/// The empty scene between two scenes: it frees what the last scene left loaded, then loads the
/// scene that SceneLoader was asked for.
/// </summary>
public class UnloadAllResourcesController : MonoBehaviour
{
    private IEnumerator Start()
    {
        yield return Resources.UnloadUnusedAssets();
        System.GC.Collect();

        Game.SceneLoader.LoadDestScene();
    }
}

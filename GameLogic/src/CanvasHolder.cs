using UIManager;
using UnityEngine;

/// <summary>
/// The canvas of a scene: windows open under it, beside the HUD and the bottom menu that it holds
/// (a scene without them has none). It hands itself to WindowsManager as soon as it wakes.
/// </summary>
public class CanvasHolder : MonoBehaviour
{
    /// <summary>
    /// When set, the window stack of this scene is kept when the scene closes and opened again
    /// when it loads; otherwise only the top saved window is reopened.
    /// </summary>
    public bool SaveStack;

    private void Awake()
    {
        Game.WindowsManager.SetCanvasHolder(this, transform,
            GetComponentInChildren<MainHUD>(true),
            GetComponentInChildren<MainBottomMenu>(true),
            FindObjectOfType<CameraShifter>());
    }
}

/*
 * Shows a full-screen loading overlay in one of two looks: a blurred backdrop with a spinning
 * icon, or a logo. Awake registers the instance as Game.Preloader and hides it. Show activates the
 * overlay and picks the look, and Hide turns every part off; Hide also runs on each active-scene
 * change. While the blur look is up, the blur of the popup currently on top is switched off and
 * that popup is remembered, and Hide switches its blur back on.
 */
using System.Collections;
using Selravex.UI;
using UIManager;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Preloader : MonoBehaviour
{
    public enum PreloaderType { Blur, Logo }

    [SerializeField] private SelravexUIImage _blur;

    [SerializeField] private SelravexUIImage _spinner;

    [SerializeField] private GameObject _logo;

    /// <summary>
    /// Degrees added around Z on each frame by RotateCoroutine, with no scaling by frame time; the
    /// sign sets the direction.
    /// </summary>
    [SerializeField] private float _signedRotationSpeed = -9.5f;

    public bool IsShowed { get { return gameObject.activeSelf; } }

    private BasePopupWindow _popupUnderPreloader;

    private void Awake()
    {
        Game.Preloader = this;
        gameObject.SetActive(false);
        SceneManager.activeSceneChanged += HideWhenSceneChanged;
    }

    private void OnDestroy()
    {
        SceneManager.activeSceneChanged -= HideWhenSceneChanged;
    }

    public void Show(PreloaderType type = PreloaderType.Blur)
    {
        // A second Show while visible does nothing, so the look chosen first stays and no second
        // rotation coroutine is started.
        if(IsShowed)
            return;
        
        gameObject.SetActive(true);

        switch (type)
        {
            case PreloaderType.Blur:
                _logo.SetActive(false);
                _blur.enabled = true;
                _spinner.gameObject.SetActive(true);
                // Restores blur on any popup still remembered from an earlier Show, before the
                // current top popup is taken and its blur is switched off.
                SetPopupBlur(true);
                _popupUnderPreloader = Game.WindowsManager.GetCurrentPopup();
                SetPopupBlur(false);
                // Runs until Hide deactivates the GameObject, because Unity stops coroutines on an
                // inactive object.
                StartCoroutine(RotateCoroutine());
                break;
            case PreloaderType.Logo:
                _logo.SetActive(true);
                _blur.enabled = false;
                _spinner.gameObject.SetActive(false);
                break;
            default:
                Debug.LogError("Preloader type not implemented");
                break;
        }
    }

    public void Hide()
    {
        // Gives the remembered popup its blur back before the reference is dropped; with no popup
        // remembered it does nothing.
        SetPopupBlur(true);
        _popupUnderPreloader = null;
        
        _logo.SetActive(false);
        _blur.enabled = false;
        _spinner.gameObject.SetActive(false);
        gameObject.SetActive(false);
    }

    private void SetPopupBlur(bool enabled)
    {
        if (_popupUnderPreloader != null)
            _popupUnderPreloader.BlurEnabled = enabled;
    }

    private void HideWhenSceneChanged(Scene oldScene, Scene newScene)
    {
        Hide();
    }

    private IEnumerator RotateCoroutine()
    {
        while (true)
        {
            yield return null;
            _spinner.rectTransform.Rotate(new Vector3(0, 0, _signedRotationSpeed));
        }
    }
}

/*
 * Produces a blurred snapshot of the screen for the RawImage: after the component is enabled, the
 * next LateUpdate hides the listed objects, renders every screen camera into a temporary texture,
 * blurs it through the material's passes and copies the result into a half-screen render texture
 * that becomes the image's texture. The render texture is created in Awake and destroyed in
 * OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;
using System.Linq;

[RequireComponent(typeof (RawImage))]
public class BlurSprite : MonoBehaviour {
  [SerializeField] private Material _blurMaterial;
  [SerializeField] private int _blurIterations = 1;
  [SerializeField] private GameObject[] _disableForBlur;

  private float _blurSize;
  private bool _startedRendering;
  private RenderTexture _blurred;
  private bool _needsToRender;

  void Awake() {
    _blurSize = 2.0f;
    // Half the screen size at Awake; for example, 1920x1080 gives 960x540.
    _blurred = new RenderTexture(Screen.width / 2, Screen.height / 2, 24);
    if (_blurred == null)
    {
        Debug.LogError("Error creation RenderTexture... (_blurred)");
    }
  }

  void OnEnable() {
    if (!_startedRendering) {
      // Deferred to LateUpdate so the capture runs after this frame's Update calls.
      _needsToRender = true;
    }
  }

	void OnDestroy () {
    Destroy(_blurred);
	}
	
	void LateUpdate () {
	  if (_needsToRender) {
      _needsToRender = false;
      StartRendering();
    }
	}

  void StartRendering() {
    if (_startedRendering) {
      return;
    }
    _startedRendering = true;
    
    // Only cameras that draw to the screen, lowest depth first, so later cameras draw over earlier
    // ones in the shared texture as they do on screen.
    var cameras = Camera.allCameras
                        .Where(x => x.targetTexture == null)
                        .OrderBy(x => x.depth).ToArray();
    
    var screenshot = RenderTexture.GetTemporary(_blurred.width, _blurred.height, 24);

    foreach (var i in _disableForBlur) {
      i.SetActive(false);
    }

    foreach (var cam in cameras) {
      cam.targetTexture = screenshot;
      cam.Render();
      // Reset to null so the camera renders to the screen again.
      cam.targetTexture = null;
    }
    
    foreach (var i in _disableForBlur) {
      i.SetActive(true);
    }
    
    Render(screenshot, _blurred);
    RenderTexture.ReleaseTemporary(screenshot);

    var img = GetComponent<RawImage>();
    img.texture = _blurred;

    _startedRendering = false;
  }

  void Render(RenderTexture screenshot, RenderTexture blurred) {

    _blurMaterial.SetVector ("_Parameter", new Vector4 (_blurSize, -_blurSize, 0.0f, 0.0f));
    screenshot.filterMode = FilterMode.Bilinear;
    // The blur runs at half the snapshot size, for example 480x270 for a 960x540 snapshot; pass 0
    // does the downsample.
    var width = screenshot.width / 2;
    var height = screenshot.height / 2;

    var rt = RenderTexture.GetTemporary (width, height, 0);
    if (rt == null)
    {
        Debug.LogError("Error creation RenderTexture... (rt)");
    }
    
    rt.filterMode = FilterMode.Bilinear;
    rt.MarkRestoreExpected ();
    Graphics.Blit (screenshot, rt, _blurMaterial, 0);

    var passOffs = 0;
    for (int i = 0; i < _blurIterations; i++) {
      // The offset grows by one per iteration: _Parameter is (2,-2) on the first and (3,-3) on the
      // second.
      float iterationOffs = (i*1.0f);
      _blurMaterial.SetVector ("_Parameter", new Vector4 (_blurSize + iterationOffs, -_blurSize - iterationOffs, 0.0f, 0.0f));

      var rt1 = RenderTexture.GetTemporary (width, height, 0);
      rt1.filterMode = FilterMode.Bilinear;
      // Every temporary is released once the next blit has read it.
      Graphics.Blit (rt, rt1, _blurMaterial, 1 + passOffs);
      RenderTexture.ReleaseTemporary (rt);
      rt = rt1;

      var rt2 = RenderTexture.GetTemporary (width, height, 0);
      rt2.filterMode = FilterMode.Bilinear;
      Graphics.Blit (rt, rt2, _blurMaterial, 2 + passOffs);
      RenderTexture.ReleaseTemporary (rt);
      rt = rt2;
    }

    // Scales the blurred result back up to the snapshot size.
    Graphics.Blit(rt, blurred);
    RenderTexture.ReleaseTemporary (rt);
  }
}

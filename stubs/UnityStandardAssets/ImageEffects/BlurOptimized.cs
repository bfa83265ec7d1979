// Unity Standard Assets stand-in: the blur image effect on a camera. Nothing is drawn; its
// settings are kept.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    [RequireComponent(typeof(Camera))]
    public class BlurOptimized : MonoBehaviour
    {
        [Range(0, 2)] public int downsample = 1;
        [Range(0f, 10f)] public float blurSize = 3f;
        [Range(1, 4)] public int blurIterations = 2;
    }
}

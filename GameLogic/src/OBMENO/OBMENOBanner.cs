/*
 * At Awake, if Game.OBMENO.Active holds, gives the mesh a new copy of its material with _MainTex
 * set to the OBMENOBanner resource texture; otherwise the mesh is left unchanged.
 */
using UnityEngine;

namespace OBMENO
{
    public class OBMENOBanner : MonoBehaviour
    {
        private void Awake()
        {
            if (!Game.OBMENO.Active)
                return;

            MeshRenderer rend = GetComponent<MeshRenderer>();
            Texture texture = Game.AssetsManager.GetResource<Texture>(ResourceNames.OBMENOBanner);
            Material material = new Material(rend.material);
            material.SetTexture("_MainTex", texture);
            rend.material = material;
        }
    }
}

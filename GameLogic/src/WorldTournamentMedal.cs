/*
 * Shows a country medal. A new country id swaps the flag texture on the mesh material, and a
 * change in the grayscale flag sets the raw image material to grayscale or none. Both values are
 * cached, so repeated calls with the same values do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class WorldTournamentMedal : MonoBehaviour
{
    [SerializeField] private Material _grayscaledMat;
    [SerializeField] private MeshRenderer _medalMesh;
    [SerializeField] private RawImage _image;

    private bool _grayscaled;
    /// <summary>
    /// Starts at -1 so the first UpdateMedal call with any other id loads a flag.
    /// </summary>
    private int _countryId = -1;

    public  void ResetRotation()
    {
        _image.GetComponent<ObjectRotation>().ResetRotation();
    }
    
    public void UpdateMedal(int countryId, bool grayscaled)
    {
        if (countryId != _countryId)
        {
            _countryId = countryId;
            // The texture name is built from the id; for example, country 7 gives "flag_7.png".
            var tex = Game.AssetsManager.GetResource<Texture>(ResourceNames.MedalFlags, "flag_" + _countryId + ".png");
            _medalMesh.material.SetTexture("_FlagTex", tex);
        }
        
        if (grayscaled != _grayscaled)
        {
            _grayscaled = grayscaled;
            if (_grayscaled)
                _image.material = _grayscaledMat;
            else
                _image.material = null;
        }
    }
}

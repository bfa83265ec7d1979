using UnityEngine;

/// <summary>
/// Object is shown only if the OBMENO promo was bought; checked once in Awake.
/// </summary>
public class OBMENOFormVisibility : MonoBehaviour
{
    public void Awake()
    {
        gameObject.SetActive(Game.State.PromoManager.BoughtObmenoPromo);
    }
}

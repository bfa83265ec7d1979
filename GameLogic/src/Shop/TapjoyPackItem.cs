/*
 * Hides its GameObject on Init when the handler reports no connection; the button opens the
 * handler's offerwall.
 */
using UnityEngine;

namespace Shop
{
    public class TapjoyPackItem : MonoBehaviour
    {
        public void Init()
        {
            if (!TapjoyHandler.IsConnected)
            {
                gameObject.SetActive(false);
            }
        }

        public void OnButtonClick()
        {
            TapjoyHandler.ShowOfferwall();
        }
    }
}

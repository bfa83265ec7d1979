/*
 * A fake Unity IAP store, registered only on Windows and WebGL players, that answers each request
 * at once: products come back with empty metadata and every purchase succeeds. Initialize must run
 * first, since the later calls use its stored callback.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;
using System.Collections.ObjectModel;
using System.Collections.Generic;

public class StubStore : AbstractPurchasingModule, IStore
{
    /// <summary>
    /// The shared instance, created on the first call to Instance().
    /// </summary>
    private static StubStore _instance = null;

    private IStoreCallback _callback;

    protected StubStore()
    {
    }

    public static StubStore Instance()
    {
        if (_instance == null)
        {
            _instance = new StubStore();
        }
        return _instance;
    }

    public void Initialize(IStoreCallback callback)
    {
        _callback = callback;
    }

    public void RetrieveProducts(ReadOnlyCollection<ProductDefinition> products)
    {
        Debug.Log("StubStore RetrieveProducts");
        List<ProductDescription> descriptions = new List<ProductDescription>();
        foreach (ProductDefinition product in products)
        {
            // Each definition is returned by id only, with empty metadata, so it carries no price
            // or title.
            descriptions.Add(new ProductDescription(product.id, new ProductMetadata()));
        }
        _callback.OnProductsRetrieved(descriptions);
    }

    public void Purchase(ProductDefinition product, string developerPayload)
    {
        Debug.Log("StubStore Purchase");
        // Reports success at once under the product's store-specific id, with fixed receipt and
        // transaction strings.
        _callback.OnPurchaseSucceeded(product.storeSpecificId, "stub_receipt", "stub_id");
    }

    public void FinishTransaction(ProductDefinition product, string transactionId)
    {
        Debug.Log("StubStore FinishTransaction");
    }

    public override void Configure()
    {
        if (Application.platform == RuntimePlatform.WindowsPlayer ||
            Application.platform == RuntimePlatform.WebGLPlayer)
        {
            // On other platforms this module adds no store.
            RegisterStore("StubStore", this);
        }
    }
}

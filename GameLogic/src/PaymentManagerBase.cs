using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;

/// <summary>
/// In-app purchases on Unity IAP. A bought product stays pending until the game server has
/// verified its receipt: ProcessPurchase hands it to SendToVerification, and the subclass confirms
/// it with ConfirmPendingPurchase once the server answers. A transaction that the server verified
/// earlier (the profile lists them) is completed at once.
/// </summary>
public abstract class PaymentManagerBase : IStoreListener
{
    private IStoreController _controller;
    private Dictionary<string, string> _verifiedTransactions = new Dictionary<string, string>();

    /// <summary>
    /// Bought products that wait for the server's verification.
    /// </summary>
    protected readonly List<Product> _productsToVerification = new List<Product>();

    public bool IsInitialized
    {
        get { return _controller != null; }
    }

    /// <summary>
    /// The products that the store offers, by id.
    /// </summary>
    protected abstract Dictionary<string, ProductType> GetProducts();

    protected abstract void SendToVerification(Product p);

    protected void Initialize(IPurchasingModule module, params IPurchasingModule[] modules)
    {
        var builder = ConfigurationBuilder.Instance(module, modules);
        foreach (var product in GetProducts())
        {
            builder.AddProduct(product.Key, product.Value);
        }
        UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// Adds products to a store that is already initialised.
    /// </summary>
    protected void FetchAdditionalProducts(HashSet<ProductDefinition> products)
    {
        if (_controller == null)
        {
            Debug.LogWarning("PaymentManager: FetchAdditionalProducts before the store is initialized");
            return;
        }
        _controller.FetchAdditionalProducts(products,
            () => Debug.Log("PaymentManager: additional products fetched"),
            reason => Debug.LogWarning("PaymentManager: FetchAdditionalProducts failed: " + reason));
    }

    /// <summary>
    /// The transactions that the server has verified, by transaction id.
    /// </summary>
    protected void SetVerifiedTransaction(Dictionary<string, string> transactions)
    {
        _verifiedTransactions = transactions;
    }

    /// <summary>
    /// Starts the purchase of a product; false when the store is not ready or does not sell it.
    /// </summary>
    public virtual bool InitiatePurchase(string id)
    {
        if (_controller == null)
        {
            Debug.LogWarning("PaymentManager: InitiatePurchase before the store is initialized");
            return false;
        }
        var product = _controller.products.WithID(id);
        if (product == null || !product.availableToPurchase)
        {
            Debug.LogWarning("PaymentManager: product " + id + " is not available");
            return false;
        }
        _controller.InitiatePurchase(product);
        return true;
    }

    /// <summary>
    /// The store's price and texts of a product; null before the store is initialised or when it
    /// does not sell the product.
    /// </summary>
    public ProductMetadata GetProductMetadata(string id)
    {
        var product = _controller != null ? _controller.products.WithID(id) : null;
        return product != null ? product.metadata : null;
    }

    /// <summary>
    /// Ends a purchase that the server has answered; the store stops delivering it again.
    /// </summary>
    protected void ConfirmPendingPurchase(Product p)
    {
        _productsToVerification.Remove(p);
        _verifiedTransactions[p.transactionID] = p.definition.id;
        if (_controller != null)
        {
            _controller.ConfirmPendingPurchase(p);
        }
    }

    protected virtual bool IsVerified(Product p)
    {
        return !string.IsNullOrEmpty(p.transactionID) && _verifiedTransactions.ContainsKey(p.transactionID);
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("PaymentManager: initialized, products: " + controller.products.all.Count());
        _controller = controller;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.LogWarning("PaymentManager: initialization failed: " + error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        var product = e.purchasedProduct;
        if (IsVerified(product))
        {
            return PurchaseProcessingResult.Complete;
        }
        if (!_productsToVerification.Contains(product))
        {
            _productsToVerification.Add(product);
        }
        SendToVerification(product);
        return PurchaseProcessingResult.Pending;
    }

    public virtual void OnPurchaseFailed(Product i, PurchaseFailureReason p)
    {
        Debug.LogWarning("PaymentManager: purchase of " + i.definition.id + " failed: " + p);
    }
}

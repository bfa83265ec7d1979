// Unity stand-in: the store side of Unity IAP (UnityEngine.Purchasing.Extension): a store, the
// module that registers it, and the callbacks through which a store answers.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace UnityEngine.Purchasing.Extension
{
    public interface IStore
    {
        void Initialize(IStoreCallback callback);
        void RetrieveProducts(ReadOnlyCollection<ProductDefinition> products);
        void Purchase(ProductDefinition product, string developerPayload);
        void FinishTransaction(ProductDefinition product, string transactionId);
    }

    public interface IStoreCallback
    {
        void OnSetupFailed(InitializationFailureReason reason);
        void OnProductsRetrieved(List<ProductDescription> products);
        void OnPurchaseSucceeded(string storeSpecificId, string receipt, string transactionIdentifier);
        void OnPurchaseFailed(PurchaseFailureDescription desc);
    }

    public interface IPurchasingBinder
    {
        void RegisterStore(string name, IStore store);
    }

    public interface IPurchasingModule
    {
        void Configure(IPurchasingBinder binder);
    }

    public abstract class AbstractPurchasingModule : IPurchasingModule
    {
        IPurchasingBinder _binder;

        public void Configure(IPurchasingBinder binder)
        {
            _binder = binder;
            Configure();
        }

        protected void RegisterStore(string name, IStore store)
        {
            _binder.RegisterStore(name, store);
        }

        public abstract void Configure();
    }

    public class ProductDescription
    {
        public ProductDescription(string id, ProductMetadata metadata) : this(id, metadata, null, null)
        {
        }

        public ProductDescription(string id, ProductMetadata metadata, string receipt, string transactionId)
        {
            storeSpecificId = id;
            this.metadata = metadata;
            this.receipt = receipt;
            this.transactionId = transactionId;
        }

        public string storeSpecificId { get; }
        public ProductMetadata metadata { get; }
        public string receipt { get; }
        public string transactionId { get; }
    }

    public class PurchaseFailureDescription
    {
        public PurchaseFailureDescription(string productId, PurchaseFailureReason reason, string message)
        {
            this.productId = productId;
            this.reason = reason;
            this.message = message;
        }

        public string productId { get; }
        public PurchaseFailureReason reason { get; }
        public string message { get; }
    }
}

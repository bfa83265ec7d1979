// Unity stand-in: Unity IAP's game side (UnityEngine.Purchasing): products, the configuration, the
// controller that UnityPurchasing.Initialize hands to the listener, and the purchase flow through
// the first store that a module registers. A bought product is given to the listener's
// ProcessPurchase; its transaction is finished when that answers Complete, or when the game
// confirms it later.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable = 0,
        NonConsumable = 1,
        Subscription = 2
    }

    public enum PurchaseFailureReason
    {
        PurchasingUnavailable = 0,
        ExistingPurchasePending = 1,
        ProductUnavailable = 2,
        SignatureInvalid = 3,
        UserCancelled = 4,
        PaymentDeclined = 5,
        DuplicateTransaction = 6,
        Unknown = 7
    }

    public enum InitializationFailureReason
    {
        PurchasingUnavailable = 0,
        NoProductsAvailable = 1,
        AppNotKnown = 2
    }

    public enum PurchaseProcessingResult
    {
        Complete = 0,
        Pending = 1
    }

    public class ProductDefinition
    {
        public ProductDefinition(string id, ProductType type) : this(id, id, type)
        {
        }

        public ProductDefinition(string id, string storeSpecificId, ProductType type)
        {
            this.id = id;
            this.storeSpecificId = storeSpecificId;
            this.type = type;
        }

        public string id { get; }
        public string storeSpecificId { get; }
        public ProductType type { get; }

        public override bool Equals(object obj)
        {
            var other = obj as ProductDefinition;
            return other != null && other.id == id;
        }

        public override int GetHashCode()
        {
            return id.GetHashCode();
        }
    }

    public class ProductMetadata
    {
        public ProductMetadata() : this("", "", "", "", 0m)
        {
        }

        public ProductMetadata(string priceString, string title, string description, string currencyCode, decimal localizedPrice)
        {
            localizedPriceString = priceString;
            localizedTitle = title;
            localizedDescription = description;
            isoCurrencyCode = currencyCode;
            this.localizedPrice = localizedPrice;
        }

        public string localizedPriceString { get; }
        public string localizedTitle { get; }
        public string localizedDescription { get; }
        public string isoCurrencyCode { get; }
        public decimal localizedPrice { get; }
    }

    public class Product
    {
        internal Product(ProductDefinition definition, ProductMetadata metadata)
        {
            this.definition = definition;
            this.metadata = metadata;
        }

        public ProductDefinition definition { get; }
        public ProductMetadata metadata { get; internal set; }
        public bool availableToPurchase { get; internal set; }
        public string transactionID { get; internal set; }
        public string receipt { get; internal set; }
        public bool hasReceipt { get { return !string.IsNullOrEmpty(receipt); } }
    }

    public class ProductCollection
    {
        internal readonly List<Product> Products = new List<Product>();

        public Product[] all { get { return Products.ToArray(); } }

        public Product WithID(string id)
        {
            return Products.FirstOrDefault(p => p.definition.id == id);
        }

        public Product WithStoreSpecificID(string id)
        {
            return Products.FirstOrDefault(p => p.definition.storeSpecificId == id);
        }
    }

    public class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }

        public Product purchasedProduct { get; }
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : class;
    }

    /// <summary>
    /// Only the Product overload of InitiatePurchase is here; Unity's controller also has overloads
    /// that take a product id, a developer payload, or both.
    /// </summary>
    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
        void ConfirmPendingPurchase(Product product);
        void FetchAdditionalProducts(HashSet<ProductDefinition> products, Action successCallback, Action<InitializationFailureReason> failCallback);
    }

    public interface IStoreListener
    {
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
    }

    public class ConfigurationBuilder : IPurchasingBinder
    {
        internal readonly List<IPurchasingModule> Modules = new List<IPurchasingModule>();
        internal IStore Store;

        ConfigurationBuilder()
        {
        }

        public HashSet<ProductDefinition> products { get; } = new HashSet<ProductDefinition>();

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            var builder = new ConfigurationBuilder();
            builder.Modules.Add(first);
            builder.Modules.AddRange(rest);
            return builder;
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new ProductDefinition(id, type));
            return this;
        }

        /// <summary>The first store that a module registers is the one used.</summary>
        void IPurchasingBinder.RegisterStore(string name, IStore store)
        {
            if (Store == null) Store = store;
        }
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            foreach (IPurchasingModule module in builder.Modules) module.Configure(builder);
            if (builder.Store == null)
            {
                listener.OnInitializeFailed(InitializationFailureReason.PurchasingUnavailable);
                return;
            }
            new StoreController(listener, builder.Store).Start(builder.products);
        }
    }

    sealed class StoreController : IStoreController, IStoreCallback, IExtensionProvider
    {
        readonly IStoreListener _listener;
        readonly IStore _store;
        readonly ProductCollection _products = new ProductCollection();
        bool _initialized;
        Action _fetchSucceeded;

        internal StoreController(IStoreListener listener, IStore store)
        {
            _listener = listener;
            _store = store;
        }

        public ProductCollection products { get { return _products; } }

        internal void Start(IEnumerable<ProductDefinition> definitions)
        {
            Add(definitions);
            _store.Initialize(this);
            _store.RetrieveProducts(new ReadOnlyCollection<ProductDefinition>(_products.Products.Select(p => p.definition).ToList()));
        }

        void Add(IEnumerable<ProductDefinition> definitions)
        {
            foreach (ProductDefinition definition in definitions)
                if (_products.WithID(definition.id) == null) _products.Products.Add(new Product(definition, new ProductMetadata()));
        }

        public void OnSetupFailed(InitializationFailureReason reason)
        {
            if (!_initialized) _listener.OnInitializeFailed(reason);
        }

        public void OnProductsRetrieved(List<ProductDescription> descriptions)
        {
            foreach (ProductDescription description in descriptions)
            {
                Product product = _products.WithStoreSpecificID(description.storeSpecificId);
                if (product == null) continue;
                product.metadata = description.metadata;
                product.availableToPurchase = true;
                if (description.receipt != null) Bought(product, description.receipt, description.transactionId);
            }
            if (!_initialized)
            {
                _initialized = true;
                if (_products.Products.Any(p => p.availableToPurchase)) _listener.OnInitialized(this, this);
                else _listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
            }
            Action fetched = _fetchSucceeded;
            _fetchSucceeded = null;
            if (fetched != null) fetched();
        }

        public void OnPurchaseSucceeded(string storeSpecificId, string receipt, string transactionIdentifier)
        {
            Product product = _products.WithStoreSpecificID(storeSpecificId);
            if (product != null) Bought(product, receipt, transactionIdentifier);
        }

        void Bought(Product product, string receipt, string transactionId)
        {
            product.receipt = receipt;
            product.transactionID = transactionId;
            if (_listener.ProcessPurchase(new PurchaseEventArgs(product)) == PurchaseProcessingResult.Complete)
                _store.FinishTransaction(product.definition, transactionId);
        }

        public void OnPurchaseFailed(PurchaseFailureDescription desc)
        {
            Product product = _products.WithStoreSpecificID(desc.productId);
            if (product != null) _listener.OnPurchaseFailed(product, desc.reason);
        }

        public void InitiatePurchase(Product product)
        {
            if (product == null || !product.availableToPurchase)
            {
                if (product != null) _listener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable);
                return;
            }
            _store.Purchase(product.definition, "");
        }

        public void ConfirmPendingPurchase(Product product)
        {
            if (product != null) _store.FinishTransaction(product.definition, product.transactionID);
        }

        /// <summary>
        /// failCallback is neither stored nor called in this stub, so a failed fetch never reaches
        /// the caller; Unity calls it when the additional products cannot be retrieved.
        /// </summary>
        public void FetchAdditionalProducts(HashSet<ProductDefinition> additional, Action successCallback, Action<InitializationFailureReason> failCallback)
        {
            Add(additional);
            _fetchSucceeded = successCallback;
            _store.RetrieveProducts(new ReadOnlyCollection<ProductDefinition>(additional.ToList()));
        }

        public T GetExtension<T>() where T : class
        {
            return _store as T;
        }
    }
}

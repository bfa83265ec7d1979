// Unity stand-in: the platform's own store, which is the billing stand-in. It lists the products it
// is given (with no price or description, so the game shows its own) and refuses every purchase as
// unpaid (PaymentDeclined). Only a test's own call, SucceedNextPurchase, makes the next purchase of
// a product go through, with a receipt and a new transaction id.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing
{
    public class StandardPurchasingModule : AbstractPurchasingModule, IStore
    {
        static StandardPurchasingModule _instance;
        static int _lastTransaction;
        readonly Dictionary<string, string> _paidPayloads = new Dictionary<string, string>();
        IStoreCallback _callback;

        StandardPurchasingModule()
        {
        }

        public static StandardPurchasingModule Instance()
        {
            return _instance ?? (_instance = new StandardPurchasingModule());
        }

        /// <summary>The transactions that were bought and not yet finished, by transaction id.</summary>
        public Dictionary<string, string> PendingTransactions { get; } = new Dictionary<string, string>();

        /// <summary>Stand-in only, for tests: the next purchase of the product succeeds, its receipt carrying the payload.</summary>
        public void SucceedNextPurchase(string productId, string payload = "")
        {
            _paidPayloads[productId] = payload;
        }

        public override void Configure()
        {
            RegisterStore("StandInStore", this);
        }

        public void Initialize(IStoreCallback callback)
        {
            _callback = callback;
        }

        public void RetrieveProducts(ReadOnlyCollection<ProductDefinition> products)
        {
            _callback.OnProductsRetrieved(products.Select(p => new ProductDescription(p.storeSpecificId, new ProductMetadata("", p.id, "", "", 0m))).ToList());
        }

        public void Purchase(ProductDefinition product, string developerPayload)
        {
            string payload;
            if (!_paidPayloads.TryGetValue(product.id, out payload))
            {
                _callback.OnPurchaseFailed(new PurchaseFailureDescription(product.storeSpecificId, PurchaseFailureReason.PaymentDeclined, "unpaid"));
                return;
            }
            _paidPayloads.Remove(product.id);
            string transactionId = "stand-in-" + ++_lastTransaction;
            PendingTransactions[transactionId] = product.id;
            string receipt = JsonUtility.ToJson(new Receipt { Store = "StandInStore", TransactionID = transactionId, Payload = payload });
            _callback.OnPurchaseSucceeded(product.storeSpecificId, receipt, transactionId);
        }

        public void FinishTransaction(ProductDefinition product, string transactionId)
        {
            if (transactionId != null) PendingTransactions.Remove(transactionId);
        }

        [System.Serializable]
        class Receipt
        {
            public string Store;
            public string TransactionID;
            public string Payload;
        }
    }
}

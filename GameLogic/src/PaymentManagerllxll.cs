/*
 * Connects Unity IAP to the game server. Products come from the in-app pack parameters as
 * consumables, and each purchase is sent to the server for verification before it is confirmed to
 * the store. InitiatePurchase shows a blur preloader and sets the forced reinit cancel flag; the
 * failure, response and error handlers clear that flag and hide the preloader. SendToVerification
 * packs the platform receipt into JSON under the store transaction ID. Server replies look up the
 * pending product by that ID in _productsToVerification to confirm it and show rewards.
 */
using System;
using System.Collections.Generic;
using GameLogic;
using selrizo;
using ServerConnection;
using UIManager;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;

public class PaymentManagerllxll : PaymentManagerBase {
	/// <summary>
	/// JsonUtility serializes this into the request Data. Field names become the JSON keys, so
	/// renaming one changes what the server receives.
	/// </summary>
	[Serializable]
	private class InAppReceipt {
		public string pack_id = string.Empty;

		public string native_device_id = string.Empty;

		public string receipt = string.Empty;

		public string signature = string.Empty;
	}

	/// <summary>
	/// Matches the Payload field of the store receipt JSON. JsonUtility skips any receipt fields
	/// not declared here.
	/// </summary>
	[Serializable]
	private class PayloadJSON {
		public string Payload = string.Empty;
	}

	/// <summary>
	/// Shape of the Android Payload string, which is itself JSON, split into the purchase data and
	/// its signature.
	/// </summary>
	[Serializable]
	private class AndroidPayloadJSON {
		public string json = string.Empty;

		public string signature = string.Empty;
	}

	/// <summary>
	/// WebGL initializes with the stub store alone, and other platforms also add the standard
	/// purchasing module. Server payment handlers are registered at high priority.
	/// </summary>
	public PaymentManagerllxll() {
		if (Application.platform == RuntimePlatform.WebGLPlayer) {
			Initialize(StubStore.Instance());
		}
		else {
			Initialize(StubStore.Instance(), StandardPurchasingModule.Instance());
		}
		Game.ServerEventSystem.Add(ServerEvent.MakePayment, OnMakePurchaseResponce, ServerConnection.ServerEventPriority.High);
		Game.ServerEventSystem.Add(ServerEvent.MakePaymentError, OnMakePurchaseResponceError, ServerConnection.ServerEventPriority.High);
	}

	public void FetchAdditionalProducts() {
		HashSet<ProductDefinition> products = new HashSet<ProductDefinition>();
		foreach (InAppPackParam pack in Game.Parameters.InAppPacksParameters.AllPacks) {
			products.Add(new ProductDefinition(pack.ProductId, ProductType.Consumable));
		}
		FetchAdditionalProducts(products);
		Game.ServerEventSystem.Add(ServerEvent.MakePayment, OnMakePurchaseResponce, ServerConnection.ServerEventPriority.High);
		Game.ServerEventSystem.Add(ServerEvent.MakePaymentError, OnMakePurchaseResponceError, ServerConnection.ServerEventPriority.High);
	}

	/// <summary>
	/// Copies the protobuf map into a plain dictionary for the base class. Map keys are unique, so
	/// Add never meets a duplicate.
	/// </summary>
	public void UpdateVerifiedTransactions(Google.Protobuf.Collections.MapField<string, string> transactions) {
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		foreach (KeyValuePair<string, string> transaction in transactions) {
			dictionary.Add(transaction.Key, transaction.Value);
		}
		SetVerifiedTransaction(dictionary);
	}

	/// <summary>
	/// Returns false when offline, without showing the preloader. If the base call does not start
	/// the purchase, the preloader is hidden again.
	/// </summary>
	public override bool InitiatePurchase(string id) {
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			return false;
		}
		Game.Preloader.Show(Preloader.PreloaderType.Blur);
		Game.Reinit.FrocedCancelReinit = true;
		bool started = base.InitiatePurchase(id);
		if (!started) {
			Game.Preloader.Hide();
		}
		return started;
	}

	/// <summary>
	/// Only declined and unknown failures show the error popup. Every failure clears the reinit
	/// flag and hides the preloader.
	/// </summary>
	public override void OnPurchaseFailed(Product i, PurchaseFailureReason p) {
		base.OnPurchaseFailed(i, p);
		switch (p) {
		case PurchaseFailureReason.PaymentDeclined:
		case PurchaseFailureReason.Unknown:
			ShowDialog("purchase_error", "error");
			break;
		}
		Game.Reinit.FrocedCancelReinit = false;
		Game.Preloader.Hide();
	}

	protected override Dictionary<string, ProductType> GetProducts() {
		List<InAppPackParam> allPacks = Game.Parameters.InAppPacksParameters.AllPacks;
		Dictionary<string, ProductType> dictionary = new Dictionary<string, ProductType>();
		// Dictionary.Add throws if two packs share a ProductId.
		foreach (InAppPackParam item in allPacks) {
			dictionary.Add(item.ProductId, ProductType.Consumable);
		}
		return dictionary;
	}

	protected override bool IsVerified(Product p) {
		bool verified = base.IsVerified(p);
		// For a product the base class already verified, hides the preloader and records a
		// purchase tracking event before returning the result.
		if (verified) {
			Game.Preloader.Hide();
			TrackingEventHelper.TrackEventPurchase(p);
		}
		return verified;
	}

	protected override void SendToVerification(Product p) {
		string native_device_id = string.Empty;
		InAppReceipt inAppReceipt = new InAppReceipt();
		PayloadJSON payloadJSON = JsonUtility.FromJson<PayloadJSON>(p.receipt);
		inAppReceipt.pack_id = p.definition.id;
		inAppReceipt.native_device_id = native_device_id;
		// iOS wraps the payload as a receipt-data entry. Android unpacks json and signature from
		// the nested payload JSON. The editor sends the payload unchanged, and any other platform
		// leaves receipt empty. native_device_id is sent empty.
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			inAppReceipt.receipt = "{ \"receipt-data\"=\"" + payloadJSON.Payload + "\"; }";
		}
		else if (Application.platform == RuntimePlatform.Android) {
			AndroidPayloadJSON androidPayloadJSON = JsonUtility.FromJson<AndroidPayloadJSON>(payloadJSON.Payload);
			inAppReceipt.signature = androidPayloadJSON.signature;
			inAppReceipt.receipt = androidPayloadJSON.json;
		}
		else if (Application.isEditor) {
			inAppReceipt.receipt = payloadJSON.Payload;
		}
		InAppPackParam inAppPackParam = FindByProductId(p.definition.id);
		MakePurchaseRequest makePurchaseRequest = new MakePurchaseRequest();
		makePurchaseRequest.PurchaseId = inAppPackParam.Id;
		// RequestId carries the store transaction ID, which the response and error handlers use to
		// find the pending product.
		makePurchaseRequest.RequestId = p.transactionID;
		makePurchaseRequest.Data = JsonUtility.ToJson(inAppReceipt);
		Game.ServerEventSystem.Request(ServerEvent.MakePayment, Game.ServerEventSystem.Protocol.PackToSFS(makePurchaseRequest));
	}

	private InAppPackParam FindByProductId(string productId) {
		foreach (InAppPackParam pack in Game.Parameters.InAppPacksParameters.AllPacks) {
			if (pack.ProductId == productId) {
				return pack;
			}
		}
		return null;
	}

	private void OnMakePurchaseResponce(object o) {
		MakePurchaseResponse response = o as MakePurchaseResponse;
		// Looks up the pending product by the returned RequestId. With no match nothing is
		// confirmed, but the reinit flag is still cleared at the end.
		Product product = _productsToVerification.Find((Product p) => p.transactionID == response.RequestId);
		if (product == null) {
			Debug.LogWarning($"OnMakePurchaseResponce: product with id {response.RequestId} not found. Nothing to confirm");
		}
		else {
			ConfirmPendingPurchase(product);
			TrackingEventHelper.TrackEventPurchase(product);
		}
		// Rewards show only while the preloader is still up. Consumable packs show resource
		// rewards, and other pack types also show footballers with the pack.
		if (Game.Preloader.IsShowed) {
			Game.Preloader.Hide();
			if (product != null) {
				InAppPackParam param = FindByProductId(product.definition.id);
				EventManager.Instance.CallEvent(InGameEvent.InappPurchaseSucceeded, param);
				if (param.PackType == PackType.Consumable) {
					Utils.ShowResourceRewardsQueue(response.ResourceUpdates);
				}
				else {
					Utils.ShowResourceAndFootballerRewardsQueue(response.ResourceUpdates, response.Kickers, param);
				}
			}
		}
		Game.Reinit.FrocedCancelReinit = false;
	}

	private void OnMakePurchaseResponceError(object o) {
		SFSProtocolResponse errorResponse = o as SFSProtocolResponse;
		Debug.LogWarning("OnMakePurchaseResponceError: " + errorResponse.Message);
		// Pulls the request ID out of the message text. For "Failed RequestId:[tx42] x", the split
		// on ']' yields "Failed RequestId:[tx42", and the part after '[' is "tx42". Without such a
		// part, the lookup uses an empty ID.
		string[] parts = errorResponse.Message.Split(']');
		string requestId = string.Empty;
		foreach (string text in parts) {
			if (text.Contains("RequestId:[")) {
				requestId = text.Split('[')[1];
				break;
			}
		}
		Product product = _productsToVerification.Find((Product p) => p.transactionID == requestId);
		if (product == null) {
			Debug.LogWarning($"OnMakePurchaseResponceError: product with id {requestId} not found. Nothing to confirm");
		}
		else {
			// Even on a server error, a found pending purchase is still confirmed to the store.
			ConfirmPendingPurchase(product);
		}
		if (Game.Preloader.IsShowed) {
			Game.Preloader.Hide();
			ShowDialog("purchase_error", "error");
		}
		Game.Reinit.FrocedCancelReinit = false;
	}

	/// <summary>
	/// Opens an info popup with the message alias. A non-empty header replaces the popup's header
	/// alias.
	/// </summary>
	private void ShowDialog(string message, string header = "", InAppPackParam p = null) {
		PopupInfoWindow popupInfoWindow = global::UIManager.WindowsManager.OpenPopup<PopupInfoWindow>(message, null, true, false, ResourceNames.NoSound);
		if (!string.IsNullOrEmpty(header)) {
			popupInfoWindow.PopupHeader.Alias = header;
		}
	}
}

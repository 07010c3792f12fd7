// Stand-in for the app store plug-in (Unibiller): it reads the inventory resource and takes no
// payment, so every purchase fails. Only a test's own call may complete one.
using System;
using System.Linq;
using System.Text.Json;
using UnityEngine;

public enum UnibillState {
	SUCCESS,
	CRITICAL_ERROR
}

public class PurchasableItem {
	public string Id;
	public string name;
	public string localizedTitle;
	public string localizedDescription = "";
	public string isoCurrencySymbol = "";
	public decimal priceInLocalCurrency;
	public string localizedPriceString = "";
	public bool AvailableToPurchase = true;
	internal int purchaseCount;
}

public class PurchaseEvent {
	public PurchasableItem PurchasedItem;
	public string Receipt;
}

public class PurchaseFailedEvent {
	public PurchasableItem PurchasedItem;
	public string Reason;
}

public static class Unibiller {
	public static event Action<UnibillState> onBillerReady;
	public static event Action<bool> onTransactionsRestored;
	public static event Action<PurchaseFailedEvent> onPurchaseFailed;
	public static event Action<PurchaseEvent> onPurchaseCompleteEvent;
	public static event Action<PurchasableItem> onPurchaseDeferred;

	public static PurchasableItem[] AllPurchasableItems = new PurchasableItem[0];

	/// <summary>
	/// Reads the inventory, a JSON list of items each with an id and a title.
	/// </summary>
	public static void Initialise() {
		TextAsset inventory = (TextAsset)Resources.Load("unibillInventory.json");
		AllPurchasableItems = JsonDocument.Parse(inventory.text).RootElement.EnumerateArray().Select(e => new PurchasableItem {
			Id = e.GetProperty("id").GetString(),
			name = e.GetProperty("title").GetString(),
			localizedTitle = e.GetProperty("title").GetString()
		}).ToArray();
		onBillerReady?.Invoke(UnibillState.SUCCESS);
	}

	public static void initiatePurchase(string id, string developerPayload) {
		onPurchaseFailed?.Invoke(new PurchaseFailedEvent { PurchasedItem = item(id), Reason = "the store stand-in takes no payment" });
	}

	public static int GetPurchaseCount(PurchasableItem item) {
		return item.purchaseCount;
	}

	/// <summary>
	/// For tests only: completes a purchase as the store would after a payment.
	/// </summary>
	internal static void completePurchase(string id) {
		PurchasableItem bought = item(id);
		bought.purchaseCount++;
		onPurchaseCompleteEvent?.Invoke(new PurchaseEvent { PurchasedItem = bought, Receipt = "test receipt" });
	}

	static PurchasableItem item(string id) {
		return AllPurchasableItems.First(i => i.Id == id);
	}
}

/*
 * Connects a Unibill store to the game's coins. Start disables this object unless the
 * unibillInventory.json resource loads; otherwise it subscribes five Unibiller events and
 * initialises the biller, and OnDestroy removes the same handlers. A button passes an index to
 * inAppButtonClick to start a purchase. On completion, onPurchased looks up the coins at that
 * product's index, credits them to the NewBehaviourScript on the object tagged "NewB", and turns
 * ads off. The ready, restore, deferred and failed events are only logged.
 */
using UnityEngine;



public class inAppScript : MonoBehaviour {
	
	/// <summary>
	/// Index i here and in inappCoins describe the same pack, and onPurchased depends on that
	/// pairing, so both arrays must change together.
	/// </summary>
	public static  string[] inappIds = new string[6] 
	{ 
		"com.quarora.mytalkingmicromon.coinpack1",
		"com.quarora.mytalkingmicromon.coinpack2",
		"com.quarora.mytalkingmicromon.coinpack3",
		"com.quarora.mytalkingmicromon.coinpack4",
		"com.quarora.mytalkingmicromon.coinpack5",
		"com.quarora.mytalkingmicromon.coinpack6"
	};

	
	public static int[] inappCoins = new int[6] 
	{ 
		15000 ,
		40000 ,
		90000 ,
		200000 ,
		450000 ,
		1000000
	};


	
	
	// Use this for initialization
	void Start () 
	{
		// Check that the purchasable inventory exists.
		if (Resources.Load("unibillInventory.json") == null)
		{
			Debug.LogError("You must define your purchasable inventory within the inventory editor!");
			gameObject.SetActive(false);
			return;
		}
		
		// Attach events.
		Unibiller.onBillerReady += onBillerReady;
		Unibiller.onTransactionsRestored += onTransactionsRestored;
		Unibiller.onPurchaseFailed += onFailed;
		Unibiller.onPurchaseCompleteEvent += onPurchased;
		
		Unibiller.onPurchaseDeferred   += onDeferred; //only used on ios
		
		// Kick off the payment system.
		Unibiller.Initialise();
	}
	
	void OnDestroy()
	{
		// Remove events.
		Unibiller.onBillerReady -= onBillerReady;
		Unibiller.onTransactionsRestored -= onTransactionsRestored;
		Unibiller.onPurchaseFailed -= onFailed;
		Unibiller.onPurchaseCompleteEvent -= onPurchased;
		Unibiller.onPurchaseDeferred -= onDeferred;
		
	}
	
	private void onBillerReady(UnibillState state)
	{
		Debug.Log("onBillerReady:" + state);
		
		// Unless initialisation hit CRITICAL_ERROR, logs each item that can be bought, with its
		// title, description, currency, price and price string joined by " - ".
		if (state != UnibillState.CRITICAL_ERROR)
		{
			Debug.Log("Available items:");
			foreach (PurchasableItem item in Unibiller.AllPurchasableItems)
			{
				if (item.AvailableToPurchase)
				{
					Debug.Log(string.Join(" - ",
					                      new[]
					                      {
						item.localizedTitle,
						item.localizedDescription,
						item.isoCurrencySymbol,
						item.priceInLocalCurrency.ToString(),
						item.localizedPriceString
					}));
				}
			}
		}
	}
	
	// The billing system attempts to restore transactions and will respond with this event.
	private void onTransactionsRestored(bool success)
	{
		Debug.Log("Transactions restored.");
	}

	void onPurchased(PurchaseEvent e)
	{
		Debug.Log("Purchase OK: " + e.PurchasedItem.Id);
		Debug.Log("Receipt: " + e.Receipt);
		
		Debug.Log(string.Format("{0} has now been purchased {1} times.", e.PurchasedItem.name, Unibiller.GetPurchaseCount(e.PurchasedItem)));

		
		// An id that matches none of the six packs credits no coins, but the ad removal below
		// still runs.
		switch (e.PurchasedItem.Id) {
		

			case "com.quarora.mytalkingmicromon.coinpack1":

				GameObject.FindGameObjectWithTag("NewB").GetComponent<NewBehaviourScript>().coinCountChange (inappCoins [0]);
			
				break;
			case "com.quarora.mytalkingmicromon.coinpack2":
				
				GameObject.FindGameObjectWithTag("NewB").GetComponent<NewBehaviourScript>().coinCountChange (inappCoins [1]);
				
				break;
			case "com.quarora.mytalkingmicromon.coinpack3":
				
				GameObject.FindGameObjectWithTag("NewB").GetComponent<NewBehaviourScript>().coinCountChange (inappCoins [2]);
				
				break;
			case "com.quarora.mytalkingmicromon.coinpack4":
				
				GameObject.FindGameObjectWithTag("NewB").GetComponent<NewBehaviourScript>().coinCountChange (inappCoins [3]);
				
				break;
			case "com.quarora.mytalkingmicromon.coinpack5":
				
				GameObject.FindGameObjectWithTag("NewB").GetComponent<NewBehaviourScript>().coinCountChange (inappCoins [4]);
				
				break;
			case "com.quarora.mytalkingmicromon.coinpack6":
				
				GameObject.FindGameObjectWithTag("NewB").GetComponent<NewBehaviourScript>().coinCountChange (inappCoins [5]);
				
				break;
				
				
		}

		// Runs after every completed purchase, so buying any pack stores the No_ads flag and hides
		// the banner for this and later sessions.
		GameObject.Find ("admobObject").GetComponent<admobshower> ().DisableAdsForever ();

		

	}

	private void onDeferred(PurchasableItem item)
	{
		Debug.Log("Purchase deferred blud: " + item.Id);
	}

	private void onFailed(PurchaseFailedEvent e)
	{
		Debug.Log("Purchase failed: " + e.PurchasedItem.Id);
		Debug.Log(e.Reason);
	}
	

	public void inAppButtonClick (int ind){

		// ind must be 0–5, or indexing inappIds throws before any purchase is started.
		Unibiller.initiatePurchase(inappIds[ind],string.Empty);

	}



}

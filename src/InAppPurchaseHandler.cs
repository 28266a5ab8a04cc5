/*
 * A Unity component that starts the Soomla store once with the MarketPlace catalog. It offers
 * one-line buy methods, each passing one MarketPlace item's ID to StoreInventory.BuyItem, plus a
 * restore call. Purchase results arrive through the MarketEventHandler created during
 * initialization.
 */
using UnityEngine;
using Soomla.Store;

public class InAppPurchaseHandler : MonoBehaviour {

	private MarketEventHandler _handler;

	private static InAppPurchaseHandler myinstance;


	/// <summary>
	/// On first access this finds a handler in the scene and caches it, returning null if none
	/// exists.
	/// </summary>
	public static InAppPurchaseHandler Instance {
		get {
			if (myinstance == null){
				myinstance = FindObjectOfType(typeof(InAppPurchaseHandler)) as InAppPurchaseHandler;
			}
			return myinstance;
		}
	}


	// Use this for initialization
	void Start () {
		InitAndOpenStore();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void InitAndOpenStore()
	{

		// This guard stops a second call from initializing the store again or creating another
		// MarketEventHandler. A second handler would subscribe to the events again, and every
		// purchase would be credited twice.
		if (!SoomlaStore.Initialized) 
		{

			SoomlaStore.Initialize (new MarketPlace());

			_handler = new MarketEventHandler ();


		}
	}

	public void Coins1000()
	{

		StoreInventory.BuyItem (MarketPlace.Coins1k.ItemId);
	}
	public void Coins5000()
	{

		StoreInventory.BuyItem (MarketPlace.Coins5k.ItemId);
	}
	public void Coins10000()
	{

		StoreInventory.BuyItem (MarketPlace.Coins10k.ItemId);
	}
	public void Coins50000()
	{

		StoreInventory.BuyItem (MarketPlace.Coins50k.ItemId);
	}
	public void Coins100000()
	{

		StoreInventory.BuyItem (MarketPlace.Coins100k.ItemId);
	}
	public void Coins500000()
	{

		StoreInventory.BuyItem (MarketPlace.Coins500k.ItemId);
	}
	//Special Offers
	public void BuySuperShoes()
	{
		
		StoreInventory.BuyItem (MarketPlace.SuperShoes.ItemId);
	}
	public void BestDeal()
	{
		
		StoreInventory.BuyItem (MarketPlace.BestDeal.ItemId);
	}
	public void Unlockall()
	{
		StoreInventory.BuyItem (MarketPlace.UnlockAll.ItemId);
	}
	public void RemoveAds()
	{
		StoreInventory.BuyItem (MarketPlace.NoAds.ItemId);		
		
	}
	public void Restore()
	{
		SoomlaStore.RestoreTransactions ();
	}

}

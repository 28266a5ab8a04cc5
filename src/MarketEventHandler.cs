/*
 * Subscribes to the Soomla store events when an instance is constructed and turns completed
 * purchases into saved PlayerPrefs state. onItemPurchased identifies each item by the display name
 * defined in MarketPlace, then adds coins to "CoinsCurruncy" or sets unlock flags.
 * onMarketPurchase records ad removal, and every other handler only logs. The subscriptions are
 * never removed, so each instance created keeps receiving events.
 */
using UnityEngine;
using Soomla.Store;
using System.Collections.Generic;


public class MarketEventHandler : MonoBehaviour
{



	/// <summary>
	/// Subscribing happens in the constructor, so it takes effect on new. InAppPurchaseHandler
	/// creates an instance only when it first initializes the store.
	/// </summary>
	public MarketEventHandler()
	{
		StoreEvents.OnMarketPurchase += onMarketPurchase;
		StoreEvents.OnMarketRefund += onMarketRefund;
		StoreEvents.OnItemPurchased += onItemPurchased;
		StoreEvents.OnGoodEquipped += onGoodEquipped;
		StoreEvents.OnGoodUnEquipped += onGoodUnequipped;
		StoreEvents.OnGoodUpgrade += onGoodUpgrade;
		StoreEvents.OnBillingSupported += onBillingSupported;
		StoreEvents.OnBillingNotSupported += onBillingNotSupported;
		StoreEvents.OnMarketPurchaseStarted += onMarketPurchaseStarted;
		StoreEvents.OnItemPurchaseStarted += onItemPurchaseStarted;
		StoreEvents.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;
		StoreEvents.OnGoodBalanceChanged += onGoodBalanceChanged;
		StoreEvents.OnMarketPurchaseCancelled += onMarketPurchaseCancelled;
		StoreEvents.OnRestoreTransactionsStarted += onRestoreTransactionsStarted;
		StoreEvents.OnRestoreTransactionsFinished += onRestoreTransactionsFinished;
		StoreEvents.OnSoomlaStoreInitialized += onSoomlaStoreInitialized;
	}
	
	
	/// <summary>
	/// Runs for purchases made through the app store. For the lifetime "RemoveAds" item it sets
	/// "CanNotShowAds" to "true", which is a different key from the "RemoveAds" key written in
	/// onItemPurchased.
	/// </summary>
	public void onMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra) 
	{
		Debug.Log("onMarketPurchase");
		
		if(pvi.Name == "RemoveAds")
		{
			
			
			PlayerPrefs.SetString("CanNotShowAds","true");
			
			
			
		}
	}
	
	public void onMarketRefund(PurchasableVirtualItem pvi) 
	{
		Debug.Log("onMarketRefund");
		
	}
	
	
	
	/// <summary>
	/// Item names here must exactly match the first argument of each good in MarketPlace; a name
	/// that matches no branch grants nothing. Each coin branch reads the stored balance (0 if
	/// unset) and writes back that balance plus the pack size. For example, a balance of 2500 plus
	/// the "5000 coins" pack gives 7500.
	/// </summary>
	public void onItemPurchased(PurchasableVirtualItem pvi, string payload) 
	{
		
		if(pvi.Name == "1000 coins")
		{
			Debug.Log("onItemPurchased"+ pvi.Name);
			PlayerPrefs.SetInt("CoinsCurruncy",PlayerPrefs.GetInt("CoinsCurruncy") + 1000);
		}
		else if(pvi.Name == "5000 coins")
		{
			Debug.Log("onItemPurchased"+ pvi.Name);
			PlayerPrefs.SetInt("CoinsCurruncy",PlayerPrefs.GetInt("CoinsCurruncy") + 5000);
		}
		else if(pvi.Name == "10000 coins")
		{
			Debug.Log("onItemPurchased"+ pvi.Name);
			PlayerPrefs.SetInt("CoinsCurruncy",PlayerPrefs.GetInt("CoinsCurruncy")+ 10000);
		}
		else if(pvi.Name == "50000 coins")
		{
			Debug.Log("onItemPurchased"+ pvi.Name);
			PlayerPrefs.SetInt("CoinsCurruncy",PlayerPrefs.GetInt("CoinsCurruncy") + 50000);
		}
		else if(pvi.Name == "100000 coins")
		{
			Debug.Log("onItemPurchased"+ pvi.Name);
			PlayerPrefs.SetInt("CoinsCurruncy",PlayerPrefs.GetInt("CoinsCurruncy")+ 100000);
		}
		else if(pvi.Name == "500000 coins")
		{
			Debug.Log("onItemPurchased"+ pvi.Name);
			PlayerPrefs.SetInt("CoinsCurruncy",PlayerPrefs.GetInt("CoinsCurruncy")+ 500000);
		}
		
		else if(pvi.Name == "Super Shoes")
		{
			Debug.Log("onItemPurchased"+ pvi.Name);
			PlayerPrefs.SetString("SuperShoes","YES");
		}
		
		else if(pvi.Name == "BestDeal")
		{
			Debug.Log("onItemPurchased"+ pvi.Name);
			// Deal flags are tested in order from Deal1 to Deal4, and the first one equal to "YES"
			// sets the amount. For example, if Deal2 and Deal3 are both active, the player gets
			// 300000. If no flag is "YES", the purchase adds nothing.
			if(PlayerPrefs.GetString("Deal1Active")=="YES")
			{
				PlayerPrefs.SetInt("CoinsCurruncy",PlayerPrefs.GetInt("CoinsCurruncy") + 200000);
			}
            else if(PlayerPrefs.GetString("Deal2Active")=="YES")
			{
				PlayerPrefs.SetInt("CoinsCurruncy",PlayerPrefs.GetInt("CoinsCurruncy") + 300000);
			}
			else if(PlayerPrefs.GetString("Deal3Active")=="YES")
			{
				PlayerPrefs.SetInt("CoinsCurruncy",PlayerPrefs.GetInt("CoinsCurruncy") + 400000);
			}
			else if(PlayerPrefs.GetString("Deal4Active")=="YES")
			{
				PlayerPrefs.SetInt("CoinsCurruncy",PlayerPrefs.GetInt("CoinsCurruncy") + 1000000);
			}
		}
		
		else if(pvi.Name == "UnlockAll")
		{
			Debug.Log("onItemPurchased"+ pvi.Name);
			// Besides the 2000000 coins, this stores "Yes" under "UnlockAll". That spelling
			// differs from the "YES" used for other flags, so readers must compare against "Yes"
			// exactly.
			PlayerPrefs.SetInt("CoinsCurruncy",PlayerPrefs.GetInt("CoinsCurruncy") + 2000000);
			PlayerPrefs.SetString("UnlockAll","Yes");
		}
		else if(pvi.Name == "RemoveAds")
		{
			Debug.Log("onItemPurchased"+ pvi.Name);
			
			PlayerPrefs.SetString("RemoveAds","true");
			
		}
		
	}
	
	/// <summary>
	/// From here on the handlers only log. State changes happen only in onMarketPurchase and
	/// onItemPurchased.
	/// </summary>
	public void onGoodEquipped(EquippableVG good) 
	{
		Debug.Log("onGoodEquipped");
		
	}
	
	public void onGoodUnequipped(EquippableVG good) 
	{
		Debug.Log("onGoodUnequipped");
		
	}
	
	public void onGoodUpgrade(VirtualGood good, UpgradeVG currentUpgrade) 
	{
		Debug.Log("onGoodUpgrade");
		
	}
	
	public void onBillingSupported() 
	{
		Debug.Log("onBillingSupported");
		
		
	}
	public void onBillingNotSupported() 
	{
		Debug.Log("onBillingNotSupported");
		
	}
	
	public void onMarketPurchaseStarted(PurchasableVirtualItem pvi) 
	{
		Debug.Log("onMarketPurchaseStarted");
		
	}
	
	public void onItemPurchaseStarted(PurchasableVirtualItem pvi) 
	{
		Debug.Log("onItemPurchaseStarted");
		
	}
	
	
	public void onMarketPurchaseCancelled(PurchasableVirtualItem pvi) 
	{
		Debug.Log("onMarketPurchaseCancelled");
		
	}
	
	public void onCurrencyBalanceChanged(VirtualCurrency virtualCurrency, int balance, int amountAdded) 
	{
		Debug.Log("onCurrencyBalanceChanged");
		
	}
	
	public void onGoodBalanceChanged(VirtualGood good, int balance, int amountAdded) 
	{
		Debug.Log("onGoodBalanceChanged");
		
	}
	
	public void onRestoreTransactionsStarted() 
	{
		Debug.Log("onRestoreTransactionsStarted");
		
	}
	/// <summary>
	/// The success flag is not checked, so a failed restore logs the same message as a successful
	/// one.
	/// </summary>
	public void onRestoreTransactionsFinished(bool success) 
	{
		Debug.Log("onRestoreTransactionsFinished");
		
	}
	
	public void onSoomlaStoreInitialized() 
	{
		Debug.Log("onStoreControllerInitialized");
		
	}
}

/*
 * Defines the Soomla store catalog: one product ID and one VirtualGood with its market price per
 * product, plus the IStoreAssets methods that give these goods to SoomlaStore.Initialize. The
 * catalog declares no virtual currencies, currency packs or categories. Coins are instead kept in
 * PlayerPrefs by MarketEventHandler.
 */
using Soomla.Store;

public class MarketPlace :IStoreAssets{


	
	public static string NoAds_ID = "com.penaltyshootout.soccergames.fifaworldcup2018.removeads";
	public static string Coins1k_ID = "com.penaltyshootout.soccergames.fifaworldcup2018.coins1k";
	public static string Coins5k_ID = "com.penaltyshootout.soccergames.fifaworldcup2018.coins5k";
	public static string Coins10k_ID = "com.penaltyshootout.soccergames.fifaworldcup2018.coins10k";
	public static string Coins50k_ID = "com.penaltyshootout.soccergames.fifaworldcup2018.coins50k";
	public static string Coins100k_ID = "com.penaltyshootout.soccergames.fifaworldcup2018.coins100k";
	public static string Coins500k_ID = "com.penaltyshootout.soccergames.fifaworldcup2018.coins500k";
	public static string SuperShoes_ID ="com.penaltyshootout.soccergames.fifaworldcup2018.supershoes";
	public static string BestDeal_ID = "com.penaltyshootout.soccergames.fifaworldcup2018.bestdeal";
	public static string UnlockAll_ID = "com.penaltyshootout.soccergames.fifaworldcup2018.unlockall";
	
	/// <summary>
	/// The first argument is the name that MarketEventHandler.onItemPurchased matches against, so
	/// renaming it changes which branch runs. The price is passed to PurchaseWithMarket.
	/// SingleUseVG goods can be bought again and again, and each purchase is handled again.
	/// </summary>
	public static VirtualGood Coins1k = new SingleUseVG("1000 coins","Buy 1000 coins",Coins1k_ID,new PurchaseWithMarket(Coins1k_ID,0.99));
	public static VirtualGood Coins5k = new SingleUseVG("5000 coins","Buy 5000 coins",Coins5k_ID,new PurchaseWithMarket(Coins5k_ID,1.99));
	public static VirtualGood Coins10k = new SingleUseVG("10000 coins","Buy 10000 coins",Coins10k_ID,new PurchaseWithMarket(Coins10k_ID,2.99));
	public static VirtualGood Coins50k = new SingleUseVG("50000 coins","Buy 50000 coins",Coins50k_ID,new PurchaseWithMarket(Coins50k_ID,5.99));
	public static VirtualGood Coins100k = new SingleUseVG("100000 coins","Buy 100000 coins",Coins100k_ID,new PurchaseWithMarket(Coins100k_ID,9.99));
	public static VirtualGood Coins500k = new SingleUseVG("500000 coins","Buy 500000 coins",Coins500k_ID,new PurchaseWithMarket(Coins500k_ID,19.99));

	
	public static VirtualGood SuperShoes = new SingleUseVG("Super Shoes","Buy Super Shoes",SuperShoes_ID,new PurchaseWithMarket(SuperShoes_ID,1.99));
	public static VirtualGood BestDeal = new SingleUseVG("BestDeal","Buy BestDeal",BestDeal_ID,new PurchaseWithMarket(BestDeal_ID,19.99));
	public static VirtualGood UnlockAll = new SingleUseVG("UnlockAll","Buy UnlockAll",UnlockAll_ID,new PurchaseWithMarket(UnlockAll_ID,19.99));

	/// <summary>
	/// Unlike the single-use goods above, NoAds is a LifetimeVG, so it is bought once and then
	/// kept.
	/// </summary>
	public static VirtualGood NoAds = new LifetimeVG("RemoveAds","Buy Remove Ads",NoAds_ID, new PurchaseWithMarket(NoAds_ID,1.99));


	/// <summary>
	/// Soomla reads this number as the catalog version.
	/// </summary>
	public int GetVersion(){
		return 0; 
	}
	     
	public VirtualCurrency[] GetCurrencies() { 
		return new VirtualCurrency[]{};
	}
     
     
	public VirtualGood[] GetGoods() {
		// Only the goods in this array are registered with the store. A good defined above but
		// left out of this array could not be bought through StoreInventory.BuyItem.
		return new VirtualGood[] { Coins1k,Coins5k,Coins10k,Coins50k,Coins100k,Coins500k,SuperShoes,BestDeal,UnlockAll,NoAds};
	}

     
	public VirtualCurrencyPack[] GetCurrencyPacks() {
		return new VirtualCurrencyPack[]{};
	}
     
     
	public VirtualCategory[] GetCategories() {
		return new VirtualCategory[] {};
	}
     
     
	
}

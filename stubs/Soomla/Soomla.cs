// Stand-in for the Soomla store SDK (Soomla.Store). Billing is a service not rebuilt: every
// purchase is answered unpaid (started, then cancelled), and restoring restores nothing. Only a
// test's own code can turn on Paying (the assembly lets the test project alone see it); no
// setting, command or start can.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests")]

namespace Soomla.Store
{
	public abstract class VirtualItem
	{
		public string Name;
		public string ItemId { get; protected set; }
	}
	public abstract class PurchasableVirtualItem : VirtualItem { }
	public abstract class VirtualGood : PurchasableVirtualItem
	{
		protected VirtualGood(string name, string description, string itemId, PurchaseType purchaseType)
		{
			Name = name;
			ItemId = itemId;
		}
	}
	public class SingleUseVG : VirtualGood
	{
		public SingleUseVG(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
	}
	public class LifetimeVG : VirtualGood
	{
		public LifetimeVG(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
	}
	public class EquippableVG : LifetimeVG
	{
		public EquippableVG(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
	}
	public class UpgradeVG : LifetimeVG
	{
		public UpgradeVG(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
	}
	public class VirtualCurrency : VirtualItem { }
	public class VirtualCurrencyPack : PurchasableVirtualItem { }
	public class VirtualCategory { }

	public abstract class PurchaseType { }
	public class PurchaseWithMarket : PurchaseType
	{
		public PurchaseWithMarket(string productId, double price) { }
	}

	public interface IStoreAssets
	{
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	public class StoreEvents
	{
		public delegate void Action();
		public static Action OnBillingSupported = delegate { };
		public static Action OnBillingNotSupported = delegate { };
		public static Action OnRestoreTransactionsStarted = delegate { };
		public static Action OnSoomlaStoreInitialized = delegate { };
		public static Action<bool> OnRestoreTransactionsFinished = delegate { };
		public static Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged = delegate { };
		public static Action<VirtualGood, int, int> OnGoodBalanceChanged = delegate { };
		public static Action<EquippableVG> OnGoodEquipped = delegate { };
		public static Action<EquippableVG> OnGoodUnEquipped = delegate { };
		public static Action<VirtualGood, UpgradeVG> OnGoodUpgrade = delegate { };
		public static Action<PurchasableVirtualItem, string> OnItemPurchased = delegate { };
		public static Action<PurchasableVirtualItem> OnItemPurchaseStarted = delegate { };
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase = delegate { };
		public static Action<PurchasableVirtualItem> OnMarketPurchaseCancelled = delegate { };
		public static Action<PurchasableVirtualItem> OnMarketPurchaseStarted = delegate { };
		public static Action<PurchasableVirtualItem> OnMarketRefund = delegate { };
	}

	public class SoomlaStore
	{
		internal static VirtualGood[] Goods = new VirtualGood[0];
		/// <summary>Whether the billing service takes payment: off, and only a test turns it on.</summary>
		internal static bool Paying;
		public static bool Initialized { get; private set; }

		public static bool Initialize(IStoreAssets storeAssets)
		{
			Goods = storeAssets.GetGoods();
			Initialized = true;
			StoreEvents.OnBillingSupported();
			StoreEvents.OnSoomlaStoreInitialized();
			return true;
		}

		public static void RestoreTransactions()
		{
			StoreEvents.OnRestoreTransactionsStarted();
			StoreEvents.OnRestoreTransactionsFinished(Initialized);
		}
	}

	public class StoreInventory
	{
		public static void BuyItem(string itemId)
		{
			VirtualGood good = SoomlaStore.Goods.FirstOrDefault(g => g.ItemId == itemId);
			if (good == null) throw new ArgumentException("no item with id " + itemId);
			StoreEvents.OnMarketPurchaseStarted(good);
			if (!SoomlaStore.Paying)
			{
				Console.WriteLine("Billing: purchase of " + good.Name + " not paid");
				StoreEvents.OnMarketPurchaseCancelled(good);
				return;
			}
			string payload = "";
			StoreEvents.OnMarketPurchase(good, payload, new Dictionary<string, string>());
			StoreEvents.OnItemPurchased(good, payload);
		}
	}
}

namespace Soomla.Store.Example
{
	/// <summary>The SDK sample's window: prints the goods on sale.</summary>
	public class ExampleWindow
	{
		public static void OpenWindow()
		{
			foreach (VirtualGood g in SoomlaStore.Goods) Console.WriteLine(g.Name + " (" + g.ItemId + ")");
		}
	}
}

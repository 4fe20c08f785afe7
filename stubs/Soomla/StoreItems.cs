// Stand-in for the Soomla store (billing): the store's item and asset types. Not the real library.
using System;
using System.Collections.Generic;

namespace Soomla.Store {
	/// <summary>What the game hands to SoomlaStore.Initialize.</summary>
	public interface IStoreAssets {
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	public abstract class VirtualItem : SoomlaEntity {
		public string ItemId { get; private set; }

		protected VirtualItem(string name, string description, string itemId) : base(name, description) {
			ItemId = itemId;
		}
	}

	public class VirtualCurrency : VirtualItem {
		public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId) { }

		/// <summary>The balance kept in memory by StoreInventory (starts at 0).</summary>
		public int GetBalance() {
			return StoreInventory.GetBalance(ItemId);
		}
	}

	public class VirtualCategory {
		public string Name { get; private set; }
		public List<string> GoodsItemIds { get; private set; }

		public VirtualCategory(string name, List<string> goodsItemIds) {
			Name = name;
			GoodsItemIds = goodsItemIds;
		}
	}

	public abstract class PurchaseType { }

	/// <summary>Bought with real money through the (absent) market.</summary>
	public class PurchaseWithMarket : PurchaseType {
		public MarketItem MarketItem { get; private set; }

		public PurchaseWithMarket(string productId, double price) {
			MarketItem = new MarketItem(productId, price);
		}

		public double GetPrice() {
			return MarketItem.Price;
		}
	}

	/// <summary>
	/// A market product. There is no market here: the market fields are empty strings, and
	/// MarketPriceMicros is the local price times 1,000,000.
	/// </summary>
	public class MarketItem {
		public string ProductId { get; private set; }
		public double Price { get; private set; }
		public string MarketPriceAndCurrency { get; private set; } = string.Empty;
		public long MarketPriceMicros { get; private set; }
		public string MarketCurrencyCode { get; private set; } = string.Empty;
		public string MarketTitle { get; private set; } = string.Empty;
		public string MarketDescription { get; private set; } = string.Empty;

		public MarketItem(string productId, double price) {
			ProductId = productId;
			Price = price;
			MarketPriceMicros = (long)Math.Round(price * 1000000.0);
		}
	}

	public abstract class PurchasableVirtualItem : VirtualItem {
		public PurchaseType PurchaseType { get; private set; }

		protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId) {
			PurchaseType = purchaseType;
		}
	}

	public abstract class VirtualGood : PurchasableVirtualItem {
		protected VirtualGood(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType) { }
	}

	/// <summary>A good bought once and kept for ever.</summary>
	public class LifetimeVG : VirtualGood {
		public LifetimeVG(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType) { }
	}

	/// <summary>A pack that, when paid for, adds CurrencyAmount to the currency CurrencyItemId.</summary>
	public class VirtualCurrencyPack : PurchasableVirtualItem {
		public int CurrencyAmount { get; private set; }
		public string CurrencyItemId { get; private set; }

		public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount,
			string currencyItemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) {
			CurrencyAmount = currencyAmount;
			CurrencyItemId = currencyItemId;
		}

		/// <summary>Unpaid (cancelled) unless a test called SoomlaStore.SetPaidForTests(true, ...).</summary>
		public void Buy(string payload) {
			SoomlaStore.Purchase(this, payload);
		}
	}
}

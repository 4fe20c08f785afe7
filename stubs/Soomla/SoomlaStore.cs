// Stand-in for the Soomla store (billing): store set-up, catalogue, in-memory balances and events.
// No market is reached; purchases are cancelled unless a test says otherwise. Not the real library.
using System;
using System.Collections.Generic;

namespace Soomla.Store {
	public static class SoomlaStore {
		private static bool paid;
		private static string paidToken;
		private static string paidSignature;

		/// <summary>Keeps the given currencies, goods and packs (null slots skipped), then raises OnSoomlaStoreInitialized.</summary>
		public static void Initialize(IStoreAssets storeAssets) {
			StoreInfo.Set(storeAssets);
			StoreEvents.RaiseSoomlaStoreInitialized();
		}

		/// <summary>
		/// TEST-ONLY. Makes later purchases paid (true) or unpaid (false, the default). When paid, the
		/// purchase's extra holds "token" and "signature" only if given here. Nothing else sets this.
		/// </summary>
		public static void SetPaidForTests(bool paid, string token = null, string signature = null) {
			SoomlaStore.paid = paid;
			paidToken = token;
			paidSignature = signature;
		}

		internal static void Purchase(VirtualCurrencyPack pack, string payload) {
			StoreEvents.RaiseMarketPurchaseStarted(pack);
			if (!paid) {
				StoreEvents.RaiseMarketPurchaseCancelled(pack);
				return;
			}
			StoreInventory.GiveItem(pack.CurrencyItemId, pack.CurrencyAmount);
			Dictionary<string, string> extra = new Dictionary<string, string>();
			if (paidToken != null) extra["token"] = paidToken;
			if (paidSignature != null) extra["signature"] = paidSignature;
			StoreEvents.RaiseMarketPurchase(pack, payload, extra);
			StoreEvents.RaiseItemPurchased(pack, payload);
		}
	}

	/// <summary>The catalogue given to the last SoomlaStore.Initialize.</summary>
	public static class StoreInfo {
		private static readonly List<VirtualItem> items = new List<VirtualItem>();

		public static List<VirtualCurrencyPack> CurrencyPacks { get; } = new List<VirtualCurrencyPack>();

		/// <summary>The item with this id, or null when there is none.</summary>
		public static VirtualItem GetItemByItemId(string itemId) {
			return items.Find(x => x.ItemId == itemId);
		}

		internal static void Set(IStoreAssets assets) {
			items.Clear();
			CurrencyPacks.Clear();
			AddAll(assets.GetCurrencies());
			AddAll(assets.GetGoods());
			VirtualCurrencyPack[] packs = assets.GetCurrencyPacks();
			if (packs != null) {
				foreach (VirtualCurrencyPack pack in packs) {
					if (pack != null) CurrencyPacks.Add(pack);
				}
			}
			items.AddRange(CurrencyPacks);
		}

		private static void AddAll(VirtualItem[] list) {
			if (list == null) return;
			foreach (VirtualItem item in list) {
				if (item != null) items.Add(item);
			}
		}
	}

	/// <summary>Balances by item id, in memory, starting at 0.</summary>
	public static class StoreInventory {
		private static readonly Dictionary<string, int> balances = new Dictionary<string, int>();

		/// <summary>Adds amount (may be negative) to the item's balance.</summary>
		public static void GiveItem(string itemId, int amount) {
			balances[itemId] = GetBalance(itemId) + amount;
		}

		internal static int GetBalance(string itemId) {
			int balance;
			return balances.TryGetValue(itemId, out balance) ? balance : 0;
		}
	}

	public static class StoreEvents {
		// Billing support and market refresh are never raised: there is no market here.
#pragma warning disable CS0067
		public static event Action OnSoomlaStoreInitialized;
		public static event Action OnBillingSupported;
		public static event Action OnBillingNotSupported;
		public static event Action<PurchasableVirtualItem> OnMarketPurchaseStarted;
		public static event Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
		public static event Action<PurchasableVirtualItem> OnMarketPurchaseCancelled;
		public static event Action<PurchasableVirtualItem, string> OnItemPurchased;
		public static event Action<List<MarketItem>> OnMarketItemsRefreshFinished;
#pragma warning restore CS0067

		internal static void RaiseSoomlaStoreInitialized() { OnSoomlaStoreInitialized?.Invoke(); }
		internal static void RaiseMarketPurchaseStarted(PurchasableVirtualItem pvi) { OnMarketPurchaseStarted?.Invoke(pvi); }
		internal static void RaiseMarketPurchaseCancelled(PurchasableVirtualItem pvi) { OnMarketPurchaseCancelled?.Invoke(pvi); }
		internal static void RaiseMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra) {
			OnMarketPurchase?.Invoke(pvi, payload, extra);
		}
		internal static void RaiseItemPurchased(PurchasableVirtualItem pvi, string payload) { OnItemPurchased?.Invoke(pvi, payload); }
	}
}

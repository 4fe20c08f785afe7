/*
 * Stays alive to connect the Soomla store to the game profile. The library holds purchased eggs as
 * the currency_eggs balance, and putEggsToProfile moves that balance into the profile at start and
 * after each item purchase. Market events feed analytics, price refreshes update pack
 * descriptions, and several events clear the profile's realPurchaseInProgress flag after a short
 * delay.
 */
using strange.extensions.command.impl;
using UnityEngine;
using Soomla.Store;
using System.Collections;
using strange.extensions.signal.impl;
using System.Collections.Generic;

public class su_cSoomlaStoreHandler : _cRetainableBase {
	[Inject]
	public _dProfile dProfile { get; set; }

	[Inject]
	public _sEggsCountChanged sEggsCountChanged { get; set; }

	[Inject]
	public _dCurrencyPackDescriptions dCurrencyPackDescriptions { get; set; }

	[Inject]
	public IAnalytics analytics { get; set; }

	[Inject]
	public _sMarketPricesUpdated sMarketPricesUpdated { get; set; }

	[Inject(strange.extensions.context.api.ContextKeys.CONTEXT_VIEW)]
	public GameObject contextView { get; set; }

	/// <summary>
	/// Set when billing support is reported and cleared at each purchase start.
	/// </summary>
	private bool billingSupportedCalled = false;

	public override void Execute() {

		Retain();

		// Subscribed before Initialize so the initialized event can't be missed.
		StoreEvents.OnSoomlaStoreInitialized += OnSoomlaStoreInitialized;
		SoomlaStore.Initialize(new ut_TurkeyAssets());
		StoreEvents.OnMarketPurchaseStarted += onMarketPurchaseStarted;
		StoreEvents.OnMarketPurchase += onMarketPurchase;
		StoreEvents.OnMarketPurchaseCancelled += onMarketPurchaseCancelled;
		StoreEvents.OnItemPurchased += onItemPurchased;
		StoreEvents.OnMarketItemsRefreshFinished += onMarketItemsRefreshFinished;

		StoreEvents.OnBillingSupported += onBillingSupported;
		StoreEvents.OnBillingNotSupported += onBillingNotSupported;

		putEggsToProfile();
	}

	public void onBillingSupported() {
		ut_Logger.Log("Soomla: billing supported");
		billingSupportedCalled = true;
	}

	public void onBillingNotSupported() {
		ut_Logger.Log("Soomla: billing not supported");
	}

	/// <summary>
	/// Copies each localized price onto the pack with the same ProductId, skips items with no
	/// matching pack, then signals once.
	/// </summary>
	public void onMarketItemsRefreshFinished(List<MarketItem> marketItems) {
		ut_Logger.Log("onMarketItemsRefreshFinished: " + marketItems.Count);
		foreach(MarketItem marketItem in marketItems) {
			ut_Logger.Log("MarketItem: ProductId = " + marketItem.ProductId + "; Price = " + marketItem.Price + "; MarketPriceAndCurrency = " + marketItem.MarketPriceAndCurrency + "; MarketPriceMicros = " + marketItem.MarketPriceMicros);
			currency_pack_desc desc = dCurrencyPackDescriptions.packs.Find(x => x.ProductId.Equals(marketItem.ProductId));
			if(desc != null) {
				desc.MarketPriceAndCurrency = marketItem.MarketPriceAndCurrency;
			}
		}
		sMarketPricesUpdated.Dispatch();
	}

	/// <summary>
	/// If billing support wasn't reported since the last purchase start, the in-progress flag is
	/// cleared; resetting the marker means each purchase needs a fresh report.
	/// </summary>
	public void onMarketPurchaseStarted(PurchasableVirtualItem pvi) {
		ut_Logger.Log("onMarketPurchaseStarted ::: ");
		if(!billingSupportedCalled) {
			resetPurchaseInProgressFlag();
		}
		billingSupportedCalled = false;
	}

	public void onMarketPurchaseCancelled(PurchasableVirtualItem pvi) {
		ut_Logger.Log("onMarketPurchaseCancelled ::: ");
		resetPurchaseInProgressFlag();
	}

	public void onMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra) {
		string log = "onMarketPurchase ::: ";
		foreach(KeyValuePair<string, string> entry in extra) {
			log += "[" + entry.Key + "],";
		}
		ut_Logger.Log(log);

		// The cast throws for any purchase type other than a market purchase.
		PurchaseWithMarket prwDetails = (PurchaseWithMarket)pvi.PurchaseType;
		MarketItem mi = prwDetails.MarketItem;
		ut_Logger.Log("onItemPurchased ::: PurchaseWithMarket -> Price: " + prwDetails.GetPrice() + "; marketItem -> MarketCurrencyCode = " + mi.MarketCurrencyCode + "; MarketDescription = " + mi.MarketDescription + "; MarketPriceAndCurrency = " + mi.MarketPriceAndCurrency + "; MarketPriceMicros = " + mi.MarketPriceMicros + "; MarketTitle = " + mi.MarketTitle + "; Price = " + mi.Price + "; ProductId = " + mi.ProductId);

		currency_pack_desc desc = dCurrencyPackDescriptions.packs.Find(x => x.ProductId.Equals(pvi.ItemId));
		
		analytics.SendDesignEvent(EAnalyticsIDs.RealshopBuys[(int)desc.packType]);
		if(extra.ContainsKey("token") && extra.ContainsKey("signature")) {
			// Micros divided by 10000 give hundredths of the currency unit: 1.99 is 1990000
			// micros, sent as 199.
			analytics.SendBusinessEvent(mi.MarketCurrencyCode, (int)(mi.MarketPriceMicros / 10000), "eggs", mi.ProductId, string.Empty, extra["token"], extra["signature"]);
		} else {
			analytics.LogError(EAnalyticsErrorSeverity.Info, "RealshopFailed: no token/signature");
		}
	}

	/// <summary>
	/// Commands aren't MonoBehaviours, so the delay coroutine runs on the context view's component.
	/// </summary>
	public void resetPurchaseInProgressFlag() {
		contextView.GetComponent<_ContextView>().StartCoroutine(resetPurchaseInProgress());
	}

	public void onItemPurchased(PurchasableVirtualItem pvi, string payload) {
		putEggsToProfile();

		resetPurchaseInProgressFlag();
	}

	private IEnumerator resetPurchaseInProgress() {
		yield return new WaitForSeconds(0.5f);
		dProfile.realPurchaseInProgress = false;
		ut_Logger.Log("@@@@@@@@@@@@@@@@@realPurchaseInProgress = false");
	}

	/// <summary>
	/// A balance of 500 adds 500 eggs and the profile is saved; giving -500 then zeroes the store
	/// balance so those eggs aren't counted twice.
	/// </summary>
	private void putEggsToProfile() {
		VirtualCurrency item = (VirtualCurrency)StoreInfo.GetItemByItemId("currency_eggs");
		dProfile.eggsCount += item.GetBalance();
		_dProfile.store(dProfile);
		StoreInventory.GiveItem("currency_eggs", -item.GetBalance());
		sEggsCountChanged.Dispatch();
	}

	public void OnSoomlaStoreInitialized() {
		ut_Logger.Log("Soomla store initialized");
	}
}

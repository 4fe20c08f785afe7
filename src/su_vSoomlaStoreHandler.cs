/*
 * Sets up the Soomla store with the turkey asset set and moves the store's egg currency into the
 * injected profile. The move runs once at start and again after each market purchase. After each
 * move the store balance is set to zero and a signal announces the new egg count.
 */
using UnityEngine;
using Soomla.Store;
using System.Collections.Generic;
using Soomla;


//Класс, отвечающий за инициализацию в Soomla магазина
public class su_vSoomlaStoreHandler:_vBase
{
	[Inject]public _dProfile dProfile{get;set;}
	[Inject]public _sEggsCountChanged sEggsCountChanged{get;set;}


	protected override void Start()
	{
		base.Start();

		StoreEvents.OnSoomlaStoreInitialized += OnSoomlaStoreInitialized;
		Soomla.Store.SoomlaStore.Initialize(
			new  ut_TurkeyAssets());
		StoreEvents.OnMarketPurchase+=this.onMarketPurchase;

		putEggsToProfile();
	}

	public void onMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra)
	{
		putEggsToProfile();
	}

	void putEggsToProfile()
	{
		VirtualCurrency currency = (VirtualCurrency)StoreInfo.GetItemByItemId (ut_TurkeyAssets.TURKEY_CURRENCY_ITEM_ID);

		dProfile.eggsCount+=currency.GetBalance();
		// Giving minus the balance brings the store count to zero, so the next call adds only eggs
		// bought since.
		StoreInventory.GiveItem(ut_TurkeyAssets.TURKEY_CURRENCY_ITEM_ID, -currency.GetBalance());

		sEggsCountChanged.Dispatch();
	}

	public void OnSoomlaStoreInitialized()
	{
		ut_Logger.Log("Soomla store initialized");
	}


}

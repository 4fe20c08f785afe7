/*
 * Mediates a currency-pack button. It shows the price and amount from the pack description that
 * matches the view's pack type, refreshes them when market prices update, and turns clicks into a
 * buy-currency signal carrying that pack type. Listeners added in OnRegister are removed in
 * OnRemove.
 */
using UnityEngine;
using strange.extensions.injector.api;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

public class bgcw_mBuyGameCurrencyControl : _mBase {

	[Inject]
	public IInjectionBinder injectionBinder{get;set;}

	[Inject]
	public bgcw_vBuyGameCurrencyControl view{get;set;}

	[Inject]
	public _dCurrencyPackDescriptions dCurrencyPackDescriptions{get;set;}

	[Inject]
	public _sMarketPricesUpdated sMarketPriceUpdated{get;set;}

	public override void OnRegister() {
		base.OnRegister();
		view.init();
		view.sClicked.AddListener(onViewClicked);
		sMarketPriceUpdated.AddListener(marketPriceUpdated);
		// Called once directly so the labels are filled before any price update arrives.
		marketPriceUpdated();
	}

	public override void OnRemove() {
		base.OnRemove();
		view.sClicked.RemoveListener(onViewClicked);
		sMarketPriceUpdated.RemoveListener(marketPriceUpdated);
	}

	private void onViewClicked(){
		injectionBinder.GetInstance<bgcw_sBuyGameCurrency>().Dispatch(view.packType);
	}

	private void marketPriceUpdated(){
		currency_pack_desc purchaseVariant = dCurrencyPackDescriptions.packs.Find(x => (x.packType == view.packType));
		view.setMarketPriceAndCurrency(purchaseVariant.MarketPriceAndCurrency);
		view.setAmount(purchaseVariant.amount);
	}
		
}

/*
 * Button view whose OnClick raises sClicked for its mediator, which then pushes the price string
 * and pack amount into the two text labels.
 */
using UnityEngine;
using strange.extensions.signal.impl;
using UnityEngine.UI;

public class bgcw_vBuyGameCurrencyControl : _vBase {

	public ECurrencyPack packType;
	public Text txtPrice;
	public Text txtAmount;

	public Signal sClicked = new Signal();


	public void OnClick(){
		sClicked.Dispatch();
	}

	public void setMarketPriceAndCurrency(string MarketPriceAndCurrency){
		txtPrice.text = MarketPriceAndCurrency;
	}

	public void setAmount(int amount){
		txtAmount.text = amount.ToString();
	}
}

/*
 * Starts a real-money purchase of the currency pack named by the injected pack type. A profile
 * flag blocks a second purchase from starting while one is in progress. The command maps the pack
 * type to its product id, finds the store pack with that item id, and calls Buy on it.
 */
using System;
using UnityEngine;
using Soomla.Store;
using strange.extensions.command.impl;

namespace turkey{
	public class bgcw_cBuyGameCurrency : _cBase{

		[Inject]
		public ECurrencyPack packNumber{get;set;}

		[Inject]
		public _dCurrencyPackDescriptions dCurrencyPackDescriptions{get;set;}

		[Inject]
		public _dProfile dProfile{get;set;}

		public override void Execute(){

			if(!dProfile.realPurchaseInProgress){
				dProfile.realPurchaseInProgress = true;

				currency_pack_desc cpd = dCurrencyPackDescriptions.packs.Find(x => (x.packType == packNumber));
				VirtualCurrencyPack vcp = StoreInfo.CurrencyPacks.Find((x) => (x.ItemId.Equals(cpd.ProductId)) );
				ut_Logger.Log("Sending to google buy: " + vcp.ItemId + "; from PurchaseType = " + ((PurchaseWithMarket)vcp.PurchaseType).MarketItem.ProductId);

				ut_Logger.Log("@@@@@@@@@@@@@@@@@realPurchaseInProgress = true");
				vcp.Buy("");
			}else{
				ut_Logger.Log("Can't start new purchase while old still in progress!!!!!!!!!!");
			}

		}

	}
}

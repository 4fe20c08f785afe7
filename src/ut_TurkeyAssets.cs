/*
 * Describes the Soomla store catalogue: one egg currency, a lifetime no-ads good, a general
 * category with no item ids, and currency packs. The packs come from the game settings. The
 * constructor goes through pack types from small up to _total and adds a pack for each type that
 * has an entry in the settings. Packs fill the three-slot array in that order. GetCurrencyPacks
 * returns the array as it is, so slots with no matching entry stay null.
 */
using System.Collections.Generic;
using Soomla;
using Soomla.Store;

public class ut_TurkeyAssets: IStoreAssets
{
	public const string TURKEY_CURRENCY_ITEM_ID = "currency_eggs";
	public const string NO_ADS_LIFETIME_PRODUCT_ID= "trytofly.no_ads";

	/// <summary>
	/// The item id string equals TURKEY_CURRENCY_ITEM_ID, which every pack below uses as its
	/// currency id.
	/// </summary>
	public static VirtualCurrency TURKEY_CURRENCY = new VirtualCurrency(
	                                                "Eggs", string.Empty, "currency_eggs");//currency_eggs


	public static VirtualCategory GENERAL_CATEGORY = new VirtualCategory(
		"General", new List<string>(new string[]{}));


	public static VirtualGood NO_ADS_LTVG = new LifetimeVG(
		//name          		   //description       //item id
		"No Ads", 				"No More Ads!" ,  "no_ads",


		new PurchaseWithMarket	//id on market		price
		(NO_ADS_LIFETIME_PRODUCT_ID, 0.99)
		);


	private VirtualCurrencyPack[] vcps=new VirtualCurrencyPack[3];

	public ut_TurkeyAssets()
	{
		int index=0;
		for (ECurrencyPack packType=ECurrencyPack.small;packType<ECurrencyPack._total;packType++)
		{
			currency_pack_desc cp=gl_GameManager.p_gameSettings.currencyPacks.Find(x=>x.packType==packType);
			if (cp!=null)
			{
				// Each pack is named by its amount as text, and its market product id is also its
				// item id.
				vcps[index]=new VirtualCurrencyPack(
					//name,		   //desc    //product id    //product amount	//currency id  //market purchase asset                        ,price
					cp.amount.ToString(), 	string.Empty, cp.ProductId,		cp.amount,					TURKEY_CURRENCY_ITEM_ID,	new PurchaseWithMarket(cp.ProductId, cp.price));
				ut_Logger.Log("Registered product "+vcps[index].ItemId);
				index++;
			}
		}
	}


	//IStoreAssets methods

	public int GetVersion() { return 11; }
	public VirtualCurrency[] GetCurrencies() {
		return new VirtualCurrency[]{TURKEY_CURRENCY};
	}
	
	public VirtualGood[] GetGoods() {
		return new VirtualGood[] { NO_ADS_LTVG };
	}
	
	public VirtualCurrencyPack[] GetCurrencyPacks() {
		return vcps;
	}
	
	public VirtualCategory[] GetCategories() {
		return new VirtualCategory[]{ GENERAL_CATEGORY };
	}
}

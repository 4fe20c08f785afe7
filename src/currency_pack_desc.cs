using System;

/// <summary>
/// A pack of eggs sold for real money in the currency shop.
/// </summary>
[Serializable]
public class currency_pack_desc
{
	public ECurrencyPack packType;
	public string ProductId;
	public int amount;
	public double price;
	/// <summary>
	/// The price as the store shows it.
	/// </summary>
	public string MarketPriceAndCurrency;
}

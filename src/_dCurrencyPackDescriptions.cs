/*
 * A plain data holder for a list of currency pack descriptions.
 */
using UnityEngine;
using System.Collections.Generic;

public class _dCurrencyPackDescriptions {
	public List<currency_pack_desc> packs;
}

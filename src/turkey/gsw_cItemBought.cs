/*
 * Buys a shop item with eggs. A weapon goes up one level, where level -1 means not owned. A buff
 * gains its pack of charges. The purchase is logged to analytics, the profile is stored, and
 * sEggsCountChanged lets the shop rows redraw.
 */
namespace turkey
{
	/// <summary>
	/// Buys the item with eggs: a weapon bought or raised one level, or a buff's charges raised. Without
	/// enough eggs the not-enough-money window opens.
	/// </summary>
	public class gsw_cItemBought : _cBase
	{
		[Inject] public EEventType item { get; set; }
		[Inject] public _dProfile dProfile { get; set; }
		[Inject] public _dWeaponDescriptions dWeaponDescriptions { get; set; }
		[Inject] public _dBuffDescriptions dBuffDescriptions { get; set; }
		[Inject] public IAnalytics analytics { get; set; }
		[Inject] public _sEggsCountChanged sEggsCountChanged { get; set; }
		[Inject] public gsw_sNotEnoughMoney sNotEnoughMoney { get; set; }

		public override void Execute()
		{
			if (gsw_dShopState.isWeapon(item))
			{
				EWeaponType id = gsw_dShopState.getWeapon(item);
				weapon_desc wd = dWeaponDescriptions.weapons.Find(x => x.id == id);
				weapon_state ws = dProfile.weaponStates.Find(x => x.id == id);

				// The last upgrade has nothing left to buy.
				if (ws.level + 1 >= wd.upgrades.Count)
				{
					return;
				}
				// For a weapon not owned, level -1 makes this the buy price in upgrades[0]. With
				// four upgrades, a level 2 weapon pays upgrades[3] and is then maxed.
				if (!spend(wd.upgrades[ws.level + 1].price))
				{
					return;
				}

				ws.level++;
				// A new level of 0 means the weapon was just bought, not upgraded.
				if (ws.level == 0)
				{
					analytics.SendDesignEvent(EAnalyticsIDs.WeaponBuys[(int)id]);
				}
				else
				{
					analytics.SendDesignEvent(EAnalyticsIDs.WeaponUpgrades[(int)id] + ws.level);
				}
			}
			else
			{
				EBuffType type = gsw_dShopState.getBuff(item);
				buff_desc bd = dBuffDescriptions.buffs.Find(x => x.type == type);
				buff_state bs = dProfile.buffStates.Find(x => x.type == type);

				if (!spend(bd.price))
				{
					return;
				}

				bs.charges += bd.charges;
				// The event id carries the charges owned after the purchase.
				analytics.SendDesignEvent(EAnalyticsIDs.BuffBuys[(int)type] + bs.charges);
			}

			_dProfile.store(dProfile);
			sEggsCountChanged.Dispatch();
		}

		private bool spend(int price)
		{
			// Eggs equal to the price are enough. With fewer, nothing is taken and the
			// not-enough-money window is asked for.
			if (dProfile.eggsCount < price)
			{
				sNotEnoughMoney.Dispatch();
				return false;
			}
			dProfile.eggsCount -= price;
			return true;
		}
	}
}

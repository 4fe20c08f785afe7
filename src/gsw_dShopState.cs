/// <summary>
/// The shop item whose control is shown, and which weapon, buff and control an item stands for.
/// </summary>
public class gsw_dShopState
{
	public EEventType selectedItem = EEventType._UNDEFINED;

	public static bool isWeapon(EEventType item)
	{
		return item >= EEventType.GSW_GUNSELECTED && item <= EEventType.GSW_CANNONSELECTED;
	}

	public static EWeaponType getWeapon(EEventType item)
	{
		return EWeaponType.gun + (item - EEventType.GSW_GUNSELECTED);
	}

	public static EBuffType getBuff(EEventType item)
	{
		return EBuffType.poison + (item - EEventType.GSW_POISONSELECTED);
	}

	public static EEntityType getControl(EEventType item)
	{
		if (isWeapon(item))
		{
			return EEntityType.gsw_vBuyWeaponControl_Gun + (item - EEventType.GSW_GUNSELECTED);
		}
		return EEntityType.gsw_vBuyBuffControl_Poison + (item - EEventType.GSW_POISONSELECTED);
	}
}

using System.Collections.Generic;

/// <summary>
/// The weapons owned in this game, ordered by id, and the one in hand.
/// </summary>
public class gm_dWeapons
{
	public List<gm_dWeaponState> weapons = new List<gm_dWeaponState>();

	public gm_dWeaponState currentWeapon;
}

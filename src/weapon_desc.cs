using System;
using System.Collections.Generic;

/// <summary>
/// A weapon, with one upgrade entry for each level it can have.
/// </summary>
[Serializable]
public class weapon_desc
{
	public EWeaponType id;
	public EEntityType buttonEntityType;
	public ESoundFXCategory shotSoundsCategory;
	public ESoundFXCategory reloadSoundsCategory;
	public List<weapon_upgrade_desc> upgrades;
}

/// <summary>
/// A weapon level: what it costs in the shop and how it shoots.
/// </summary>
[Serializable]
public class weapon_upgrade_desc
{
	public int price;
	public int damage;
	/// <summary>
	/// Above 0 a shot hits every turkey in this circle.
	/// </summary>
	public float damageRadius;
	public int bulletsInClip;
	/// <summary>
	/// Clip and reserve together.
	/// </summary>
	public int totalBullets;
	/// <summary>
	/// Milliseconds.
	/// </summary>
	public int reloadTime;
}

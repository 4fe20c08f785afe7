/// <summary>
/// Weapon kinds gun = 1, shotgun = 2, cannon = 3, the same order used for the weapon arrays in
/// EAnalyticsIDs.
/// </summary>
public enum EWeaponType
{
	_undefined = 0,
	
	gun,
	
	shotgun,
	cannon,
	
	_total
}

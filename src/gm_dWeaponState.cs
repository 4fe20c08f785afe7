/// <summary>
/// Holds the runtime state of one weapon: its description, level, ammo counts and reload flag.
/// </summary>
public class gm_dWeaponState
{ 
	public weapon_desc desc;

	public int level;
	public int totalBulletsCount;
	public int bulletsInClip;
	
	public bool reloading;	
}

/// <summary>
/// Turkey animation states fly, dmg and dead as 1 to 3; total is 4.
/// </summary>
public enum ETurkeyAnimation
{
	undefined=0,
	
	fly,
	dmg,
	dead,
	
	total
}

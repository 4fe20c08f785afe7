using System;

/// <summary>
/// A buff: its button and carried entities, its shop price and how it acts.
/// </summary>
[Serializable]
public class buff_desc
{
	public EBuffType type;
	public EEntityType buttonEntityType;
	public EEntityType carryableEntityType;

	public int price;
	/// <summary>
	/// Charges one purchase gives.
	/// </summary>
	public int charges;

	/// <summary>
	/// Milliseconds between shots; the lifetime for the extinguisher and the fan.
	/// </summary>
	public int delayBetweenShots;
	public int shotsCount;
	public int damagePerShot;

	public float turkeySpeedAddition;
	public float turkeySpeedMultiplier = 1f;
}

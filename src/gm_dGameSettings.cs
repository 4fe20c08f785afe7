using System.Collections.Generic;

/// <summary>
/// Settings of the game being played: the turkey types and armour, and either the level (ld) or the
/// survival description (sd); the other one is null.
/// </summary>
public class gm_dGameSettings
{
	public List<turkey_desc> turkeys;

	public int colanderHPs;
	public int bucketHPs;
	public int auraHPs;
	public int reactiveSpeedAddition;

	public level_desc ld;
	public survival_desc sd;

	public void reset()
	{
		turkeys = null;
		colanderHPs = 0;
		bucketHPs = 0;
		auraHPs = 0;
		reactiveSpeedAddition = 0;
		ld = null;
		sd = null;
	}
}

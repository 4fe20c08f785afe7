using System;

/// <summary>
/// A turkey due at a time of the game, in milliseconds.
/// </summary>
[Serializable]
public class turkey_fly_desc
{
	public int time;
	public ETurkeyType type;
}

using System;

/// <summary>
/// What a new profile starts with.
/// </summary>
[Serializable]
public class default_profile
{
	public int eggs_count;
	/// <summary>
	/// The first levels open from the start.
	/// </summary>
	public int available_levels;
}

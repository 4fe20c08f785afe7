using System;

/// <summary>
/// A turkey type of a survival block, with its chance out of 10000.
/// </summary>
[Serializable]
public class turkey_spawn_desc
{
	public ETurkeyType type;
	public int chance;
}

using System;
using System.Collections.Generic;

/// <summary>
/// The survival game: its scene, lives, paths, the blocks chosen by scores and the timed turkeys.
/// </summary>
[Serializable]
public class survival_desc
{
	public string sceneName = "survival";
	public int livesCount;
	public List<EEntityType> availablePaths;
	public List<survival_block_desc> blocks;
	public List<turkey_fly_desc> timedTurkeys;
}

/*
 * Keeps a list of buff states; reset empties that same list in place.
 */
using System.Collections.Generic;

public class gm_dBuffs
{	
	public List <gm_dBuffState> buffs = new List<gm_dBuffState>();

	public void reset()
	{
		buffs.Clear();
	}
}

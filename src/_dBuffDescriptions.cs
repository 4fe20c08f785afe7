/*
 * Holds the list of buff descriptions; the list stays null until assigned.
 */
using System.Collections.Generic;

public class _dBuffDescriptions
{
	public List<buff_desc> buffs;
}

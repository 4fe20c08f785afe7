/*
 * Holds the list of level descriptions; the list is null until it is set.
 */
using System.Collections.Generic;
using UnityEngine;
using FullSerializer;

public class _dLevelDescriptions
{
	public List<level_desc> levels;
}

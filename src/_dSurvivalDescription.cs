/*
 * Holds the survival_desc that mm_cPlaySurvival reads the survival scene name from.
 */
using UnityEngine;

public class _dSurvivalDescription
{
	public survival_desc desc;
	
	public _dSurvivalDescription()
	{

	}
}

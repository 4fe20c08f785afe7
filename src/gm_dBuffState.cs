/*
 * Pairs a buff description with its current number of charges.
 */
using UnityEngine;

public class gm_dBuffState
{
	public buff_desc desc;
	
	public int charges;	
}

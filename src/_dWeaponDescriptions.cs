/*
 * Holds the list of weapon descriptions, which is null until assigned.
 */
using System.Collections.Generic;
using FullSerializer;
using turkey;
using UnityEngine;


public class _dWeaponDescriptions
{ 
	public List<weapon_desc> weapons;
}

/*
 * Serializable pairing of a music category with the clips that su_vSoundManager picks from at
 * random.
 */
using UnityEngine;

using System.Collections.Generic;

[System.Serializable]
public class music_desc
{
	
	public EMusicCategory 				mCategory;
	
	public List<AudioClip>				clips;
}

/*
 * Serializable pairing of a sound-effect category with the clips that su_vSoundManager picks from
 * at random.
 */
using UnityEngine;

using System.Collections.Generic;

[System.Serializable]
public class soundfx_desc
{
	
	public ESoundFXCategory 			sCategory;
	
	public List<AudioClip> 				clips;
}

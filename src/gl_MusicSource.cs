/*
 * Creates a child GameObject under the given object with a looping AudioSource that starts at
 * volume zero, so su_vSoundManager can fade music in from silence.
 */
using UnityEngine;

//holds music source for different categories;
[System.Serializable]
public class gl_MusicSource
{
	public EMusicCategory				mType;
	public AudioSource					source;
	
	public gl_MusicSource(GameObject go)
	{
		mType = EMusicCategory._undefined;
		
		GameObject srcGO = new GameObject();
		srcGO.transform.parent = go.transform;
		
		source = srcGO.AddComponent<AudioSource>();
		
		//start muted;
		source.volume = 0.0f;
		source.loop = true;
	}
}

/*
 * Preloads scenes additively, one at a time, and keeps each scene's root under a shared cacheRoot
 * object. loadingComplete turns true after every listed scene is stored. getScene hands out a
 * fresh clone for pre-cached names. For pre-initialized names it hands out the cached object
 * itself and drops it from the cache.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;


using turkey;


public class su_vScenesCache : _vBase
{
	/// <summary>
	/// Maps each scene name to its detached root object.
	/// </summary>
	Dictionary<string, GameObject> cachedLevels = new Dictionary<string, GameObject>();
	GameObject cacheRoot;

	[HideInInspector]
	public bool loadingComplete;

	public override void init()
	{
		base.init();

		StartCoroutine( load() );
	}

	IEnumerator load()
	{
		GameObject sceneRoot = null;

		cacheRoot = new GameObject("cacheRoot");

		List<string> scenesToCache = new List<string>();

		scenesToCache.AddRange( gl_GameManager.p_instance.preCachedForms );
		scenesToCache.AddRange( gl_GameManager.p_instance.preInitializedForms );

		foreach( string sceneName in scenesToCache )
		{
			StartCoroutine( loadLevel( sceneName ) );

			// Waits until loadLevel has stored this scene before starting the next, so additive
			// loads never overlap.
			while( !cachedLevels.TryGetValue( sceneName, out sceneRoot ) )
			{
				yield return null;
			}
		}

		loadingComplete = true; 
	}

	IEnumerator loadLevel( string name )
	{
		Application.LoadLevelAdditive( name );
		
		while( Application.isLoadingLevel )
		{
			yield return null;
		}
		
		// Relies on the loaded scene having an object named exactly like the scene with at least
		// one child; that first child is kept and the wrapper destroyed.
		GameObject go = GameObject.Find( name );
		GameObject root = go.transform.GetChild(0).gameObject;
		
		ut_Logger.Log( root.name );
		
		root.transform.SetParent( cacheRoot.transform );

		Destroy( go );

		// Dictionary.Add throws if the name is already cached, so a name listed twice across both
		// lists fails here.
		cachedLevels.Add( name, root );
	}
	
	/// <summary>
	/// Returns null for names not cached. A pre-initialized name works once, because its entry is
	/// removed and unparented; later calls return null. Other names clone the cached template each
	/// time and leave it in place.
	/// </summary>
	public GameObject getScene( string name )
	{		
		GameObject go;

		if( cachedLevels.TryGetValue( name, out go ) )
		{
			GameObject scene = go;
	
			if( !gl_GameManager.p_instance.preInitializedForms.Contains( name ) )	
			{
				scene = (GameObject)GameObject.Instantiate( go );
			}
			else
			{
				cachedLevels.Remove( name );
				scene.transform.SetParent( null );
			}
			
			scene.SetActive( true );

			return scene;
		}
		
		return null;
	}
}

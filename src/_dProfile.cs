/*
 * Defines the persistent player profile and the small serializable records inside it, plus the
 * cross-context _dGlobalState. store serializes a profile with FullSerializer into compact JSON
 * and writes it to ut_Prefs under EPersistentId.profile, holding a static lock. load fills the
 * instance it is given in place. It parses saved JSON when a saved profile exists and the game
 * settings do not ask for a reset. Otherwise it builds defaults from
 * gl_GameManager.p_gameSettings, including one level_state per configured level. Both paths then
 * clear the purchase and login flags, so neither carries over between sessions.
 */
using System;
using System.Collections.Generic;
using FullSerializer;
using turkey;
using UnityEngine;

/// <summary>
/// One entry per level in _dProfile.levelStates, at the same index as the configured level in game
/// settings. starsCount starts at 0.
/// </summary>
[Serializable]
public class level_state
{
	public bool isAvailable;
	public int  starsCount;
}        


/// <summary>
/// The default profile gives the gun level 0 and the shotgun and cannon level -1.
/// </summary>
[Serializable]
public class weapon_state
{
	public EWeaponType id;
	public int level;
	
	public weapon_state()
	{
	}
	public weapon_state(EWeaponType id_, int level_)
	{
		id = id_;
		level = level_;
	}
}


/// <summary>
/// Pairs a buff type with its charge count; every default buff starts at 0 charges.
/// </summary>
[Serializable]
public class buff_state
{
	public EBuffType type;
	public int charges;
	
	public buff_state()
	{
	}
	public buff_state(EBuffType type_, int charges_)
	{
		type = type_;
		charges = charges_;
	}
}


[Serializable]
public class _dGlobalState
{
	private int loading_impl;
	
	public int loading
	{
		get { return loading_impl; }
		set { loading_impl = value;}
	}
	
	public int fadeInProgress;
}

/// <summary>
/// Public fields are what FullSerializer writes and reads, so renaming one changes the saved JSON
/// keys. Saved profiles written under the old name will then no longer fill that field.
/// </summary>
[Serializable]
public class _dProfile
{ 
	public float musicVolume;
	public float soundFXVolume;


	public int currentWorldMap;
	public int currentLevel;

	public ELocale defaultLocale;
	public string localesUrl;
	public string localesFile;

	public string   fontsFile;

	public float fadeTime;
	public float guiFadeTime;

	public List <level_state>  levelStates;
	public List <weapon_state> weaponStates;
	public List <buff_state> buffStates;

	public int eggsCount;
	public int continueGameCost;
	public int continueGameLives;
	public float continueGameDelay;

	public List<string> visitedScreens;

	public bool facebookLoggedIn;	// logged into FB flag
	public bool facebookConnected;  // connected to app pages
	public bool facebookLiked;
	public bool facebookPosted;

	public  bool realPurchaseInProgress;

	public int survivalMaxScores;
	public int survivalsCount;

	/// <summary>
	/// Static, so concurrent store calls on any instance queue for the same lock before writing to
	/// ut_Prefs. load does not take it.
	/// </summary>
	static readonly object lock_obj = new object();

	/// <summary>
	/// Serializes to an fsData tree, flattens it to compressed JSON, and only the final prefs write
	/// is inside the lock.
	/// </summary>
	public static void store( _dProfile dProfile)
	{
		fsSerializer serializer = new fsSerializer();
			
		fsData tempData;
		serializer.TrySerialize(dProfile, out tempData); 
	   
		string targetData = fsJsonPrinter.CompressedJson(tempData);
			
		lock(lock_obj)
			ut_Prefs.setString(EPersistentId.profile, targetData);
	}

	/// <summary>
	/// resetProfileOnStart forces the default branch even when saved data exists. On that branch,
	/// fields not set here, such as currentWorldMap and facebookLiked, keep their current values.
	/// </summary>
	public static void load( _dProfile dProfile)
	{
        if (ut_Prefs.hasKey(EPersistentId.profile) && !gl_GameManager.p_gameSettings.resetProfileOnStart)
		{
			string savedData = ut_Prefs.getString(EPersistentId.profile);
			fsSerializer serializer = new fsSerializer();
			fsData data = fsJsonParser.Parse(savedData);
			serializer.TryDeserialize(data, ref dProfile);
		}
		else
		{
			dProfile.musicVolume = 1.0f;
			dProfile.soundFXVolume = 1.0f;

			dProfile.weaponStates = new List<weapon_state>();
			dProfile.weaponStates.Add(new weapon_state(EWeaponType.gun,	     0));
			dProfile.weaponStates.Add(new weapon_state(EWeaponType.shotgun, -1));
			dProfile.weaponStates.Add(new weapon_state(EWeaponType.cannon,  -1));

			dProfile.buffStates = new List<buff_state>();
			dProfile.buffStates.Add(new buff_state(EBuffType.poison, 0));
			dProfile.buffStates.Add(new buff_state(EBuffType.freeze, 0));
            dProfile.buffStates.Add(new buff_state(EBuffType.drone, 0));

			dProfile.currentLevel = 0;

			dProfile.defaultLocale = gl_GameManager.p_gameSettings.defaultLocale;
			dProfile.localesUrl    = gl_GameManager.p_gameSettings.localesUrl;
			dProfile.localesFile   = gl_GameManager.p_gameSettings.localesFile;
			dProfile.fontsFile     = gl_GameManager.p_gameSettings.fontsFile;

			dProfile.guiFadeTime = gl_GameManager.p_gameSettings.guiFadeTime;
			dProfile.fadeTime = gl_GameManager.p_gameSettings.fadeTime;


			dProfile.levelStates = new List<level_state>();

			default_profile defaultProf = gl_GameManager.p_gameSettings.defaultProfile;
            // set eggs count
		    dProfile.eggsCount  = defaultProf.eggs_count;
            

            dProfile.continueGameCost  = gl_GameManager.p_gameSettings.continueGameCost;
            dProfile.continueGameLives = gl_GameManager.p_gameSettings.continueGameLives;
            dProfile.continueGameDelay = gl_GameManager.p_gameSettings.continueGameDelay;

			dProfile.visitedScreens = new List<string>();

			dProfile.facebookConnected = false;

			dProfile.survivalMaxScores = 0;
			dProfile.survivalsCount = 0;

			for (int i = 0; i < gl_GameManager.p_gameSettings.levels.Count; i++)
			{
				level_state state = new level_state();
				// A level is available when its index is below available_levels. With
				// available_levels 2 and five levels, indices 0 and 1 are available and 2 to 4 are
				// not.
				state.isAvailable = i >= defaultProf.available_levels ?  false : true;
				dProfile.levelStates.Add(state);
			}
		}

		// This runs after both branches, so a saved true value is overwritten on every load.
		dProfile.realPurchaseInProgress = false;
		// NEVER keep this flag between sessions
		dProfile.facebookLoggedIn = false;
	}
}

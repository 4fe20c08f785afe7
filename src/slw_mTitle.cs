/*
 * On registration, initializes the injected title view, then shows the profile's current level
 * plus one on it.
 */
using strange.extensions.command.impl;
using UnityEngine;
using strange.extensions.mediation.impl;

public class slw_mTitle : _mBase
{
	[Inject]
	public slw_vTitle view { get; set; }

	[Inject]
	public _dProfile dProfile { get; set; }

	public override void OnRegister ()
	{
		base.OnRegister ();
		
		view.init();
		view.SetLevelNumber(dProfile.currentLevel + 1);
	}

	public override void OnRemove ()
	{
		base.OnRemove();
	}
}

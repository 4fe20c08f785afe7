/*
 * Mediator that initialises the survival info panel and shows the lives count from the survival
 * settings once, on registration. OnRemove has nothing to undo.
 */
using UnityEngine;
using strange.extensions.signal.impl;

using turkey;
using turkey.gl;


public class ssw_mSurvivalInfoPanel : 
_mBase
{

	[Inject]
	public ssw_vSurvivalInfoPanel view { get; set; }
	
	[Inject]
	public gm_dGameSettings dGameSettings{ get; set;}
	
	public override void OnRegister ()
	{
		base.OnRegister ();
		
		view.init ();
		view.SetAmount(dGameSettings.sd.livesCount);

	}
	
	public override void OnRemove ()
	{
	}

}

/*
 * Receives a turkey view by injection; its register and remove hooks are empty.
 */
using UnityEngine;
using turkey;

public class gm_mTurkeyStatistics : _mBase
{
	[Inject]
	public gm_vTurkey view { get; set; }

	public override void OnRegister()
	{
	}

	public override void OnRemove()
	{
	}
}

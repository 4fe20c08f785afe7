/*
 * Initialises the paths view on register and has nothing to undo on remove.
 */
using strange.extensions.mediation.impl;
using turkey;

public class gm_mPathsManager : _mBase
{
	[Inject]
	public gm_vPathsManager view { get; set; }

	public override void OnRegister()
	{
		view.init();
	}

	public override void OnRemove()
	{

	}
}

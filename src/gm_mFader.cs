/*
 * When any turkey reaches the goal, the full-screen fader flashes in that turkey's colour; the
 * handler casts the payload to gm_vTurkey to read it.
 */
using turkey;

public class gm_mFader : _mBase
{
	[Inject]
	public gm_vFader view { get; set; }

	[Inject]
	public gm_sTurkeyReachedGoal sTurkeyReachedGoal { get; set; }

	public override void OnRegister()
	{
		view.init();

		sTurkeyReachedGoal.AddListener(turkeyReachedGoal);
	}

	public override void OnRemove()
	{
		sTurkeyReachedGoal.RemoveListener(turkeyReachedGoal);
	}

	private void turkeyReachedGoal(I_gm_vTurkey ivTurkey)
	{
		view.blink(((gm_vTurkey)ivTurkey).selfDesc.color);
	}
}

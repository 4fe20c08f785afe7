/*
 * Mediator for a single turkey. It re-broadcasts the view's goal-reached and became-visible events
 * as game-wide signals that carry this view. It pauses and resumes the view on the pause and start
 * signals. It announces the turkey's destruction when it is removed.
 */
using UnityEngine;
using turkey;

public class gm_mTurkey : _mBase
{
	[Inject]
	public gm_vTurkey view { get; set; }

	[Inject]
	public gm_sTurkeyDestroyed sTurkeyDestroyed { get; set; }

	[Inject]
	public gm_sTurkeyReachedGoal sTurkeyReachedGoal { get; set; }

	[Inject]
	public gm_sTurkeyBecomesVisible sTurkeyBecomesVisible { get; set; }

	[Inject]
	public gm_sPauseGame sPauseGame { get; set; }

	[Inject]
	public gm_sStartGame sStartGame { get; set; }

	public override void OnRegister()
	{
		view.init();

		view.sReachedGoal.AddListener(reachedGoal);
		view.sBecomesVisible.AddListener(becomesVisible);

		sPauseGame.AddListener(pauseGame);
		sStartGame.AddListener(unPauseGame);
	}

	public override void OnRemove()
	{
		view.sReachedGoal.RemoveListener(reachedGoal);
		view.sBecomesVisible.RemoveListener(becomesVisible);

		sPauseGame.RemoveListener(pauseGame);
		sStartGame.RemoveListener(unPauseGame);

		// Sent from removal, after this mediator has stopped listening, so listeners hear of the
		// turkey leaving whatever removed it.
		sTurkeyDestroyed.Dispatch(view);
	}

	private void becomesVisible()
	{
		sTurkeyBecomesVisible.Dispatch(view);
	}

	private void reachedGoal()
	{
		sTurkeyReachedGoal.Dispatch(view);
	}

	private void pauseGame()
	{
		view.setPause(true);
	}

	private void unPauseGame()
	{
		view.setPause(false);
	}
}

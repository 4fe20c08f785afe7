/*
 * Mediator that connects a buff button view to the game's signals. A click fires the button's buff
 * at the turkeys on screen. A charge update for this buff type is stored and shown. An activation
 * of this buff type starts the view's progress fill. When that fill ends and no charges are left,
 * the button is destroyed. Pause and start signals pause and resume the fill, and every listener
 * added in OnRegister is removed in OnRemove.
 */
using strange.extensions.injector.api;
using turkey;
using UnityEngine;

public class gm_mBuffButton : _mBase
{
	/// <summary>
	/// Starts at -1 so that a finished fill cannot destroy the button before any charge update for
	/// this buff type has arrived, because only exactly 0 counts as empty.
	/// </summary>
	private int chargesCount = -1;

	[Inject]
	public IInjectionBinder injectionBinder { get; set; }

	[Inject]
	public gm_vBuffButton view { get; set; }

	[Inject]
	public gm_sBuffChargesChanged sBuffChargesChanged { get; set; }

	[Inject]
	public gm_dBuffs dBuffs { get; set; }

	[Inject]
	public gm_sBuffActivated sBuffActivated { get; set; }

	[Inject]
	public gm_sPauseGame sPauseGame { get; set; }

	[Inject]
	public gm_sStartGame sStartGame { get; set; }

	public override void OnRegister()
	{
		base.OnRegister();

		// Runs before any listener is added; it moves the button under its named grid.
		view.init();

		view.sClicked.AddListener(onClicked);
		view.sProgressFilled.AddListener(progressFilled);

		sBuffChargesChanged.AddListener(onBuffChargesChanged);
		sBuffActivated.AddListener(buffActivated);
		sPauseGame.AddListener(pauseGame);
		sStartGame.AddListener(unPauseGame);
	}

	public override void OnRemove()
	{
		base.OnRemove();

		view.sClicked.RemoveListener(onClicked);
		view.sProgressFilled.RemoveListener(progressFilled);

		sBuffChargesChanged.RemoveListener(onBuffChargesChanged);
		sBuffActivated.RemoveListener(buffActivated);
		sPauseGame.RemoveListener(pauseGame);
		sStartGame.RemoveListener(unPauseGame);
	}

	private void onClicked()
	{
		invokeBuff(view.buffType, gameObject, injectionBinder);
	}

	/// <summary>
	/// Static so that gm_cTurkeyHit can fire a buff that a turkey carries without a button. It
	/// gathers the turkeys on screen relative to gameObject and dispatches the matching signal from
	/// the binder. A buff type with no case here does nothing.
	/// </summary>
	public static void invokeBuff(EBuffType buffType, GameObject gameObject, IInjectionBinder injectionBinder)
	{
		var turkeys = ut_UnityEngine.getTurkeysOnScreen(gameObject);

		switch (buffType)
		{
			case EBuffType.poison:
				injectionBinder.GetInstance<gm_sPoison>().Dispatch(turkeys);
				break;
			case EBuffType.freeze:
				injectionBinder.GetInstance<gm_sFreeze>().Dispatch(turkeys);
				break;
			case EBuffType.drone:
				injectionBinder.GetInstance<gm_sDrone>().Dispatch(turkeys);
				break;
			case EBuffType.extinguisher:
				injectionBinder.GetInstance<gm_sExtinguisher>().Dispatch(turkeys);
				break;
			case EBuffType.fan:
				injectionBinder.GetInstance<gm_sFan>().Dispatch(turkeys);
				break;
		}
	}

	private void onBuffChargesChanged(EBuffType buffType, int chargesCount_)
	{
		// Charge and activation signals reach every buff button, so each one reacts only to its
		// own buff type.
		if (buffType == view.buffType)
		{
			chargesCount = chargesCount_;
			view.setChargesCount(chargesCount);
		}
	}

	private void progressFilled()
	{
		// The button stays while charges remain, and the fill animation finishes before the last
		// charge removes it.
		if (chargesCount == 0)	// Last charge of buff
		{
			Destroy(view.gameObject);
		}
	}

	private void buffActivated(EBuffType buffType, float duration)
	{
		if (buffType == view.buffType)
		{
			view.fillProgress(duration);
		}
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

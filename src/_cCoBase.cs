using System.Collections;
using UnityEngine;

/// <summary>
/// A command that runs a routine over several frames on its context's coroutines manager. It stays
/// retained until the routine ends.
/// </summary>
public abstract class _cCoBase : _cRetainableBase
{
	[Inject] public CoroutinesManager coManager { get; set; }

	public override void Execute()
	{
		Retain();
		coManager.StartCoroutine(run());
	}

	private IEnumerator run()
	{
		yield return coManager.StartCoroutine(routine());
		Release();
	}

	protected abstract IEnumerator routine();

	/// <summary>
	/// Waits the given seconds of game frames.
	/// </summary>
	protected IEnumerator delay(float seconds)
	{
		for (float t = 0f; t < seconds; t += Time.deltaTime)
		{
			yield return null;
		}
	}

	/// <summary>
	/// Starts the window's GUI fade-out and waits as long as it lasts.
	/// </summary>
	protected IEnumerator doAndWaitGuiFade(_sGUIFade sGUIFade, float time)
	{
		sGUIFade.Dispatch();
		yield return coManager.StartCoroutine(delay(time));
	}
}

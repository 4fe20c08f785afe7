using System.Collections;

/// <summary>
/// A command that loads a form. While one load runs (dGlobalState.loading above 0) a new one is
/// refused, so a double click never opens a form twice.
/// </summary>
public abstract class _cBlockingLoaderBase : _cCoBase
{
	[Inject] public _dGlobalState dGlobalState { get; set; }

	public override void Execute()
	{
		if (dGlobalState.loading > 0)
		{
			ut_Logger.Log(GetType().Name + " refused: a load is running");
			return;
		}
		dGlobalState.loading++;
		base.Execute();
	}

	/// <summary>
	/// Loads the form, waits until it is there, then ends the load and releases the command.
	/// </summary>
	protected IEnumerator blockingLoad(string form)
	{
		gl_GameManager.loadForm(form);

		while (gl_GameManager.getForm(form) == null)
		{
			yield return null;
		}

		dGlobalState.loading--;
		Release();
	}

	/// <summary>
	/// Fades the screen to black and waits for the fade's end.
	/// </summary>
	protected IEnumerator waitFade(_sFade sFade, _sFadeComplete sFadeComplete)
	{
		bool complete = false;
		System.Action onComplete = () => complete = true;
		sFadeComplete.AddListener(onComplete);

		sFade.Dispatch(1f);

		while (!complete)
		{
			yield return null;
		}

		sFadeComplete.RemoveListener(onComplete);
	}
}

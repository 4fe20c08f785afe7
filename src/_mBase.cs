using UnityEngine.UI;
using strange.extensions.mediation.impl;

/// <summary>
/// Base of every mediator. Its register shows the view's ut_Text labels in the current locale, and
/// again each time the locale changes.
/// </summary>
public class _mBase : Mediator
{
	[Inject] public _dLocalizer dLocalizer { get; set; }
	[Inject] public _sLocaleChanged sLocaleChanged { get; set; }

	public override void OnRegister()
	{
		sLocaleChanged.AddListener(localize);
		localize();
	}

	public override void OnRemove()
	{
		sLocaleChanged.RemoveListener(localize);
	}

	/// <summary>
	/// Hidden labels are included, so they show the right text when they appear.
	/// </summary>
	protected void localize()
	{
		foreach (ut_Text t in GetComponentsInChildren<ut_Text>(true))
		{
			Text label = t.GetComponent<Text>();
			if (label != null && !string.IsNullOrEmpty(t.origText))
			{
				label.text = dLocalizer.getText(t.origText);
			}
		}
	}
}

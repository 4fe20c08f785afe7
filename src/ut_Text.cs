using UnityEngine;

/// <summary>
/// Put beside a label's Text: origText is the locale key the mediator shows it in.
/// </summary>
public class ut_Text : MonoBehaviour
{
	public string origText;
}

/*
 * Fades a CanvasGroup found on the grandparent object, using DOTween.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using turkey;

public class _vGUIFader : _vBase
{
	#region Public Fields
	public bool doFadeIn = true;
	#endregion Public Fields
	
	#region Private Fields
	private CanvasGroup cg;
	#endregion Private Fields
	
	#region Public Methods
	public override void init()
	{
		// The group sits two levels up, on transform.parent.parent. One is added if missing, and
		// it starts fully transparent.
		cg = transform.parent.parent.GetComponent<CanvasGroup>();
		if (cg == null)
		{
			cg = transform.parent.parent.gameObject.AddComponent<CanvasGroup>();
		}
		
		cg.alpha = 0f;
	}
	
	public void fade(float targetValue, float time)
	{
		cg.DOFade(targetValue, time);
	}
	#endregion Public Methods
}

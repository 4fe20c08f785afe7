/*
 * View for a buff button. It moves itself under a sibling grid named in guiGridName and shows the
 * charge count. Its tweened progress fill shows an unavailable overlay until the fill completes,
 * then hides it and raises sProgressFilled.
 */
using DG.Tweening;
using strange.extensions.signal.impl;
using turkey;
using UnityEngine;
using UnityEngine.UI;

public class gm_vBuffButton : _vBase
{
	public EBuffType buffType;
	public string guiGridName;

	public Text chargesCount;

	public Image pbFront;
	public Image imgUnavailable;

	[HideInInspector]
	public Signal sClicked = new Signal();
	[HideInInspector]
	public Signal sProgressFilled = new Signal();

	/// <summary>
	/// Null whenever no fill is running, so setPause then does nothing.
	/// </summary>
	private Tweener tweener = null;

	public void OnClick()
	{
		sClicked.Dispatch();
	}

	public override void init()
	{
		// FindChild searches only the parent's direct children by name.
		Transform t = transform.parent.FindChild(guiGridName);
		transform.SetParent(t);
	}

	public void setChargesCount(int count)
	{
		chargesCount.text = count.ToString();
	}

	public void fillProgress(float time)
	{
		imgUnavailable.gameObject.SetActive(true);

		// Reset so that every activation fills from empty over the given time.
		pbFront.fillAmount = 0f;
		tweener = DOTween.To(() => pbFront.fillAmount, x => pbFront.fillAmount = x, 1f, time)
		.OnComplete(() =>
		{
			imgUnavailable.gameObject.SetActive(false);
			sProgressFilled.Dispatch();

			tweener = null;
		});
	}

	public void setPause(bool pause)
	{
		if (tweener != null)
		{
			if (pause)
			{
				tweener.Pause();
			}
			else
			{
				tweener.Play();
			}
		}
	}
}

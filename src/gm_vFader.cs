/*
 * Flashes a full-screen overlay: blink shows the given colour at half opacity at once, then fades
 * it to transparent over half a second and deactivates the object.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class gm_vFader : _vBase
{
	public Image fader;
	Tweener ct = null;

	public void blink(Color color)
	{
		// Completing the running tween runs its OnComplete, which either starts the fade-out tween
		// (a new ct) or clears ct. The loop therefore ends once the whole chain has finished, and
		// the new flash starts cleanly.
		while (ct != null)
		{
			ct.Complete();
		}

		gameObject.SetActive(true);
		color.a = 0f;
		fader.color = color;

		ct = fader.DOFade(.5f, 0f).OnComplete(() => {

			ct = fader.DOFade(0f, .5f).SetEase(Ease.InCubic).OnComplete(() => {

				gameObject.SetActive(false);
				ct = null;
			});
		});
	}

	void fadeOut()
	{
		ct = fader.DOFade(0f, .5f).SetEase(Ease.InCubic).OnComplete(() => {
			
			gameObject.SetActive(false);
			ct = null;
		});
	}

	void hide()
	{
		gameObject.SetActive(false);
		ct = null;
	}
}

/*
 * A weapon button that shows the bullet count as text and a fill bar, and dispatches sClicked on
 * click. During reload the bar is locked while a tween refills it. init moves the button into a
 * named grid under a named toggle group.
 */
using strange.extensions.signal.impl;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class gm_vWeaponButton : _vBase {
	public EWeaponType weaponType;
	public string guiGridName;
	public string toggleGroupName;
	public Text bulletsCount;
	public Image pbFront;
	public Image imgUnavailable;

	public Signal sClicked = new Signal();

	private Tweener tweener;
	private bool pbLocked;

	public void OnClick() {
		sClicked.Dispatch();
	}

	public override void init() {
		Transform toggleGroup = transform.parent.FindChild(toggleGroupName);
		Transform guiGrid = toggleGroup.FindChild(guiGridName);
		transform.SetParent(guiGrid);
		Toggle toggle = GetComponentInChildren<Toggle>();
		toggle.group = toggleGroup.GetComponent<ToggleGroup>();
	}

	public bool p_pbLocked { get { return pbLocked; } }

	/// <summary>
	/// For example, 3 of 12 bullets gives a fill of 0.25; the fill is skipped while a refill tween
	/// owns the bar.
	/// </summary>
	public void setBulletsCount(int count, int maxCount) {
		bulletsCount.text = count.ToString();
		if(!pbLocked) {
			pbFront.fillAmount = count / (float)(maxCount);
		}
	}

	/// <summary>
	/// Tweens from the current fill to 1 over time seconds; completion unlocks the bar.
	/// </summary>
	public void fillClip(float time) {
		imgUnavailable.gameObject.SetActive(true);
		pbLocked = true;
		tweener = DOTween.To(() => { return pbFront.fillAmount; }, x => pbFront.fillAmount = x, 1, time).OnComplete(() => {
			pbLocked = false;
			imgUnavailable.gameObject.SetActive(false);
			tweener = null;
		});
	}

	/// <summary>
	/// Does nothing when no refill is running.
	/// </summary>
	public void setPause(bool pause) {
		if(tweener != null) {
			if(pause) {
				TweenExtensions.Pause(tweener);
			} else {
				TweenExtensions.Play(tweener);
			}
		}
	}
}

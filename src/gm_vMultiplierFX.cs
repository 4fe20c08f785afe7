/*
 * Flies a multiplier label to a target over one second while shrinking it and fading its text. On
 * arrival it raises sMoveComplete and destroys itself.
 */
using strange.extensions.signal.impl;
using turkey;
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

public class gm_vMultiplierFX : _vBase
{
	public Signal sMoveComplete = new Signal();

	public void move(GameObject target)
	{
		Vector3 targetPosition = target.transform.position;

		transform.DOMove(targetPosition, 1f).SetEase(Ease.InOutSine).OnComplete(() =>
		{
			sMoveComplete.Dispatch();
			Destroy(gameObject);
		});
		// The scale and fade tweens run alongside the move rather than after it.
		transform.DOScale(.3f, 1f);

		var txt = GetComponentInChildren<Text>();
		DOTween.ToAlpha(() => txt.color, x => txt.color = x, 0f, 1f).SetEase(Ease.InSine);
	}
}

/*
 * Flies a score sprite to a target over one second while shrinking and fading it. On arrival it
 * raises sMoveComplete, whose mediator then credits eggsToAdd, and it destroys itself.
 */
using strange.extensions.signal.impl;
using turkey;
using UnityEngine;

using DG.Tweening;

public class gm_vScoreFX : _vBase
{
	public int eggsToAdd;

	public Signal sMoveComplete = new Signal();

	public void move(GameObject target)
	{
		Vector3 targetPosition = target.transform.position;

		transform.DOMove(targetPosition, 1f).SetEase(Ease.InOutSine).OnComplete(() =>
		{
			sMoveComplete.Dispatch();
			Destroy(gameObject);
		});
		transform.DOScale(.3f, 1f);

		var sp = GetComponentInChildren<tk2dSprite>();
		DOTween.ToAlpha(() => sp.color, x => sp.color = x, 0f, 1f).SetEase(Ease.InSine);
	}
}

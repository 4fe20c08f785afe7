/*
 * Uses DOTween to move the object to endPos at speed units per second, then puts it back at
 * startPos and repeats.
 */
using UnityEngine;
using DG.Tweening;

internal class ut_cloudAnimator:MonoBehaviour
{
	public Vector3 startPos;
	public Vector3 endPos;
	public int speed;

	public void Start()
	{
		// The first move starts from the current position, so it takes that distance divided by
		// speed.
		transform.DOMove(endPos, (transform.position-endPos).magnitude/speed).OnComplete(completeMove);
	}

	void completeMove()
	{
		transform.position=startPos;
		transform.DOMove(endPos, (startPos-endPos).magnitude/speed).OnComplete(completeMove);
	}
}

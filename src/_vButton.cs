/*
 * OnClick raises sClicked, and the mediator reads eventType to choose a signal.
 */
using UnityEngine;
using strange.extensions.signal.impl;
using turkey;

public class _vButton : _vBase
{
	public Signal sClicked = new Signal();
	public EEventType eventType;
	public void OnClick() {
		
		sClicked.Dispatch();
	}
}

/*
 * A pause-button view whose OnClick raises sClicked for its mediator to handle.
 */
using UnityEngine;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.signal.api;
using strange.extensions.signal.impl;

public class gm_vPauseButton : _vBase {

	public Signal sClicked = new Signal();

	public void OnClick() {

		sClicked.Dispatch();
	}
}

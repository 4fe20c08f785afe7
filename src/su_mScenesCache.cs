/*
 * Mediator that starts the scene cache view loading and binds that same view instance for
 * injection elsewhere.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.injector.api;


public class su_mScenesCache : _mBase {

	[Inject] public 
	su_vScenesCache view{ get; set; }
	
	[Inject] public 
	IInjectionBinder injectionBinder{ get; set; }

	
	override public void OnRegister() {
		view.init();
		// Binding the instance means later injections of su_vScenesCache receive this loaded
		// cache.
		injectionBinder.Bind<su_vScenesCache>().ToValue( view );
	}



	override public void OnRemove() {
		
	}
}

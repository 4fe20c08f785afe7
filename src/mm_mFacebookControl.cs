/*
 * Mediates between the Facebook panel view and the Facebook signals and profile flags. Clicks on
 * the view arrive as its own signals and are passed on as the login, like and post signals. Each
 * _sFacebookStateChanged dispatch reapplies dProfile's connected, liked and posted flags through
 * view.setState. The mediator does not change profile state itself.
 */
using strange.extensions.context.api;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using UnityEngine;
using strange.extensions.signal.impl;

public class mm_mFacebookControl : _mBase {

	[Inject] public 
	IInjectionBinder injectionBinder{ get; set; }

	[Inject] public 
	mm_vFacebookControl view{ get; set; }
	 
	[Inject] public 
	_dProfile dProfile{ get; set; }
	
	[Inject] public 
	_sFacebookStateChanged sFacebookStateChanged{ get; set; }
		                                                

	[Inject] public 
	su_sFacebookLogin sFacebookLogin{ get; set; }
	
	[Inject] public 
	su_sFacebookLike sFacebookLike{ get; set; }
	
	[Inject] public 
	su_sFacebookPost sFacebookPost{ get; set; }
	
	
	/// <summary>
	/// Runs view.init before attaching listeners, and finishes with one direct sync so the panel
	/// reflects the profile before any state-change signal arrives.
	/// </summary>
	override public void OnRegister() {
		base.OnRegister();
		
		view.init();
		view.sLoginClicked.AddListener( onLoginClicked );
		view.sLikeClicked.AddListener( onLikeClicked );
		view.sPostClicked.AddListener( onPostClicked );
		
		sFacebookStateChanged.AddListener( facebookStateChanged );
		
		facebookStateChanged();
   }

	/// <summary>
	/// Detaches exactly the four listeners added in OnRegister, so a removed mediator no longer
	/// reacts to clicks or state changes.
	/// </summary>
	override public void OnRemove() {
		base.OnRemove();
		view.sLoginClicked.RemoveListener( onLoginClicked );
		view.sLikeClicked.RemoveListener( onLikeClicked );
		view.sPostClicked.RemoveListener( onPostClicked );
		sFacebookStateChanged.RemoveListener( facebookStateChanged );
	}

	/// <summary>
	/// Reads the three flags fresh from dProfile on each call, so it reflects the latest stored
	/// state.
	/// </summary>
	void facebookStateChanged() {
		view.setState( dProfile.facebookConnected, dProfile.facebookLiked, dProfile.facebookPosted );	
	}
	void onLoginClicked() {
		sFacebookLogin.Dispatch();
	}
	
	void onLikeClicked() {
		sFacebookLike.Dispatch();
	}

	void onPostClicked() {
		sFacebookPost.Dispatch();
	}
}

/*
 * View for the Facebook panel. The public click methods raise plain signals that the mediator
 * listens to, and setState switches button visibility, interactivity and label texts from three
 * flags.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.signal.impl;


public class mm_vFacebookControl : _vBase {

	public GameObject txtLike;
	public GameObject txtLiked;
	public GameObject txtShare;
	public GameObject txtShared;
	public Button     btnLogin;
	public Button     btnPost;
	public Button     btnLike;
	
	
	/// <summary>
	/// Created as field initializers, so listeners can attach before init runs.
	/// </summary>
	public Signal sLoginClicked = new Signal();
	public Signal sPostClicked = new Signal();
	public Signal sLikeClicked = new Signal();
	
	public void onLoginClicked() {
		sLoginClicked.Dispatch();
	}

	public void onPostClicked() {
		sPostClicked.Dispatch();
	}
	
	public void onLikeClicked() {
		sLikeClicked.Dispatch();
	}

	override public void init() {
		base.init();
	}



	/// <summary>
	/// Logged in: the login button hides and the post button shows, locked with the shared label
	/// once posted. Logged out: the reverse, with the share labels left as they were.
	/// </summary>
	public void setState( bool loggedIn, 
	                      bool liked, 
	                      bool posted ) {
		
		if( loggedIn ) {
			btnLogin.gameObject.SetActive( false );
			btnPost.gameObject.SetActive( true );
			if( posted ) {
				btnPost.interactable = false;
				txtShared.SetActive( true );
				txtShare.SetActive( false );
			} else {
				btnPost.interactable = true;
				txtShared.SetActive( false );
				txtShare.SetActive( true );
			}
		} else {
			btnLogin.gameObject.SetActive( true );
			btnPost.gameObject.SetActive( false );
			// Like is locked here; the block below keeps it locked when not logged in, since it
			// then sets interactable to loggedIn, which is false.
			btnLike.interactable = false;
		}
		
		// Applied whether logged in or not. Exactly one of txtLike and txtLiked ends up active;
		// like can be pressed only when logged in.
		if( liked ) {
			btnLike.interactable = false;
			txtLiked.SetActive( true );
			txtLike.SetActive( false );
		} else {
			// Logged in but not yet liked is the only case where like becomes pressable.
			btnLike.interactable = loggedIn;
			txtLiked.SetActive( false );
			txtLike.SetActive( true );
		}
	}
}

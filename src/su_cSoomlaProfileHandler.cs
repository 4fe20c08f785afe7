/*
 * Stays alive after Execute to link the Soomla profile library to the game. It forwards login,
 * like and post requests from signals to the library, and turns the library's login and
 * social-action events into analytics events, profile flags and egg rewards. Each profile change
 * is saved with _dProfile.store and followed by signals so listeners refresh.
 */
using strange.extensions.command.impl;
using Soomla.Profile;
using strange.extensions.signal.impl;

public class su_cSoomlaProfileHandler : _cRetainableBase {
	[Inject]
	public _dProfile dProfile { get; set; }

	[Inject]
	public _sEggsCountChanged sEggsCountChanged { get; set; }

	[Inject]
	public su_sFacebookLogin sFacebookLogin { get; set; }

	[Inject]
	public su_sFacebookLike sFacebookLike { get; set; }

	[Inject]
	public su_sFacebookPost sFacebookPost { get; set; }

	[Inject]
	public IAnalytics analytics { get; set; }

	[Inject]
	public _sFacebookStateChanged sFacebookStateChanged { get; set; }

	private string fbMark = "@@@@@@@@@@@@@@@@@@@@@@@@@@";

	public override void Execute() {
		// Keeps this command alive so the handlers and signal listeners registered below stay
		// attached after Execute returns.
		Retain();

		SoomlaProfile.Initialize();

		ProfileEvents.OnSocialActionCancelled += onSocialActionCancelled;
		ProfileEvents.OnSocialActionFailed += onSocialActionFailed;
		ProfileEvents.OnSocialActionFinished += onSocialActionComplete;
		ProfileEvents.OnLoginFinished += onLoginFinished;
		ProfileEvents.OnLoginFailed += onLoginFailed;
		ProfileEvents.OnLoginCancelled += onLoginCancelled;
		ProfileEvents.OnLoginStarted += onLoginStarted;
		ProfileEvents.OnSoomlaProfileInitialized += onSoomlaProfileInitialized;
		sFacebookLogin.AddListener(facebookLogin);
		sFacebookLike.AddListener(facebookLike);
		sFacebookPost.AddListener(facebookPost);
	}

	/// <summary>
	/// A finished post grants 2500 eggs and keeps facebookPosted true.
	/// </summary>
	private void onSocialActionComplete(Provider provider, SocialActionType actionType, string ProfilePayload) {
		analytics.SendDesignEvent(EAnalyticsIDs.FBPostFinished);
		dProfile.facebookPosted = true;
		dProfile.eggsCount += 2500;
		_dProfile.store(dProfile);
		sFacebookStateChanged.Dispatch();
		sEggsCountChanged.Dispatch();
	}

	/// <summary>
	/// facebookPost sets the flag before the outcome is known; cancel and failure both reset it to
	/// false and save.
	/// </summary>
	private void onSocialActionCancelled(Provider provider, SocialActionType actionType, string ProfilePayload) {
		analytics.SendDesignEvent(EAnalyticsIDs.FBPostCancelled);
		dProfile.facebookPosted = false;
		_dProfile.store(dProfile);
		sFacebookStateChanged.Dispatch();
	}

	private void onSocialActionFailed(Provider provider, SocialActionType actionType, string errorMessage, string ProfilePayload) {
		analytics.SendDesignEvent(EAnalyticsIDs.FBPostFailed);
		dProfile.facebookPosted = false;
		_dProfile.store(dProfile);
		sFacebookStateChanged.Dispatch();
	}

	/// <summary>
	/// Only a login the user started sends analytics and adds the 250-egg bonus; automatic logins
	/// still mark the account connected and logged in.
	/// </summary>
	private void onLoginFinished(UserProfile userProfile, bool autoLogin, string ProfilePayload) {
		if(!autoLogin) {
			analytics.SendDesignEvent(EAnalyticsIDs.FBLoginFinished);
			dProfile.eggsCount += 250;

		}
		dProfile.facebookConnected = true;
		dProfile.facebookLoggedIn = true;
		_dProfile.store(dProfile);
		sFacebookStateChanged.Dispatch();
		sEggsCountChanged.Dispatch();
	}

	/// <summary>
	/// Automatic login failures are silent; user-started ones are logged as critical along with the
	/// library's message.
	/// </summary>
	private void onLoginFailed(Provider provider, string errorMessage, bool autoLogin, string ProfilePayload) {
		if(!autoLogin) {
			analytics.SendDesignEvent(EAnalyticsIDs.FBLoginFailed);
			analytics.LogError(EAnalyticsErrorSeverity.Critical, "FBLoginFailed: " + errorMessage);
		}
	}

	private void onLoginCancelled(Provider provider, bool autoLogin, string ProfilePayload) {
		if(!autoLogin) {
			analytics.SendDesignEvent(EAnalyticsIDs.FBLoginCancelled);
		}
	}

	private void onLoginStarted(Provider provider, bool autoLogin, string ProfilePayload) {
		if(!autoLogin) {
			analytics.SendDesignEvent(EAnalyticsIDs.FBLoginStarted);
		}
	}

	private void onSoomlaProfileInitialized() {
		ut_Logger.Log(fbMark + "onSoomlaProfileInitialized");
	}

	private void facebookLogin() {
		SoomlaProfile.Login(Provider.FACEBOOK, string.Empty);
	}

	/// <summary>
	/// The reward and flag apply right after the Like call, without waiting for any library event.
	/// </summary>
	private void facebookLike() {
		analytics.SendDesignEvent(EAnalyticsIDs.FBLiked);
		SoomlaProfile.Like(Provider.FACEBOOK, "FACEBOOK_PAGE_ID");
		dProfile.facebookLiked = true;
		dProfile.eggsCount += 250;
		_dProfile.store(dProfile);
		sFacebookStateChanged.Dispatch();
		sEggsCountChanged.Dispatch();
	}

	/// <summary>
	/// The posted flag is set and announced before the story is sent; the social-action handlers
	/// then confirm or reset it.
	/// </summary>
	private void facebookPost() {
		analytics.SendDesignEvent(EAnalyticsIDs.FBPostStarted);
		dProfile.facebookPosted = true;
		sFacebookStateChanged.Dispatch();
		SoomlaProfile.UpdateStory(
			Provider.FACEBOOK,
			"The zombies and aliens have retreated to the second sector, and they already don’t seem too horrifying in comparison to the new threat that looms over the inhabitants of this magical city. You are now challenged by a new enemy - a pack of wild, hungry turkeys.",
			"Try to Fly!",
			"Try to Fly",
			"Turkeys attacking!",
			"https://www.facebook.example/trytofly2",
			"http://images.example/assets/images/t2f/256.png",
			string.Empty
		);
	}
}

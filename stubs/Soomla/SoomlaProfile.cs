// Stand-in for the Soomla profile (social sign-in): login, like and story posting. No social
// network is reached; login and story fail unless a test says otherwise. Not the real library.
using System;

namespace Soomla.Profile {
	/// <summary>
	/// Only Facebook is listed; the real Soomla profile also names other networks, such as Google
	/// and Twitter.
	/// </summary>
	public enum Provider { FACEBOOK }

	/// <summary>
	/// Only UPDATE_STORY exists here; the real enum also has other social actions, such as status
	/// updates and image uploads.
	/// </summary>
	public enum SocialActionType { UPDATE_STORY }

	/// <summary>TEST-ONLY outcomes for SoomlaProfile.SetResultForTests. FAILED is the default.</summary>
	public enum ProfileResultForTests { FAILED, CANCELLED, SUCCEEDED }

	/// <summary>
	/// Holds only the provider and id; the real UserProfile also carries the user's name, email and
	/// other details.
	/// </summary>
	public class UserProfile {
		public Provider Provider { get; private set; }
		public string ProfileId { get; private set; }

		public UserProfile(Provider provider, string profileId) {
			Provider = provider;
			ProfileId = profileId;
		}
	}

	public static class SoomlaProfile {
		private static ProfileResultForTests loginResult = ProfileResultForTests.FAILED;
		private static ProfileResultForTests storyResult = ProfileResultForTests.FAILED;

		/// <summary>
		/// TEST-ONLY. Chooses how later Login and UpdateStory calls end. The default is FAILED for both.
		/// Nothing else sets this.
		/// </summary>
		public static void SetResultForTests(ProfileResultForTests login, ProfileResultForTests story) {
			loginResult = login;
			storyResult = story;
		}

		public static void Initialize() {
			ProfileEvents.RaiseSoomlaProfileInitialized();
		}

		/// <summary>Raises OnLoginStarted, then OnLoginFailed / OnLoginCancelled / OnLoginFinished (never auto-login).</summary>
		public static void Login(Provider provider, string payload) {
			ProfileEvents.RaiseLoginStarted(provider, false, payload);
			if (loginResult == ProfileResultForTests.SUCCEEDED) {
				// Every successful login here reports the same fixed profile id, not a real
				// user's.
				ProfileEvents.RaiseLoginFinished(new UserProfile(provider, "test-user"), false, payload);
			} else if (loginResult == ProfileResultForTests.CANCELLED) {
				ProfileEvents.RaiseLoginCancelled(provider, false, payload);
			} else {
				ProfileEvents.RaiseLoginFailed(provider, "Login failed: no sign-in service in the stand-in", false, payload);
			}
		}

		/// <summary>Raises nothing.</summary>
		public static void Like(Provider provider, string pageId) { }

		/// <summary>Raises OnSocialActionFailed / Cancelled / Finished for UPDATE_STORY.</summary>
		public static void UpdateStory(Provider provider, string message, string name, string caption,
			string description, string link, string pictureUrl, string payload) {
			// No started event comes before the outcome here, while the real library first raises
			// OnSocialActionStarted.
			if (storyResult == ProfileResultForTests.SUCCEEDED) {
				ProfileEvents.RaiseSocialActionFinished(provider, SocialActionType.UPDATE_STORY, payload);
			} else if (storyResult == ProfileResultForTests.CANCELLED) {
				ProfileEvents.RaiseSocialActionCancelled(provider, SocialActionType.UPDATE_STORY, payload);
			} else {
				ProfileEvents.RaiseSocialActionFailed(provider, SocialActionType.UPDATE_STORY,
					"Story not posted: no sign-in service in the stand-in", payload);
			}
		}
	}

	public static class ProfileEvents {
		public static event Action OnSoomlaProfileInitialized;
		public static event Action<Provider, bool, string> OnLoginStarted;
		public static event Action<UserProfile, bool, string> OnLoginFinished;
		public static event Action<Provider, string, bool, string> OnLoginFailed;
		public static event Action<Provider, bool, string> OnLoginCancelled;
		public static event Action<Provider, SocialActionType, string> OnSocialActionFinished;
		public static event Action<Provider, SocialActionType, string> OnSocialActionCancelled;
		public static event Action<Provider, SocialActionType, string, string> OnSocialActionFailed;

		internal static void RaiseSoomlaProfileInitialized() { OnSoomlaProfileInitialized?.Invoke(); }
		internal static void RaiseLoginStarted(Provider p, bool auto, string payload) { OnLoginStarted?.Invoke(p, auto, payload); }
		internal static void RaiseLoginFinished(UserProfile u, bool auto, string payload) { OnLoginFinished?.Invoke(u, auto, payload); }
		internal static void RaiseLoginFailed(Provider p, string error, bool auto, string payload) { OnLoginFailed?.Invoke(p, error, auto, payload); }
		internal static void RaiseLoginCancelled(Provider p, bool auto, string payload) { OnLoginCancelled?.Invoke(p, auto, payload); }
		internal static void RaiseSocialActionFinished(Provider p, SocialActionType t, string payload) { OnSocialActionFinished?.Invoke(p, t, payload); }
		internal static void RaiseSocialActionCancelled(Provider p, SocialActionType t, string payload) { OnSocialActionCancelled?.Invoke(p, t, payload); }
		internal static void RaiseSocialActionFailed(Provider p, SocialActionType t, string error, string payload) {
			OnSocialActionFailed?.Invoke(p, t, error, payload);
		}
	}
}

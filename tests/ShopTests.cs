// The game shop, the currency shop, the Facebook panel and analytics.
using System.Linq;
using Soomla.Profile;
using Soomla.Store;
using UnityEngine;
using Xunit;

/// <summary>
/// These tests drive the shops and the Facebook panel through clicks and assert on the profile, the
/// saved PlayerPrefs JSON and the analytics stubs' event lists.
/// </summary>
public class ShopTests : GamePlay
{
	public ShopTests(GameFixture game) : base(game) { }

	static void Opens(string form) { Until(() => Form(form) != null); }
	/// <summary>
	/// Aliases the design-event list of the analytics stub, which tests clear and then search.
	/// </summary>
	static System.Collections.Generic.List<string> Events { get { return GameAnalyticsSDK.GA_Design.Events; } }

	void OpenShop(System.Action click)
	{
		// Events are cleared before the click, so only events from this opening are checked.
		Events.Clear();
		click();
		Opens("gameShopWnd");
		Settle();
	}

	/// <summary>
	/// Single throws unless exactly one control of type T is in the shop, so this fails if the
	/// selection has not switched to a single control; that is why tests wait a frame after each
	/// selection.
	/// </summary>
	static T Control<T>() where T : _vBase { return Form("gameShopWnd").GetComponentsInChildren<T>().Single(); }

	[Fact]
	public void Game_shop_shows_the_items_and_buys_weapons_and_buffs_with_eggs()
	{
		profile.eggsCount = 1000;
		ToMainMenu();
		OpenShop(() => Click("mainMenu", EEventType.MM_OPENGAMESHOP));
		Assert.Contains("OpenShop:MainMenu", Events);
		Assert.Contains("Screen:Opened:gameShopWnd", Events);
		// The gun is the default selection and is already owned, so it shows the upgrade text at
		// price 150; its bar fills are compared to three decimals.
		gsw_vBuyWeaponControl gun = Control<gsw_vBuyWeaponControl>();
		Assert.Equal(EEventType.GSW_GUNSELECTED, gun.eventType);
		Assert.True(gun.txtUpgrade.gameObject.activeSelf);
		Assert.Equal("150", gun.txtPrice.text);
		Assert.Equal(1f / 3f, gun.pbDamage.imgGreen.fillAmount, 3);
		Assert.Equal(2f / 3f, gun.pbDamage.imgYellow.fillAmount, 3);
		Assert.Equal(0f, gun.pbReloadSpeed.imgGreen.fillAmount, 3);
		Assert.Equal(0.1f, gun.pbReloadSpeed.imgYellow.fillAmount, 3);
		Assert.Equal(0.8f, gun.pbBulletsCount.imgYellow.fillAmount, 3);

		Click("gameShopWnd", EEventType.GSW_SHOTGUNSELECTED);
		Frames(1);
		gsw_vBuyWeaponControl shotgun = Control<gsw_vBuyWeaponControl>();
		Assert.True(shotgun.txtBuy.gameObject.activeSelf);
		Assert.Equal("300", shotgun.txtPrice.text);
		// Buying the shotgun for 300 takes 1000 eggs down to 700, sets its level to 0, then shows
		// the upgrade text at 600, and saves 700 in the profile.
		shotgun.OnClick();
		Assert.Equal(700, profile.eggsCount);
		Assert.Equal(0, profile.weaponStates.Find(w => w.id == EWeaponType.shotgun).level);
		Assert.Contains("Shop:Buy:Weapon:Shotgun", Events);
		Assert.True(shotgun.txtUpgrade.gameObject.activeSelf);
		Assert.Equal("600", shotgun.txtPrice.text);
		Assert.Equal("700", View<_vGoldControl>("gameShopWnd").eggsCount.text);
		Assert.Contains("\"eggsCount\":700", PlayerPrefs.GetString("profile"));

		Click("gameShopWnd", EEventType.GSW_POISONSELECTED);
		Frames(1);
		gsw_vBuyBuffControl poison = Control<gsw_vBuyBuffControl>();
		Assert.Equal("100", poison.txtPrice.text);
		Assert.Equal("0", poison.txtCharges.text);
		// Buying poison for 100 raises its charges from 0 to 3, and the analytics event carries
		// that count.
		poison.OnClick();
		Assert.Equal(3, profile.buffStates[0].charges);
		Assert.Equal("3", poison.txtCharges.text);
		Assert.Contains("Shop:Buy:Buff:Poison:3", Events);
		Click("gameShopWnd", EEventType.GSW_DRONESELECTED);
		Frames(1);
		Control<gsw_vBuyBuffControl>().OnClick();
		Assert.Contains("Shop:Buy:Buff:Drone:2", Events);

		Click("gameShopWnd", EEventType._CMD_CLOSEWINDOW);
		Until(() => Form("gameShopWnd") == null);
		// The shotgun purchase and the buff charges are reset so that later tests start without
		// them.
		profile.weaponStates.Find(w => w.id == EWeaponType.shotgun).level = -1;
		profile.buffStates.ForEach(b => b.charges = 0);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Game_shop_rules_maxed_weapons_and_too_few_eggs()
	{
		// Cannon level 1 shows as maxed, with no buy button and an empty price.
		profile.weaponStates.Find(w => w.id == EWeaponType.cannon).level = 1;
		profile.eggsCount = 50;
		ToMainMenu();
		OpenShop(() => Click("mainMenu", EEventType.MM_OPENGAMESHOP));
		Click("gameShopWnd", EEventType.GSW_CANNONSELECTED);
		Frames(1);
		gsw_vBuyWeaponControl cannon = Control<gsw_vBuyWeaponControl>();
		Assert.True(cannon.txtMaxed.gameObject.activeSelf);
		Assert.False(cannon.btnBuy.gameObject.activeSelf);
		Assert.Equal("", cannon.txtPrice.text);
		Click("gameShopWnd", EEventType.GSW_GUNSELECTED);
		Frames(1);
		// With 50 eggs the gun upgrade opens the not-enough-money window and leaves both the eggs
		// and the gun level unchanged.
		Control<gsw_vBuyWeaponControl>().OnClick();
		Opens("notEnoughMoneyWnd");
		Assert.Equal(50, profile.eggsCount);
		Assert.Equal(0, profile.weaponStates.Find(w => w.id == EWeaponType.gun).level);
		profile.weaponStates.Find(w => w.id == EWeaponType.cannon).level = -1;
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Game_shop_from_the_game_pauses_it_and_closing_updates_the_buttons()
	{
		profile.eggsCount = 500;
		Play(0);
		// Opening the shop from the in-game eggs indicator pauses play, and closing it resumes
		// play and refreshes the freeze button to 3 charges.
		OpenShop(() => Entity<gm_vEggsIndicator>(EEntityType.gm_vEggsIndicator).OnClick());
		Assert.Contains("OpenShop:Game", Events);
		Assert.False(state.gameInProgress);
		Click("gameShopWnd", EEventType.GSW_FREEZESELECTED);
		Frames(1);
		Control<gsw_vBuyBuffControl>().OnClick();
		Click("gameShopWnd", EEventType._CMD_CLOSEWINDOW);
		Until(() => Form("gameShopWnd") == null);
		Assert.True(state.gameInProgress);
		Assert.Equal("3", Entity<gm_vBuffButton>(EEntityType.gm_vBuffButton_Freeze).chargesCount.text);

		Entity<_vButton>(EEntityType._vButton_gmPause).OnClick();
		Opens("gamePauseWnd");
		Settle();
		// Opened from the pause window, the shop closes back into the pause, so the game stays
		// stopped.
		OpenShop(() => Click("gamePauseWnd", EEventType.MM_OPENGAMESHOP));
		Assert.Contains("OpenShop:GamePause", Events);
		Click("gameShopWnd", EEventType._CMD_CLOSEWINDOW);
		Until(() => Form("gameShopWnd") == null);
		Assert.False(state.gameInProgress);
		profile.buffStates.ForEach(b => b.charges = 0);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Currency_shop_buys_eggs_only_when_the_store_is_paid()
	{
		ToMainMenu();
		Click("mainMenu", EEventType._OPENGAMECURRENCYSHOP);
		Opens("buyGameCurrencyWnd");
		Settle();
		bgcw_vBuyGameCurrencyControl small = View<bgcw_vBuyGameCurrencyControl>("buyGameCurrencyWnd", c => c.packType == ECurrencyPack.small);
		Assert.Equal("500", small.txtAmount.text);
		// The expected price text joins the euro sign to the number 0.99.
		Assert.Equal("€" + 0.99, small.txtPrice.text);
		int eggs = profile.eggsCount;
		// With an unpaid store, a click only sets the purchase-in-progress flag and adds no eggs;
		// the flag clears within 35 frames.
		small.OnClick();
		Assert.True(profile.realPurchaseInProgress);
		Assert.Equal(eggs, profile.eggsCount);
		Frames(35);
		Assert.False(profile.realPurchaseInProgress);

		// The store is switched to paid for this block only; finally switches it back so later
		// tests see an unpaid store.
		SoomlaStore.SetPaidForTests(true, "token", "signature");
		try
		{
			GameAnalyticsSDK.GA_Business.Events.Clear();
			small.OnClick();
			// A second click while the first purchase runs adds nothing: eggs rise by 500 once,
			// the store's own balance stays at 0, and a single business event is logged.
			small.OnClick();
			Assert.Equal(eggs + 500, profile.eggsCount);
			Assert.Equal(0, ((VirtualCurrency)StoreInfo.GetItemByItemId("currency_eggs")).GetBalance());
			Assert.Equal(ut_UnityEngine.formatCount(eggs + 500), View<_vGoldControl>("mainMenu").eggsCount.text);
			Assert.Single(GameAnalyticsSDK.GA_Business.Events);
			Assert.Contains("Realshop:SmallPack", Events);
			Frames(35);
			Assert.False(profile.realPurchaseInProgress);
		}
		finally { SoomlaStore.SetPaidForTests(false); }
		Click("buyGameCurrencyWnd", EEventType._CLOSEGAMECURRENCYSHOP);
		Until(() => Form("buyGameCurrencyWnd") == null);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Facebook_panel_logs_in_likes_and_posts_only_when_sign_in_succeeds()
	{
		// Facebook flags are cleared first, and by default sign-in fails, logging a failure event
		// and one error event and keeping the login button visible.
		profile.facebookConnected = profile.facebookLiked = profile.facebookPosted = false;
		ToMainMenu();
		mm_vFacebookControl fb = View<mm_vFacebookControl>("mainMenu");
		int eggs = profile.eggsCount;
		GameAnalyticsSDK.GA_Error.Events.Clear();
		Events.Clear();
		fb.onLoginClicked();
		Assert.Contains("FB:Login:Failed", Events);
		Assert.Single(GameAnalyticsSDK.GA_Error.Events);
		Assert.False(profile.facebookConnected);
		Assert.True(fb.btnLogin.gameObject.activeSelf);

		// Sign-in succeeds but posting fails: login adds 250 eggs and like adds 250 more, so the
		// total is 500.
		SoomlaProfile.SetResultForTests(ProfileResultForTests.SUCCEEDED, ProfileResultForTests.FAILED);
		try
		{
			fb.onLoginClicked();
			Assert.True(profile.facebookConnected);
			Assert.Equal(eggs + 250, profile.eggsCount);
			Assert.True(fb.btnPost.gameObject.activeSelf);
			Assert.False(fb.btnLogin.gameObject.activeSelf);

			fb.onLikeClicked();
			Assert.Equal(eggs + 500, profile.eggsCount);
			Assert.True(fb.txtLiked.activeSelf);
			Assert.False(fb.btnLike.interactable);

			// Failed and cancelled posts leave the posted flag off; a successful post brings the
			// total to 3000, sets the flag and saves it to the profile.
			fb.onPostClicked();
			Assert.False(profile.facebookPosted);
			SoomlaProfile.SetResultForTests(ProfileResultForTests.SUCCEEDED, ProfileResultForTests.CANCELLED);
			fb.onPostClicked();
			Assert.False(profile.facebookPosted);
			Assert.Contains("FB:Post:Cancelled", Events);
			SoomlaProfile.SetResultForTests(ProfileResultForTests.SUCCEEDED, ProfileResultForTests.SUCCEEDED);
			fb.onPostClicked();
			Assert.True(profile.facebookPosted);
			Assert.Equal(eggs + 3000, profile.eggsCount);
			Assert.True(fb.txtShared.activeSelf);
			Assert.Contains("\"facebookPosted\":true", PlayerPrefs.GetString("profile"));
		}
		finally { SoomlaProfile.SetResultForTests(ProfileResultForTests.FAILED, ProfileResultForTests.FAILED); }
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Analytics_reach_both_providers_and_screens_are_visited_once()
	{
		GoogleAnalyticsV3 gav3 = game.startUp.GetComponentInChildren<GoogleAnalyticsV3>();
		Assert.Equal(1, gav3.SessionsStarted);
		// The screen is removed from the visited list, so the first of the two openings counts as
		// a first visit.
		profile.visitedScreens.Remove("buyGameCurrencyWnd");
		int screens = gav3.Screens.Count;
		Events.Clear();
		ToMainMenu();
		for (int i = 0; i < 2; i++)
		{
			Click("mainMenu", EEventType._OPENGAMECURRENCYSHOP);
			Opens("buyGameCurrencyWnd");
			Settle();
			gl_GameManager.unloadForm("buyGameCurrencyWnd");
			Frames(1);
		}
		// Two openings give two Opened events and two Google screen hits past the earlier count,
		// but only one Visited event and one entry in visitedScreens.
		Assert.Equal(2, Events.Count(e => e == "Screen:Opened:buyGameCurrencyWnd"));
		Assert.Equal(1, Events.Count(e => e == "Screen:Visited:buyGameCurrencyWnd"));
		Assert.Equal(1, profile.visitedScreens.Count(s => s == "buyGameCurrencyWnd"));
		Assert.Equal(2, gav3.Screens.Skip(screens).Count(s => s == "buyGameCurrencyWnd"));
		Assert.Empty(Host.Errors);
	}
}

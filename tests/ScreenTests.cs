// The screens around the game: main menu, world map, start, pause, buy-lives, won, lost, game over,
// settings, sound and Escape, each through its form's own bindings.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : GamePlay
{
	public ScreenTests(GameFixture game) : base(game) { }

	/// <summary>
	/// Opens and Closes poll with Until until the named form exists or is gone, and a null Form
	/// result is read as "not loaded"; tests use them after a click because a form can appear or
	/// vanish on a later frame.
	/// </summary>
	static void Opens(string form) { Until(() => Form(form) != null); }
	static void Closes(string form) { Until(() => Form(form) == null); }
	/// <summary>
	/// Checks the design-event list of the analytics stub; tests that use it clear the list first,
	/// so only events from their own steps count.
	/// </summary>
	static bool Contains(string e) { return GameAnalyticsSDK.GA_Design.Events.Contains(e); }

	[Fact]
	public void Main_menu_starts_its_music_and_fade_and_its_buttons_open_their_forms()
	{
		// The menu is settled, unloaded and the event list cleared, so that reopening it below has
		// to raise a fresh Screen:Opened event and start its music again.
		Settle();
		gl_GameManager.unloadForm("mainMenu");
		GameAnalyticsSDK.GA_Design.Events.Clear();
		ToMainMenu();
		Until(() => Music() == "mm_Music");
		Assert.True(Contains("Screen:Opened:mainMenu"));
		// An alpha of 0 on the menu's fade image means the fade has finished and the screen is
		// clear.
		Assert.Equal(0f, View<_vImage>("mainMenu").GetComponentInChildren<Image>().color.a);
		// a fader without fade-in clears the screen at once and leaves no fade counted
		_vFader cached = GameObject.Find("cacheRoot").GetComponentInChildren<_vFader>(true);
		// The flag is put back in finally, so a failing load cannot leave the cached fader without
		// fade-in for the tests that follow.
		cached.doFadeIn = false;
		gl_GameManager.unloadForm("mainMenu");
		try { ToMainMenu(); }
		finally { cached.doFadeIn = true; }
		Assert.Equal(0f, View<_vImage>("mainMenu").GetComponentInChildren<Image>().color.a);

		// Each main-menu event is paired with the form it should open; ToMainMenu after each click
		// returns to the menu so the next button is pressed from the same start.
		var buttons = new[] { (EEventType.MM_CMD_STARTGAME_INVOKE, "worldMap"), (EEventType.MM_CMD_SETTINGS, "settings"),
			(EEventType.MM_OPENGAMESHOP, "gameShopWnd"), (EEventType._OPENGAMECURRENCYSHOP, "buyGameCurrencyWnd") };
		foreach (var (e, form) in buttons)
		{
			Click("mainMenu", e);
			Opens(form);
			ToMainMenu();
		}

		// The Quit button and Escape on the main menu should each add one quit call on the host,
		// so the count rises by exactly 2.
		int quits = Host.QuitCalls;
		Click("mainMenu", EEventType.MM_CMD_QUIT_INVOKE);
		Escape();
		Assert.Equal(quits + 2, Host.QuitCalls);

		// Survival goes straight to the game form with no survival form between, and currentLevel
		// -1 is the value the tests use for a survival run.
		Click("mainMenu", EEventType.MM_OPENSURVIVAL);
		Opens("game");
		Assert.Null(Form("survival"));
		Assert.Equal(-1, profile.currentLevel);
		Closes("mainMenu");
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Blocking_loads_refuse_a_second_load_while_one_runs()
	{
		ToMainMenu();
		// currentLevel starts at 0 so that a survival load, which would set it to -1, would show
		// up in the final assert.
		profile.currentLevel = 0;
		// Three clicks without waiting: only the first load (worldMap) is expected to run, and the
		// survival and settings loads are refused while it is busy.
		Click("mainMenu", EEventType.MM_CMD_STARTGAME_INVOKE);
		Click("mainMenu", EEventType.MM_OPENSURVIVAL);
		Click("mainMenu", EEventType.MM_CMD_SETTINGS);
		Settle();
		Assert.NotNull(Form("worldMap"));
		Assert.Null(Form("game"));
		Assert.Null(Form("settings"));
		Assert.Equal(0, profile.currentLevel);
	}

	[Fact]
	public void World_map_shows_the_page_from_the_profile_and_plays_a_level()
	{
		// Level 1 gets two stars and level 2 is unlocked, while level 3 stays locked; the page
		// below shows these as two lit stars, and as blank text with a dead button.
		profile.levelStates[0].starsCount = 2;
		profile.levelStates[1].isAvailable = true;
		profile.currentWorldMap = 0;
		ToMainMenu();
		Click("mainMenu", EEventType.MM_CMD_STARTGAME_INVOKE);
		Opens("worldMap");
		Settle();
		// Buttons are sorted by their level field because the test does not rely on child order;
		// page 0 holds 16 of them.
		wm_vLevelButton[] page = Form("worldMap").GetComponentsInChildren<wm_vLevelButton>().OrderBy(b => b.level).ToArray();
		Assert.Equal(16, page.Length);
		Assert.Equal("1", page[0].txtLevel.text);
		Assert.Equal(new[] { true, true, false }, page[0].stars.Select(s => s.enabled));
		Assert.Equal("", page[2].txtLevel.text);
		Assert.False(page[2].btnLevel.interactable);
		Assert.Equal("levels", page[0].transform.parent.name);

		// Clicking the second button loads level index 1 into the settings and closes the world
		// map and the main menu.
		page[1].OnClick();
		Opens("game");
		Settle();
		Assert.Equal(1, profile.currentLevel);
		Assert.Same(gl_GameManager.p_gameSettings.levels[1], settings.ld);
		Assert.Null(Form("game0"));
		Assert.Null(Form("worldMap"));
		Assert.Null(Form("mainMenu"));
		// The profile edits from the start of the test are undone before the final check.
		profile.levelStates[1].isAvailable = false;
		profile.levelStates[0].starsCount = 0;
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void World_map_rules_the_arrows_stop_at_either_end()
	{
		profile.currentWorldMap = 0;
		ToMainMenu();
		Click("mainMenu", EEventType.MM_CMD_STARTGAME_INVOKE);
		Opens("worldMap");
		Settle();
		// The two arrows are told apart by the sign of pageDelta: negative is back, positive is
		// next.
		wm_vChangePageButton back = View<wm_vChangePageButton>("worldMap", b => b.pageDelta < 0), next = View<wm_vChangePageButton>("worldMap", b => b.pageDelta > 0);
		Assert.False(back.btnChangePage.interactable);
		Assert.True(next.btnChangePage.interactable);
		// On page 0 back is disabled and clicking it leaves the page at 0; next moves to page 1,
		// and Frames(2) gives the page time to rebuild.
		back.OnClick();
		Assert.Equal(0, profile.currentWorldMap);
		next.OnClick();
		Frames(2);
		Assert.Equal(1, profile.currentWorldMap);
		// Page 1 holds a single button, level 16, after which next is disabled and clicking it
		// again keeps the page at 1.
		Assert.Equal(new[] { 16 }, Form("worldMap").GetComponentsInChildren<wm_vLevelButton>().Select(b => b.level));
		Assert.True(back.btnChangePage.interactable);
		Assert.False(next.btnChangePage.interactable);
		next.OnClick();
		Assert.Equal(1, profile.currentWorldMap);
		back.OnClick();
		Frames(2);
		Assert.Equal(16, Form("worldMap").GetComponentsInChildren<wm_vLevelButton>().Length);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Start_windows_show_the_goal_and_start_the_game()
	{
		GameAnalyticsSDK.GA_Design.Events.Clear();
		StartGame(0);
		// Level index 0 is titled "Level 1", the time panel shows the level's turkey count, and
		// the goal panels sorted by stars read 1, 3 and 5.
		Assert.Equal("Level 1", View<slw_vTitle>("startLevelWnd").GetComponentInChildren<Text>().text);
		Assert.Equal(settings.ld.turkeys.Count.ToString(), View<slw_vTimePanel>("startLevelWnd").txtTime.text);
		Assert.Equal(new[] { "1", "3", "5" }, Form("startLevelWnd").GetComponentsInChildren<slw_vGoalPanel>().OrderBy(g => g.starsCount).Select(g => g.amountText.text));
		Assert.True(Contains("Game:Level:Started:0"));
		// Opening the start window does not run the game; only SLW_STARTLEVEL turns on play and
		// the game-over checks.
		Assert.False(state.gameInProgress);
		Click("startLevelWnd", EEventType.SLW_STARTLEVEL);
		Closes("startLevelWnd");
		Assert.True(state.gameInProgress);
		Assert.True(state.processGameOverConditions);

		int runs = profile.survivalsCount;
		// StartGame(-1) opens the survival start window, counts one more survival run and shows 10
		// lives.
		StartGame(-1);
		Assert.Equal(runs + 1, profile.survivalsCount);
		Assert.Equal("10", View<ssw_vSurvivalInfoPanel>("startSurvivalWnd").txtLives.text);
		Assert.Empty(Host.Errors);
	}

	/// <summary>
	/// Presses the in-game pause button and waits for the pause window to open and settle.
	/// </summary>
	void Pause()
	{
		Entity<_vButton>(EEntityType._vButton_gmPause).OnClick();
		Opens("gamePauseWnd");
		Settle();
	}

	[Fact]
	public void Pause_window_resumes_restarts_and_exits_to_the_main_menu()
	{
		Play(0);
		Pause();
		// Pausing stops both play and the game-over checks; closing the window turns both back on.
		Assert.False(state.gameInProgress);
		Assert.False(state.processGameOverConditions);
		Click("gamePauseWnd", EEventType._CMD_CLOSEWINDOW);
		Closes("gamePauseWnd");
		Assert.True(state.gameInProgress);
		Assert.True(state.processGameOverConditions);

		Escape();
		Opens("gamePauseWnd");
		Settle();
		// Eggs earned during the run are added to the profile on restart and the run's counter
		// goes back to 0: with 7 earned, the profile rises by 7.
		state.addEggsEarned(7);
		int eggs = profile.eggsCount;
		GameObject old = Form("game");
		Click("gamePauseWnd", EEventType._RESTARTCURRENTLEVEL);
		// The wait needs a new game object, not just any game form, so the restart is known to
		// have rebuilt the level.
		Until(() => Form("game") != old && Form("startLevelWnd") != null);
		Settle();
		Assert.Equal(eggs + 7, profile.eggsCount);
		Assert.Null(Form("gamePauseWnd"));
		Assert.Equal(0, state.getEggsEarned());

		Click("startLevelWnd", EEventType.SLW_STARTLEVEL);
		Closes("startLevelWnd");
		Pause();
		Click("gamePauseWnd", EEventType.GPW_CONFIRMEXIT);
		Opens("confirmExitWnd");
		Settle();
		// Closing the confirm window returns to the pause window without leaving the game.
		Click("confirmExitWnd", EEventType._CMD_CLOSEWINDOW);
		Closes("confirmExitWnd");
		Click("gamePauseWnd", EEventType.GPW_CONFIRMEXIT);
		Opens("confirmExitWnd");
		Settle();
		// Four more eggs are earned before exiting to the main menu, so the profile ends at the
		// start count plus 7 plus 4, that is 11.
		state.addEggsEarned(4);
		Click("confirmExitWnd", EEventType.GM_CMD_MAINMENU_INVOKE);
		Opens("mainMenu");
		Settle();
		Assert.Equal(eggs + 11, profile.eggsCount);
		Assert.Null(Form("game"));
		Assert.Null(Form("gamePauseWnd"));
		Assert.Null(Form("confirmExitWnd"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Pause_window_restarts_survival_keeping_the_best_scores()
	{
		// The stored best is 100; restarting with 500 points lifts it to 500 and resets the score,
		// and exiting later with 800 lifts it to 800.
		profile.survivalMaxScores = 100;
		Play(-1);
		Pause();
		state.scores = 500;
		GameObject old = Form("game");
		Click("gamePauseWnd", EEventType._RESTARTCURRENTLEVEL);
		Until(() => Form("game") != old && Form("startSurvivalWnd") != null);
		Settle();
		Assert.Equal(500, profile.survivalMaxScores);
		Assert.Equal(0, state.scores);

		Click("startSurvivalWnd", EEventType.SLW_STARTLEVEL);
		Closes("startSurvivalWnd");
		Pause();
		state.scores = 800;
		Click("gamePauseWnd", EEventType.GPW_CONFIRMEXIT);
		Opens("confirmExitWnd");
		Settle();
		Click("confirmExitWnd", EEventType.GM_CMD_MAINMENU_INVOKE);
		Opens("mainMenu");
		Assert.Equal(800, profile.survivalMaxScores);
		Assert.Empty(Host.Errors);
	}

	/// <summary>
	/// Plays the level, drops lives to 0 so the buy-lives window opens, and returns that window's
	/// control.
	/// </summary>
	blw_vBuyLivesControl LoseLives(int level)
	{
		Play(level);
		state.setLives(0);
		Opens("buyLivesWnd");
		Settle();
		return View<blw_vBuyLivesControl>("buyLivesWnd");
	}

	[Fact]
	public void Buy_lives_with_enough_eggs_continues_the_game()
	{
		blw_vBuyLivesControl control = LoseLives(0);
		Assert.False(state.gameInProgress);
		Assert.Equal("100", control.txtPrice.text);
		// After 60 frames the countdown bar's fill must lie between 0.78 and 0.82, which checks
		// the pace of the countdown.
		Frames(60);
		Assert.InRange(control.pb.fillAmount, 0.78f, 0.82f);
		// With 150 eggs and a price of 100, buying leaves 50 eggs, sets 3 lives and resumes play.
		profile.eggsCount = 150;
		control.onClick();
		Closes("buyLivesWnd");
		Assert.Equal(50, profile.eggsCount);
		Assert.Equal(3, state.getLives());
		Assert.True(state.gameInProgress);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Buy_lives_rules_too_few_eggs_waits_and_time_out_loses()
	{
		blw_vBuyLivesControl control = LoseLives(0);
		// 50 eggs is below the price of 100, so the purchase opens the not-enough-money window
		// instead.
		profile.eggsCount = 50;
		control.onClick();
		Opens("notEnoughMoneyWnd");
		Settle();
		// While that window is open the buy-lives countdown holds still; after it closes the
		// countdown runs again and no eggs are taken.
		float left = control.getRemainedTime();
		Frames(60);
		Assert.Equal(left, control.getRemainedTime());
		Escape();
		Closes("notEnoughMoneyWnd");
		Frames(10);
		Assert.True(control.getRemainedTime() < left);
		Assert.Equal(50, profile.eggsCount);
		// Escape does not close buy-lives at once: the lost window opens and only then is
		// buy-lives closed.
		Escape();
		Assert.NotNull(Form("buyLivesWnd"));
		Opens("lostLevelWnd");
		Closes("buyLivesWnd");

		// In survival, running out of lives leads to the game-over window instead of the lost
		// window.
		LoseLives(-1);
		Opens("gameOverWnd");
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Won_window_stores_stars_unlocks_the_next_level_and_plays_on()
	{
		WithLevel(Level(0, ETurkeyType.White), () =>
		{
			// Before the win the level has 1 star, level 2 is locked and 2 buff charges are
			// stored; the in-game count is then set to 1, and after the win the profile holds 1,
			// so in-game charges are written back.
			profile.levelStates[0].starsCount = 1;
			profile.levelStates[1].isAvailable = false;
			profile.buffStates[0].charges = 2;
			Play(0);
			Get<gm_dBuffs>().buffs[0].charges = 1;
			gm_vTurkey t = OnScreen();
			// Two shots at the turkey on screen win the level.
			Shoot(t.transform.position);
			Shoot(t.transform.position);
			Opens("wonLevelWnd");
			Until(() => Played(ESoundFXCategory.win));
			Settle();
		});
		// The win raises the stars to 3, unlocks the next level and saves the stars into the
		// profile JSON in PlayerPrefs.
		Assert.Equal(3, profile.levelStates[0].starsCount);
		Assert.True(profile.levelStates[1].isAvailable);
		Assert.Equal(1, profile.buffStates[0].charges);
		Assert.Contains("\"starsCount\":3", PlayerPrefs.GetString("profile"));
		Assert.All(View<wlw_vGameResultPanel>("wonLevelWnd").stars, s => Assert.True(s.enabled));
		Assert.Equal("5", View<wlw_vGameResultPanel>("wonLevelWnd").eggsAmount.text);
		Assert.True(View<wlw_vNextLevel>("wonLevelWnd").btnNextLevel.interactable);
		View<wlw_vNextLevel>("wonLevelWnd").OnClick();
		Closes("wonLevelWnd");
		Opens("startLevelWnd");
		Settle();
		Assert.Equal(1, profile.currentLevel);
		// The buff and unlock edits are undone before the second level is played.
		profile.buffStates[0].charges = 0;
		profile.levelStates[1].isAvailable = false;

		// on the last level there is no next one; restart plays it again
		WithLevel(Level(0, ETurkeyType.White), () =>
		{
			// Level 16 is the last one; 16 is also passed to WithLevel.
			Play(16);
			gm_vTurkey t = OnScreen();
			Shoot(t.transform.position);
			Shoot(t.transform.position);
			Opens("wonLevelWnd");
			Settle();
			Assert.False(View<wlw_vNextLevel>("wonLevelWnd").btnNextLevel.interactable);
			Click("wonLevelWnd", EEventType._RESTARTCURRENTLEVEL);
			Opens("startLevelWnd");
			Settle();
			Assert.Equal(16, profile.currentLevel);
			Assert.Null(Form("wonLevelWnd"));
		}, 16);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Stars_rules_each_threshold()
	{
		gm_dGameState s = new gm_dGameState();
		// With thresholds {2, 4, 6}, lives below 2 give 0 stars, 2–3 give 1, 4–5 give 2, and 6 or
		// more give 3; for example 5 lives reaches 4 but not 6, so 2 stars.
		gm_dGameSettings gs = new gm_dGameSettings { ld = new level_desc { livesForStars = new System.Collections.Generic.List<int> { 2, 4, 6 } } };
		int[] lives = { 0, 1, 2, 3, 4, 5, 6, 9 }, stars = { 0, 0, 1, 1, 2, 2, 3, 3 };
		for (int i = 0; i < lives.Length; i++)
		{
			s.setLives(lives[i]);
			Assert.Equal(stars[i], ut_Game.getStarsCount(s, gs));
		}
	}

	[Fact]
	public void Lost_and_game_over_windows_keep_the_eggs_and_the_best_scores()
	{
		blw_vBuyLivesControl control = LoseLives(0);
		// The 9 eggs earned are added to the profile by the time the lost window has opened.
		state.addEggsEarned(9);
		int eggs = profile.eggsCount;
		Opens("lostLevelWnd");
		Until(() => Played(ESoundFXCategory.lost));
		Settle();
		Assert.Equal(eggs + 9, profile.eggsCount);
		Assert.All(View<wlw_vGameResultPanel>("lostLevelWnd").stars, s => Assert.False(s.enabled));
		GameObject old = Form("game");
		Click("lostLevelWnd", EEventType._RESTARTCURRENTLEVEL);
		Until(() => Form("game") != old && Form("startLevelWnd") != null);
		Settle();
		Assert.Null(Form("lostLevelWnd"));

		// The best score is 200 and this run ends with 300, so the window shows 300 in red with
		// 200 as the record, and the stored best becomes 300.
		profile.survivalMaxScores = 200;
		LoseLives(-1);
		state.scores = 300;
		Opens("gameOverWnd");
		Settle();
		gow_vGameResultPanel panel = View<gow_vGameResultPanel>("gameOverWnd");
		Assert.Equal("300", panel.scoresAmount.text);
		Assert.Equal(Color.red, panel.scoresAmount.color);
		Assert.Equal("200", panel.txtRecord.text);
		Assert.Equal(300, profile.survivalMaxScores);
		// The survival button starts a new survival run from game over, and Escape on its start
		// window goes back to the main menu and unloads the game.
		Click("gameOverWnd", EEventType.MM_OPENSURVIVAL);
		Opens("startSurvivalWnd");
		Settle();
		Assert.Null(Form("gameOverWnd"));
		Escape();
		Opens("mainMenu");
		Settle();
		Assert.Null(Form("game"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Settings_flip_the_volumes_and_their_captions_and_the_sound_manager_follows()
	{
		ToMainMenu();
		Click("mainMenu", EEventType.MM_CMD_SETTINGS);
		Opens("settings");
		Settle();
		Text music = View<st_vMusicControl>("settings").txtCaption, sound = View<st_vSoundFXControl>("settings").txtCaption;
		// The music source is the first child of the sound manager on the startUp form.
		AudioSource musicSource = Form("startUp").GetComponentInChildren<su_vSoundManager>().transform.GetChild(0).GetComponent<AudioSource>();
		Assert.Equal("Music: on", music.text);
		// Toggling music sets the profile volume and the source volume to 0, changes the caption
		// and saves the profile; a second toggle turns it back on.
		View<st_vMusicControl>("settings").OnClick();
		Assert.Equal(0f, profile.musicVolume);
		Assert.Equal("Music: off", music.text);
		Assert.Equal(0f, musicSource.volume);
		Assert.Contains("\"musicVolume\":0.0", PlayerPrefs.GetString("profile"));
		View<st_vMusicControl>("settings").OnClick();
		Assert.Equal("Music: on", music.text);
		View<st_vSoundFXControl>("settings").OnClick();
		Assert.Equal("Sound: off", sound.text);
		Assert.Equal(0f, profile.soundFXVolume);

		su_vSoundManager sm = Form("startUp").GetComponentInChildren<su_vSoundManager>();
		// Three score sounds are played while sound is off; the manager then holds at least three
		// sources, all at volume 0.
		for (int i = 0; i < 3; i++) Get<_sPlaySoundFX>().Dispatch(ESoundFXCategory.score, null);
		int sources = sm.GetComponents<AudioSource>().Length;
		Assert.True(sources >= 3);
		Assert.All(sm.GetComponents<AudioSource>(), s => Assert.Equal(0f, s.volume));
		// After sound is turned back on, a win sound reuses an existing source, so the count does
		// not change, and plays at volume 1.
		View<st_vSoundFXControl>("settings").OnClick();
		Frames(40);
		Get<_sPlaySoundFX>().Dispatch(ESoundFXCategory.win, null);
		Assert.Equal(sources, sm.GetComponents<AudioSource>().Length);
		Assert.Contains(sm.GetComponents<AudioSource>(), s => s.isPlaying && s.clip.name == "win" && s.volume == 1f);

		// Switching to game music keeps the old clip at a lowered volume after 30 frames, and only
		// later plays the new clip at full volume.
		Get<_sPlayMusic>().Dispatch(EMusicCategory.gm_Music);
		Frames(30);
		Assert.True(musicSource.volume < 1f && musicSource.clip.name == "mm_Music");
		Until(() => Music() == "gm_Music" && musicSource.volume == 1f);
		// Escape closes settings and leaves the main menu open.
		Escape();
		Closes("settings");
		Assert.NotNull(Form("mainMenu"));
		Assert.Empty(Host.Errors);
	}
}

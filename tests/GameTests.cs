// Playing a level and survival in the game form, through its own bindings.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Base for tests of the game form. It resolves models from the bindings, turns world positions
/// into player clicks, and temporarily replaces the shared level or survival description. Each swap
/// is put back in a finally block, so tests that follow in the shared fixture see the shipped data
/// even when an assertion throws.
/// </summary>
public abstract class GamePlay : GameTest
{
	protected GamePlay(GameFixture game) : base(game) { }

	/// <summary>
	/// These are re-resolved through Get&lt;T&gt;() on every access rather than cached, so after a
	/// new StartGame or Play they return whatever the startUp bindings hold at that moment.
	/// </summary>
	protected gm_dGameState state { get { return Get<gm_dGameState>(); } }
	protected gm_dGameSettings settings { get { return Get<gm_dGameSettings>(); } }
	protected _dProfile profile { get { return Get<_dProfile>(); } }

	/// <summary>
	/// GetComponentsInChildren without includeInactive skips inactive objects, so a turkey counts
	/// only while its GameObject is active. The list is in hierarchy order, which OnScreen's index
	/// relies on.
	/// </summary>
	public static List<gm_vTurkey> Turkeys() { return Form("game").GetComponentsInChildren<gm_vTurkey>().ToList(); }

	public static Camera LayerCamera(ELayerType t)
	{
		// First throws when the game form has no layer of that type, so a missing layer fails
		// loudly here.
		return Form("game").GetComponentsInChildren<gl_Layer>().First(l => l.layerType == t).getCamera();
	}

	/// <summary>Clicks the screen where the turkey is, as a player would.</summary>
	public static void Shoot(Vector3 at)
	{
		Host.Click(LayerCamera(ELayerType.Game).WorldToScreenPoint(at));
		Frames(1);
	}

	public static bool Played(ESoundFXCategory c)
	{
		// Looks for any AudioSource on the sound manager that is playing a clip named exactly like
		// the category, so it finds sounds only while they still play.
		return Form("startUp").GetComponentInChildren<su_vSoundManager>().GetComponents<AudioSource>().Any(s => s.isPlaying && s.clip != null && s.clip.name == c.ToString());
	}

	public static string Music()
	{
		// The music source is taken as the first child of the sound manager. The method returns
		// the clip name only while it plays and null otherwise.
		AudioSource music = Form("startUp").GetComponentInChildren<su_vSoundManager>().transform.GetChild(0).GetComponent<AudioSource>();
		return music.isPlaying ? music.clip.name : null;
	}

	public static level_desc Level(params object[] timeAndType)
	{
		// Arguments alternate a time and a turkey type. The times are milliseconds, which the
		// spawn test checks by expecting 500 at about 0.5 s elapsed. For example, Level(0, White,
		// 20000, White) gives two turkeys. An odd count throws IndexOutOfRange, and a non-int time
		// throws InvalidCast on unboxing.
		level_desc ld = new level_desc { livesCount = 3, livesForStars = new List<int> { 1, 2, 3 }, debuffs = new List<EBuffType>(),
			availablePaths = new List<EEntityType> { EEntityType.gm_vPath1 }, turkeys = new List<turkey_fly_desc>() };
		for (int i = 0; i < timeAndType.Length; i += 2)
			ld.turkeys.Add(new turkey_fly_desc { time = (int)timeAndType[i], type = (ETurkeyType)timeAndType[i + 1] });
		return ld;
	}

	/// <summary>Plays the body with a level of the settings replaced by ld.</summary>
	public void WithLevel(level_desc ld, Action body, int index = 0)
	{
		// The levels list is shared by every test in the collection, so the old entry is kept and
		// written back in finally, whatever the body does.
		level_desc old = gl_GameManager.p_gameSettings.levels[index];
		gl_GameManager.p_gameSettings.levels[index] = ld;
		try { body(); }
		finally { gl_GameManager.p_gameSettings.levels[index] = old; }
	}

	/// <summary>Opens the level (or survival, -1) and presses the start window's start button.</summary>
	public void Play(int level)
	{
		StartGame(level);
		Click(level < 0 ? "startSurvivalWnd" : "startLevelWnd", EEventType.SLW_STARTLEVEL);
		// processGameOverConditions turning true is taken as the sign that play has begun after
		// the start button.
		Until(() => state.processGameOverConditions);
	}

	public static T Entity<T>(EEntityType e) where T : _vBase
	{
		// FirstOrDefault returns null when no such entity exists, which lets tests assert that a
		// mode leaves an entity out.
		return Form("game").GetComponentsInChildren<T>().FirstOrDefault(v => v.eType == e);
	}

	public static survival_desc Survival(int maxAlive, int delay, params object[] typeAndChance)
	{
		// Arguments alternate a type and a chance. The chances act as weights: the weighted-pick
		// test expects 8000 against 2000 to give roughly a fifth red.
		List<turkey_spawn_desc> types = new List<turkey_spawn_desc>();
		for (int i = 0; i < typeAndChance.Length; i += 2)
			types.Add(new turkey_spawn_desc { type = (ETurkeyType)typeAndChance[i], chance = (int)typeAndChance[i + 1] });
		// The second block starts at 100 scores, allows at most 5 alive and spawns only Green.
		// This is what the tests reach by raising the scores.
		return new survival_desc { sceneName = "survival", livesCount = 10, availablePaths = new List<EEntityType> { EEntityType.gm_vPath1 },
			timedTurkeys = new List<turkey_fly_desc>(), blocks = new List<survival_block_desc> {
				new survival_block_desc { maxTurkeysCount = maxAlive, spawnDelay = delay, turkeys = types, debuffs = new List<EBuffType>() },
				new survival_block_desc { startingScores = 100, maxTurkeysCount = 5, spawnDelay = delay, debuffs = new List<EBuffType>(),
					turkeys = new List<turkey_spawn_desc> { new turkey_spawn_desc { type = ETurkeyType.Green, chance = 10000 } } } } };
	}

	/// <summary>Plays survival with the given description in place of the shipped one.</summary>
	public void PlaySurvival(survival_desc sd, Action body)
	{
		_dSurvivalDescription d = Get<_dSurvivalDescription>();
		survival_desc old = d.desc;
		// The survival description is swapped on the bound model rather than on the settings, and
		// it is restored in finally.
		d.desc = sd;
		try
		{
			Play(-1);
			body();
		}
		finally { d.desc = old; }
	}

	public gm_vTurkey OnScreen(int index = 0)
	{
		// Waits until a turkey exists at that hierarchy index and reports itself on screen. Index
		// 1 therefore waits for a second turkey.
		Until(() => Turkeys().Count > index && Turkeys()[index].isOnScreen());
		return Turkeys()[index];
	}
}

public class GameTests : GamePlay
{
	public GameTests(GameFixture game) : base(game) { }

	[Fact]
	public void Start_of_a_level_fills_the_state_and_adds_the_entities()
	{
		// Two poison charges are set before the start, so the buff button should show "2" and the
		// freeze button, without charges here, should be left out. The value is set back to 0
		// before the survival half of the test.
		profile.buffStates.Find(b => b.type == EBuffType.poison).charges = 2;
		StartGame(0);
		level_desc ld = gl_GameManager.p_gameSettings.levels[0];
		Assert.Same(ld, settings.ld);
		Assert.Null(settings.sd);
		Assert.Equal(ld.livesCount, state.getLives());
		Assert.Equal(3, Form("game").GetComponentsInChildren<gm_vPath>().Length);
		foreach (EEntityType e in gl_GameManager.p_gameSettings.mandatoryLevelEntities) Assert.NotNull(Entity<_vBase>(e));
		// The time indicator counts turkeys rather than seconds. It starts at the level's turkey
		// count and drops as they are killed or escape; the other tests see 4 fall to 3, and 2
		// fall to 1.
		Assert.Equal(ld.turkeys.Count.ToString(), Entity<gm_vTimeIndicator>(EEntityType.gm_vTimeIndicator).timeAmount.text);
		// Levels have no scores panel. Survival has one but no time indicator, as checked below.
		Assert.Null(Entity<_vBase>(EEntityType.gm_vScoresPanel));
		Assert.NotNull(Entity<gm_vWeaponButton>(EEntityType.gm_vWeaponButton_Gun));
		Assert.Equal("2", Entity<gm_vBuffButton>(EEntityType.gm_vBuffButton_Poison).chargesCount.text);
		Assert.Null(Entity<_vBase>(EEntityType.gm_vBuffButton_Freeze));
		Assert.NotNull(Form("startLevelWnd"));
		Until(() => Music() == "gm_Music");
		Until(() => Get<_dGlobalState>().fadeInProgress == 0);
		// Once the fade is over, the fader's image should be fully transparent.
		Assert.Equal(0f, View<_vImage>("game").GetComponentInChildren<UnityEngine.UI.Image>().color.a);
		profile.buffStates.Find(b => b.type == EBuffType.poison).charges = 0;

		StartGame(-1);
		Assert.Null(settings.ld);
		Assert.Same(gl_GameManager.p_gameSettings.survival, settings.sd);
		Assert.Equal(settings.sd.livesCount, state.getLives());
		Assert.NotNull(Entity<_vBase>(EEntityType.gm_vScoresPanel));
		Assert.Null(Entity<_vBase>(EEntityType.gm_vTimeIndicator));
		Assert.NotNull(Form("startSurvivalWnd"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Level_spawns_each_turkey_at_its_time_with_its_type()
	{
		// Four turkeys: one at 0.5 s, two together at 1.5 s and one at 5 s. The last keeps the
		// level from being cleared while the checks run.
		WithLevel(Level(500, ETurkeyType.White, 1500, ETurkeyType.Red_3, 1500, ETurkeyType.Green, 5000, ETurkeyType.White), () =>
		{
			Play(0);
			float start = state.getTimeElapsed();
			Until(() => Turkeys().Count == 1);
			// At 1/60 s per frame, 0.5 to 0.55 allows the spawn to land up to about three frames
			// late.
			Assert.InRange(state.getTimeElapsed(), 0.5f, 0.55f);
			gm_vTurkey first = Turkeys()[0];
			Assert.Equal(ETurkeyType.White, first.selfDesc.type);
			Assert.Equal(2, first.hitPoints);

			// Both 1.5 s turkeys arrive in the same frame, so the spawned count jumps from 1
			// straight to 3.
			Until(() => state.turkeysSpawned > 1);
			Assert.Equal(3, state.turkeysSpawned);
			gm_vTurkey red = Turkeys().First(t => t.selfDesc.type == ETurkeyType.Red_3);
			// base 4, colander 2, bucket 4
			Assert.Equal(10, red.hitPoints);
			Assert.Equal(240f, red.GetComponent<SWS.splineMove>().speed);

			// Two gun shots kill the 2-point White, at one point per shot as the shooting test
			// shows. The 40 frames let the death finish, so the indicator goes from 4 to 3.
			Shoot(first.transform.position);
			Shoot(first.transform.position);
			Frames(40);
			Assert.Equal("3", Entity<gm_vTimeIndicator>(EEntityType.gm_vTimeIndicator).timeAmount.text);
		});
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Survival_spawns_from_the_block_of_the_scores_up_to_its_maximum()
	{
		// At most 2 alive from the first block, one every 1000 ms, all White. A timed Red is added
		// at 1500 ms.
		survival_desc sd = Survival(2, 1000, ETurkeyType.White, 10000);
		sd.timedTurkeys.Add(new turkey_fly_desc { time = 1500, type = ETurkeyType.Red });
		PlaySurvival(sd, () =>
		{
			// With 0.05 s frames, two frames are 0.1 s, and one White is already out.
			Frames(2, 0.05f);
			Assert.Single(Turkeys());
			// The second White comes at the 1000 ms delay, within two 0.05 s frames of 1 s.
			Until(() => Turkeys().Count == 2, 100, 0.05f);
			Assert.InRange(state.getTimeElapsed(), 1f, 1.1f);
			// The timed Red arrives at 1.5 s although the block's two are already alive. During
			// the next 1.5 s no third White appears, so the block maximum holds for the block's
			// own turkeys.
			Until(() => Turkeys().Count == 3, 100, 0.05f);
			Assert.Equal(ETurkeyType.Red, Turkeys()[2].selfDesc.type);
			Frames(30, 0.05f);
			Assert.Equal(3, Turkeys().Count);
			Assert.All(Turkeys().Take(2), t => Assert.Equal(ETurkeyType.White, t.selfDesc.type));

			// above the second block's starting scores its turkeys come, up to its own maximum
			state.scores = 101;
			// The second block allows up to 5 alive, so its Green comes as the fourth turkey.
			Until(() => Turkeys().Count == 4, 100, 0.05f);
			Assert.Equal(ETurkeyType.Green, Turkeys()[3].selfDesc.type);
		});
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Survival_rules_block_bounds_and_weighted_pick()
	{
		// With no spawn delay and a maximum of 100, turkeys keep coming, which gives a large
		// enough sample for the weighted pick.
		PlaySurvival(Survival(100, 0, ETurkeyType.White, 8000, ETurkeyType.Red, 2000), () =>
		{
			// a score equal to the next block's start still counts as the earlier block
			state.scores = 100;
			// 60 frames of 0.02 s is 1.2 s of play.
			Frames(60, 0.02f);
			List<gm_vTurkey> ts = Turkeys();
			int red = ts.Count(t => t.selfDesc.type == ETurkeyType.Red);
			// The red share must be between 10% and 30%, around the 20% its weight of 2000 in
			// 10000 gives. With 60 turkeys that is 6 to 18 red.
			Assert.InRange(red, ts.Count / 10, ts.Count * 3 / 10);
			// Every other turkey must be White. This shows no Green came from the second block
			// while the scores equal its start of 100.
			Assert.Equal(ts.Count - red, ts.Count(t => t.selfDesc.type == ETurkeyType.White));
		});
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Shooting_spends_a_bullet_hurts_and_kills_and_pays_the_profit()
	{
		// The second White, at 20 s, keeps the level from being won when the first one dies.
		WithLevel(Level(0, ETurkeyType.White, 20000, ETurkeyType.White), () =>
		{
			Play(0);
			gm_dWeaponState gun = Get<gm_dWeapons>("game").currentWeapon;
			gm_vTurkey t = OnScreen();
			Shoot(t.transform.position);
			// The gun's clip goes from 6 to 5 after one shot.
			Assert.Equal(5, gun.bulletsInClip);
			Assert.Equal(1, t.hitPoints);
			// One of two hit points left shows as a half-full life bar.
			Assert.Equal(0.5f, t.lifeBar.Value);
			Shoot(t.transform.position);
			Assert.Equal(0, t.hitPoints);
			Assert.True(Played(ESoundFXCategory.hit_dead));
			// The eggs are paid only after the death has played out, which is why the check waits
			// 70 frames.
			Assert.Equal(0, state.getEggsEarned());
			Frames(70);
			Assert.Empty(Turkeys());
			Assert.Equal(5, state.getEggsEarned());
			Assert.Equal("5", Entity<gm_vEggsIndicator>(EEntityType.gm_vEggsIndicator).eggsAmount.text);

			// A shot at a point with no turkey still spends a bullet and plays the miss sound: 6 -
			// 2 - 1 leaves 3.
			Shoot(new Vector3(0, 300, 0));
			Assert.True(Played(ESoundFXCategory.hit_fail));
			Assert.Equal(3, gun.bulletsInClip);
		});
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Shooting_rules_empty_clip_reload_radius_and_survival_scores()
	{
		// Level 0 makes the shotgun selectable for this test, and the finally block sets it back
		// to -1.
		profile.weaponStates.Find(w => w.id == EWeaponType.shotgun).level = 0;
		try
		{
			PlaySurvival(Survival(2, 0, ETurkeyType.Gold, 10000), () =>
			{
				gm_dWeapons weapons = Get<gm_dWeapons>("game");
				Entity<gm_vWeaponButton>(EEntityType.gm_vWeaponButton_Shotgun).OnClick();
				Assert.Equal(EWeaponType.shotgun, weapons.currentWeapon.desc.id);
				// OnScreen(1) waits for the second Gold, so both turkeys are out before the
				// shotgun shot.
				gm_vTurkey a = OnScreen(1), b = Turkeys()[0];
				Shoot(a.transform.position);
				// the shotgun's radius hits both turkeys
				Assert.Equal(1, a.hitPoints);
				Assert.Equal(1, b.hitPoints);
				Shoot(a.transform.position);
				Assert.Equal(2, weapons.currentWeapon.bulletsInClip);
				Frames(70);
				Assert.Equal(60, state.scores);
				Assert.Equal(3, state.multiplier);
				Assert.Equal("x3", Entity<gm_vScoresPanel>(EEntityType.gm_vScoresPanel).txtMultiplier.text);

				// Two misses empty the clip, and reloading starts on its own.
				Shoot(Vector3.zero);
				Shoot(Vector3.zero);
				Assert.Equal(0, weapons.currentWeapon.bulletsInClip);
				Assert.True(weapons.currentWeapon.reloading);
				// Shooting with an empty clip plays only the empty sound and spends nothing.
				Shoot(Vector3.zero);
				Assert.True(Played(ESoundFXCategory.weapon_empty));
				Assert.Equal(0, weapons.currentWeapon.bulletsInClip);
			});
		}
		finally { profile.weaponStates.Find(w => w.id == EWeaponType.shotgun).level = -1; }
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Reload_refills_the_clip_after_its_time_and_weapons_can_be_chosen()
	{
		// Level 0 makes the cannon selectable, and the finally block sets it back to -1.
		profile.weaponStates.Find(w => w.id == EWeaponType.cannon).level = 0;
		try
		{
			WithLevel(Level(30000, ETurkeyType.White), () =>
			{
				Play(0);
				gm_dWeapons weapons = Get<gm_dWeapons>("game");
				gm_dWeaponState gun = weapons.currentWeapon;
				gm_vWeaponButton button = Entity<gm_vWeaponButton>(EEntityType.gm_vWeaponButton_Gun);
				// One bullet left, so the next shot empties the clip and starts the reload,
				// showing the button's unavailable image.
				gun.bulletsInClip = 1;
				Shoot(Vector3.zero);
				Assert.True(gun.reloading);
				Assert.True(button.imgUnavailable.gameObject.activeSelf);
				// After 30 frames, 0.5 s, the clip is still empty, so the reload takes longer than
				// that.
				Frames(30);
				Assert.Equal(0, gun.bulletsInClip);
				// paused, the reload time does not run
				Get<gm_sPauseGame>().Dispatch();
				Frames(60);
				Assert.True(gun.reloading);
				// 30 running frames plus these 32 make about 1.03 s. Together with the check
				// above, this bounds the reload time; the 60 paused frames do not count.
				Get<gm_sStartGame>().Dispatch();
				Frames(32);
				Assert.False(gun.reloading);
				Assert.Equal(6, gun.bulletsInClip);
				Assert.Equal(48, gun.totalBulletsCount);
				Assert.Equal("6", button.bulletsCount.text);
				Assert.Equal(1f, button.pbFront.fillAmount);

				// a short reserve fills the clip partly
				gun.totalBulletsCount = 2;
				gun.bulletsInClip = 1;
				Get<gm_sReloadWeapon>("game").Dispatch();
				Frames(65);
				Assert.Equal(3, gun.bulletsInClip);
				Assert.Equal(0, gun.totalBulletsCount);

				Entity<gm_vWeaponButton>(EEntityType.gm_vWeaponButton_Cannon).OnClick();
				Assert.Equal(EWeaponType.cannon, weapons.currentWeapon.desc.id);
				// The indicator is added through the game context itself. Its choice buttons are
				// counted: 2 here, one for the gun and one for the cannon.
				gm_vWeaponIndicator indicator = Get<_IContext>("game").AddEntity<gm_vWeaponIndicator>(EEntityType.gm_vWeaponIndicator);
				ut_btnWeapon[] choices = indicator.GetComponentsInChildren<ut_btnWeapon>(true);
				Assert.Equal(2, choices.Length);
				choices[0].OnClick();
				Assert.Same(gun, weapons.currentWeapon);
				Assert.Equal("3", indicator.bulletsInClip.text);
				Assert.Equal("0", indicator.totalBulletsAmount.text);
			});
		}
		finally { profile.weaponStates.Find(w => w.id == EWeaponType.cannon).level = -1; }
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void A_turkey_reaching_the_goal_costs_its_damage_in_lives()
	{
		// A Red at 0 ms reaches the goal. The White at 30 s keeps the level running afterwards.
		WithLevel(Level(0, ETurkeyType.Red, 30000, ETurkeyType.White), () =>
		{
			Play(0);
			gm_vTurkey t = OnScreen();
			gm_vLifeIndicator life = Entity<gm_vLifeIndicator>(EEntityType.gm_vLifeIndicator);
			gm_vFader fader = Entity<gm_vFader>(EEntityType.gm_vFader);
			Until(() => state.getLives() < 3);
			// The Red's damage is 2, so 3 lives drop to 1.
			Assert.Equal(1, state.getLives());
			Assert.Equal("1", life.lifeAmount.text);
			Assert.NotEqual(Color.white, life.lifeAmount.color);
			Assert.True(fader.gameObject.activeSelf);
			// The fader flashes in the color of the turkey that got through.
			Assert.Equal(t.selfDesc.color.r, fader.fader.color.r);
			// Within two frames the turkey is removed and the indicator shows the one White still
			// to come.
			Frames(2);
			Assert.Empty(Turkeys());
			Assert.Equal(0, state.getTurkeysCount());
			Assert.Equal("1", Entity<gm_vTimeIndicator>(EEntityType.gm_vTimeIndicator).timeAmount.text);
			// After 40 frames the life text is white again and the fader is hidden.
			Frames(40);
			Assert.Equal(Color.white, life.lifeAmount.color);
			Assert.False(fader.gameObject.activeSelf);
		});
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Lives_gone_open_the_buy_lives_window_and_a_cleared_level_is_won()
	{
		WithLevel(Level(0, ETurkeyType.White), () =>
		{
			Play(0);
			gm_vTurkey t = OnScreen();
			Shoot(t.transform.position);
			Shoot(t.transform.position);
			// The analytics events are cleared just before the win, so the count below sees only
			// this level's won event.
			GameAnalyticsSDK.GA_Design.Events.Clear();
			Until(() => Form("wonLevelWnd") != null);
			Assert.Equal(1, GameAnalyticsSDK.GA_Design.Events.Count(e => e == "Game:Level:Won:0"));
		});
		// This plays the shipped level 0 again, since WithLevel has already put it back. Taking 10
		// lives leaves 0, not a negative count.
		Play(0);
		state.decrementLives(10);
		Assert.Equal(0, state.getLives());
		Until(() => Form("buyLivesWnd") != null);
		Assert.False(state.gameInProgress);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Rules_lives_stop_at_zero_and_the_loss_is_signalled_once()
	{
		WithLevel(Level(0, ETurkeyType.Red, 30000, ETurkeyType.White), () =>
		{
			Play(0);
			// With one life left, the Red's damage of 2 is more than enough. On the frame the
			// turkey goes, getLives reads 0.
			state.setLives(1);
			Until(() => Turkeys().Count == 0);
			Assert.Equal(0, state.getLives());
			Frames(1);
			Assert.Equal(-1, state.getLives());
			Until(() => Form("buyLivesWnd") != null);
			Assert.Equal(0, state.decrementLives(5));
		});
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Pause_stops_ticks_movement_and_shots_until_the_game_starts_again()
	{
		WithLevel(Level(0, ETurkeyType.White, 30000, ETurkeyType.White), () =>
		{
			Play(0);
			gm_vTurkey t = OnScreen();
			Camera back = LayerCamera(ELayerType.Back);
			// While paused, the elapsed time, the turkey's x and the back camera's x must all stay
			// where they were for 30 frames.
			Get<gm_sPauseGame>().Dispatch();
			float time = state.getTimeElapsed(), x = t.transform.position.x, cam = back.transform.position.x;
			Frames(30);
			Assert.Equal(time, state.getTimeElapsed());
			Assert.Equal(x, t.transform.position.x);
			Assert.Equal(cam, back.transform.position.x);
			// A shot while paused neither hurts the turkey (still 2 points) nor spends a bullet
			// (clip still 6).
			Shoot(t.transform.position);
			Assert.Equal(2, t.hitPoints);
			Assert.Equal(6, Get<gm_dWeapons>("game").currentWeapon.bulletsInClip);

			Get<gm_sStartGame>().Dispatch();
			Frames(30);
			// 30 frames of 1/60 s after resuming add 0.5 s.
			Assert.InRange(state.getTimeElapsed() - time, 0.49f, 0.51f);
			Assert.True(t.transform.position.x > x);
			// the camera moves speed x frame time each tick; the background follows at its scale
			Assert.Equal(cam + 10f * 0.5f, back.transform.position.x, 3);
			// The far background layer sits at 0.5 times the camera's x, the positionScale set for
			// it in the game scene.
			Assert.Equal(back.transform.position.x * 0.5f, View<gm_vCompositeBack>("game").layers[0].container.transform.localPosition.x, 3);
		});
		Assert.Empty(Host.Errors);
	}
}

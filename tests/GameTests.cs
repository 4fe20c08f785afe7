// Playing a level and survival in the game form, through its own bindings.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : GameTest
{
	public GameTests(GameFixture game) : base(game) { }

	protected gm_dGameState state { get { return Get<gm_dGameState>(); } }
	protected gm_dGameSettings settings { get { return Get<gm_dGameSettings>(); } }
	protected _dProfile profile { get { return Get<_dProfile>(); } }

	public static List<gm_vTurkey> Turkeys() { return Form("game").GetComponentsInChildren<gm_vTurkey>().ToList(); }

	public static Camera LayerCamera(ELayerType t)
	{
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
		return Form("startUp").GetComponentInChildren<su_vSoundManager>().GetComponents<AudioSource>().Any(s => s.isPlaying && s.clip != null && s.clip.name == c.ToString());
	}

	public static string Music()
	{
		AudioSource music = Form("startUp").GetComponentInChildren<su_vSoundManager>().transform.GetChild(0).GetComponent<AudioSource>();
		return music.isPlaying ? music.clip.name : null;
	}

	public static level_desc Level(params object[] timeAndType)
	{
		level_desc ld = new level_desc { livesCount = 3, livesForStars = new List<int> { 1, 2, 3 }, debuffs = new List<EBuffType>(),
			availablePaths = new List<EEntityType> { EEntityType.gm_vPath1 }, turkeys = new List<turkey_fly_desc>() };
		for (int i = 0; i < timeAndType.Length; i += 2)
			ld.turkeys.Add(new turkey_fly_desc { time = (int)timeAndType[i], type = (ETurkeyType)timeAndType[i + 1] });
		return ld;
	}

	/// <summary>Plays the body with level 0 of the settings replaced by ld.</summary>
	public void WithLevel(level_desc ld, Action body)
	{
		level_desc old = gl_GameManager.p_gameSettings.levels[0];
		gl_GameManager.p_gameSettings.levels[0] = ld;
		try { body(); }
		finally { gl_GameManager.p_gameSettings.levels[0] = old; }
	}

	/// <summary>Opens the level (or survival, -1) and presses the start window's start button.</summary>
	public void Play(int level)
	{
		StartGame(level);
		Click(level < 0 ? "startSurvivalWnd" : "startLevelWnd", EEventType.SLW_STARTLEVEL);
		Until(() => state.processGameOverConditions);
	}

	public static T Entity<T>(EEntityType e) where T : _vBase
	{
		return Form("game").GetComponentsInChildren<T>().FirstOrDefault(v => v.eType == e);
	}

	[Fact]
	public void Start_of_a_level_fills_the_state_and_adds_the_entities()
	{
		profile.buffStates.Find(b => b.type == EBuffType.poison).charges = 2;
		StartGame(0);
		level_desc ld = gl_GameManager.p_gameSettings.levels[0];
		Assert.Same(ld, settings.ld);
		Assert.Null(settings.sd);
		Assert.Equal(ld.livesCount, state.getLives());
		Assert.Equal(3, Form("game").GetComponentsInChildren<gm_vPath>().Length);
		foreach (EEntityType e in gl_GameManager.p_gameSettings.mandatoryLevelEntities) Assert.NotNull(Entity<_vBase>(e));
		Assert.Equal(ld.turkeys.Count.ToString(), Entity<gm_vTimeIndicator>(EEntityType.gm_vTimeIndicator).timeAmount.text);
		Assert.Null(Entity<_vBase>(EEntityType.gm_vScoresPanel));
		Assert.NotNull(Entity<gm_vWeaponButton>(EEntityType.gm_vWeaponButton_Gun));
		Assert.Equal("2", Entity<gm_vBuffButton>(EEntityType.gm_vBuffButton_Poison).chargesCount.text);
		Assert.Null(Entity<_vBase>(EEntityType.gm_vBuffButton_Freeze));
		Assert.NotNull(Form("startLevelWnd"));
		Until(() => Music() == "gm_Music");
		Until(() => Get<_dGlobalState>().fadeInProgress == 0);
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
		WithLevel(Level(500, ETurkeyType.White, 1500, ETurkeyType.Red_3, 1500, ETurkeyType.Green, 5000, ETurkeyType.White), () =>
		{
			Play(0);
			float start = state.getTimeElapsed();
			Until(() => Turkeys().Count == 1);
			Assert.InRange(state.getTimeElapsed(), 0.5f, 0.55f);
			gm_vTurkey first = Turkeys()[0];
			Assert.Equal(ETurkeyType.White, first.selfDesc.type);
			Assert.Equal(2, first.hitPoints);

			Until(() => state.turkeysSpawned > 1);
			Assert.Equal(3, state.turkeysSpawned);
			gm_vTurkey red = Turkeys().First(t => t.selfDesc.type == ETurkeyType.Red_3);
			// base 4, colander 2, bucket 4
			Assert.Equal(10, red.hitPoints);
			Assert.Equal(240f, red.GetComponent<SWS.splineMove>().speed);

			Shoot(first.transform.position);
			Shoot(first.transform.position);
			Frames(40);
			Assert.Equal("3", Entity<gm_vTimeIndicator>(EEntityType.gm_vTimeIndicator).timeAmount.text);
		});
		Assert.Empty(Host.Errors);
	}
}

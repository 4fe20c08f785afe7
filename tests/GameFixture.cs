// The one started game all tests share (the engine stand-in is static), and the helpers that play it.
using System;
using System.Collections.Generic;
using System.Linq;
using strange.extensions.context.impl;
using UnityEngine;
using turkey;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameFixture
{
	public su_ContextView startUp;
	public bool booted;

	public GameFixture()
	{
		Scenes.Register();
		startUp = StartUpScene.Build();
		booted = StartUpScene.RunBoot(startUp, 600);
	}
}

[CollectionDefinition("game")]
public class GameCollection : ICollectionFixture<GameFixture> { }

[Collection("game")]
public abstract class GameTest
{
	protected readonly GameFixture game;

	protected GameTest(GameFixture game)
	{
		this.game = game;
		Host.Errors.Clear();
	}

	public static void Frames(int count, float dt = 1f / 60f) { Host.Frames(count, dt); }

	/// <summary>Runs frames until the condition holds; fails after max frames.</summary>
	public static void Until(Func<bool> condition, int max = 900, float dt = 1f / 60f)
	{
		for (int i = 0; i < max && !condition(); i++) Host.Frame(dt);
		Assert.True(condition(), "condition not met; loading " + StartUpScene.get<_dGlobalState>(Form("startUp").GetComponent<su_ContextView>()).loading
			+ ", fades " + StartUpScene.get<_dGlobalState>(Form("startUp").GetComponent<su_ContextView>()).fadeInProgress + "; engine errors: " + string.Join("\n", Host.Errors));
	}

	/// <summary>A model or signal from the cross-context bindings (or the startUp context).</summary>
	public T Get<T>() { return StartUpScene.get<T>(game.startUp); }

	/// <summary>A binding of the form's own context.</summary>
	public static T Get<T>(string form) { return StartUpScene.get<T>(Form(form).GetComponentInChildren<ContextView>()); }

	public static GameObject Form(string name) { return gl_GameManager.getForm(name); }

	public static T View<T>(string form, Func<T, bool> which = null) where T : Component
	{
		return Form(form).GetComponentsInChildren<T>(true).First(x => which == null || which(x));
	}

	public static void Click(string form, EEventType e) { View<_vButton>(form, b => b.eventType == e).OnClick(); }

	public static void Escape()
	{
		Host.PressKey(KeyCode.Escape);
		Frames(1);
	}

	static readonly string[] forms = { "game", "worldMap", "settings", "startLevelWnd", "startSurvivalWnd", "gamePauseWnd", "confirmExitWnd",
		"buyLivesWnd", "notEnoughMoneyWnd", "wonLevelWnd", "lostLevelWnd", "gameOverWnd", "gameShopWnd", "buyGameCurrencyWnd" };

	/// <summary>Closes every form but the main menu, as a fresh start of a test.</summary>
	public void ToMainMenu()
	{
		Settle();
		foreach (string f in forms) gl_GameManager.unloadForm(f);
		Frames(2);
		gl_GameManager.loadForm("mainMenu");
		Settle();
	}

	/// <summary>Runs frames until new forms have started and no load or fade runs.</summary>
	public void Settle()
	{
		Frames(3);
		Until(() => Get<_dGlobalState>().loading == 0 && Get<_dGlobalState>().fadeInProgress == 0);
	}

	/// <summary>Plays a level (or survival with -1) from the main menu until the start window is there.</summary>
	public void StartGame(int level)
	{
		ToMainMenu();
		if (level < 0) Click("mainMenu", EEventType.MM_OPENSURVIVAL);
		else
		{
			Click("mainMenu", EEventType.MM_CMD_STARTGAME_INVOKE);
			Until(() => Form("worldMap") != null);
			Settle();
			Get<wm_sPlayLevel>("worldMap").Dispatch(level, gl_GameManager.p_gameSettings.levels[level].sceneName);
		}
		Until(() => Form(level < 0 ? "startSurvivalWnd" : "startLevelWnd") != null);
		Settle();
	}
}

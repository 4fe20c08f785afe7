// Test helper: the forms' scenes, made as the editor would and registered with the engine stand-in.
using System.Collections.Generic;
using turkey;
using UnityEngine;
using UnityEngine.UI;
using L = Layout;

public static class Scenes
{
	/// <summary>
	/// GameFixture calls this before it builds and boots the start-up scene. Each name maps to a
	/// builder the host runs when that scene is loaded. Level scene names come from the settings,
	/// and the Survival helper names its scene "survival".
	/// </summary>
	public static void Register()
	{
		Host.RegisterScene("mainMenu", MainMenu);
		Host.RegisterScene("worldMap", WorldMap);
		Host.RegisterScene("game0", () => Game("game0"));
		Host.RegisterScene("survival", () => Game("survival"));
		Host.RegisterScene("startLevelWnd", StartLevel);
		Host.RegisterScene("startSurvivalWnd", StartSurvival);
		Host.RegisterScene("gamePauseWnd", () => Window<gpw_ContextView>("gamePauseWnd", EEventType._CMD_CLOSEWINDOW, EEventType._RESTARTCURRENTLEVEL, EEventType.GPW_CONFIRMEXIT, EEventType.MM_OPENGAMESHOP));
		Host.RegisterScene("confirmExitWnd", () => Window<cew_ContextView>("confirmExitWnd", EEventType.GM_CMD_MAINMENU_INVOKE, EEventType._CMD_CLOSEWINDOW));
		Host.RegisterScene("notEnoughMoneyWnd", () => Window<nemw_ContextView>("notEnoughMoneyWnd", EEventType._CMD_CLOSEWINDOW));
		Host.RegisterScene("buyLivesWnd", BuyLives);
		Host.RegisterScene("wonLevelWnd", () => Result<wlw_ContextView>("wonLevelWnd"));
		Host.RegisterScene("lostLevelWnd", () => Result<llw_ContextView>("lostLevelWnd"));
		Host.RegisterScene("gameOverWnd", GameOver);
		Host.RegisterScene("gameShopWnd", Shop);
		Host.RegisterScene("buyGameCurrencyWnd", CurrencyShop);
		Host.RegisterScene("settings", Settings);
	}

	static Layout Window<T>(string name, params EEventType[] buttons) where T : _ContextView
	{
		// Only the main menu is built as a cached form: inactive, one level below an extra root.
		// Each event becomes a _vButton named after the event.
		Layout f = Layout.Form<T>(name, name == "mainMenu");
		foreach (EEventType e in buttons) f.Button(e);
		return f;
	}

	static void MainMenu()
	{
		Layout f = Window<mm_ContextView>("mainMenu", EEventType.MM_CMD_STARTGAME_INVOKE, EEventType.MM_OPENSURVIVAL, EEventType.MM_CMD_SETTINGS,
			EEventType.MM_OPENGAMESHOP, EEventType._OPENGAMECURRENCYSHOP, EEventType.MM_CMD_QUIT_INVOKE);
		// The start button is found by the name Layout.Button gives it, which is the event's name.
		// Its label is given the localization key "PLAY".
		L.Label(f.layers[ELayerType.Gui].transform.Find("MM_CMD_STARTGAME_INVOKE").gameObject, "text", "PLAY");
		f.Fader();
		_vGoldControl gold = f.View<_vGoldControl>();
		gold.eggsCount = L.Label(gold.gameObject, "eggs");
		mm_vFacebookControl fb = f.View<mm_vFacebookControl>();
		// The Facebook control gets the child objects and buttons its fields refer to.
		fb.txtLike = L.Child(fb.gameObject, "like");
		fb.txtLiked = L.Child(fb.gameObject, "liked");
		fb.txtShare = L.Child(fb.gameObject, "share");
		fb.txtShared = L.Child(fb.gameObject, "shared");
		fb.btnLogin = L.Add<Button>(fb.gameObject, "login");
		fb.btnPost = L.Add<Button>(fb.gameObject, "post");
		fb.btnLike = L.Add<Button>(fb.gameObject, "likeButton");
	}

	static void WorldMap()
	{
		Layout f = Layout.Form<wm_ContextView>("worldMap");
		f.Fader();
		// This child's name, "levels", is the parentName the level button template below points
		// to.
		L.Child(f.layers[ELayerType.Gui], "levels");
		foreach (int delta in new[] { -1, 1 })
		{
			// One page button goes back (-1) and one goes forward (+1).
			wm_vChangePageButton b = f.View<wm_vChangePageButton>(ELayerType.Gui, "page" + delta);
			b.pageDelta = delta;
			b.btnChangePage = b.gameObject.AddComponent<Button>();
		}
		wm_vLevelButton lb = f.Template<wm_vLevelButton>(EEntityType.wm_vLevelButton);
		lb.parentName = "levels";
		lb.txtLevel = L.Label(lb.gameObject, "number");
		lb.btnLevel = lb.gameObject.AddComponent<Button>();
		lb.stars = new List<Image> { L.Img(lb.gameObject, "s1"), L.Img(lb.gameObject, "s2"), L.Img(lb.gameObject, "s3") };
	}

	/// <summary>A level or the survival scene: its content is the game form's root.</summary>
	static void Game(string name)
	{
		// The root is named after the scene ("game0" or "survival") and carries the game context
		// view. The tests reach it through the form name "game".
		Layout f = Layout.Form<gm_ContextView>(name);
		f.Fader();
		GameObject gui = f.layers[ELayerType.Gui];
		// These names are the toggleGroupName and guiGridName that the weapon and buff button
		// templates below point to.
		L.Add<ToggleGroup>(gui, "weaponToggles");
		L.Child(gui.transform.Find("weaponToggles").gameObject, "weaponGrid");
		L.Child(gui, "buffGrid");

		// A speed of 10 and the far layer's positionScale of 0.5 are the numbers the pause test
		// checks: 10 x 0.5 s for the camera, and half of the camera's x for the layer.
		gm_vCameraController cc = f.View<gm_vCameraController>(ELayerType.Back);
		cc.speed = 10f;
		gm_vCompositeBack back = f.View<gm_vCompositeBack>(ELayerType.Back);
		back.layers = new List<layerConfig> { new layerConfig { container = L.Child(back.gameObject, "far"), positionScale = 0.5f } };

		// Three path templates at heights -100, 0 and 100. Each runs from x -560 to x 600.
		f.Path(EEntityType.gm_vPath0, -100f);
		f.Path(EEntityType.gm_vPath1, 0f);
		f.Path(EEntityType.gm_vPath2, 100f);
		f.Template<gm_vPathsManager>(EEntityType.gm_vPathsManager, ELayerType.Game);

		gm_vTurkey t = f.Template<gm_vTurkey>(EEntityType.gm_vTurkey, ELayerType.Game);
		t.gameObject.AddComponent<SWS.splineMove>();
		// The 60 by 60 collider is the area a Shoot click must fall inside to hit the turkey.
		t.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(60, 60);
		t.turkeyAnimator = L.Add<tk2dSpriteAnimator>(t.gameObject, "body");
		t.turkeyAlpha = L.Add<tk2dSprite>(t.gameObject, "alpha");
		t.turkeyAlphaAnimator = t.turkeyAlpha.gameObject.AddComponent<tk2dSpriteAnimator>();
		t.propulsionAttachPoint = L.Child(t.gameObject, "propulsion");
		t.poisonAttachPoint = L.Child(t.gameObject, "poison");
		t.freezeAttachPoint = L.Child(t.gameObject, "freeze");
		t.debuffAttachPoint = L.Child(t.gameObject, "debuff");
		t.turkeyAura = L.Child(t.gameObject, "aura");
		t.turkeyAura.SetActive(false);
		t.scoresMultiplier = L.Child(t.gameObject, "multiplier");
		t.lifeBar = L.Add<tk2dUIProgressBar>(t.gameObject, "life");
		// The disappear animator is added disabled.
		L.Add<Animator>(t.gameObject, "disappear").enabled = false;
		// The particle prefabs sit in the inactive templates folder, so they never show on their
		// own.
		t.featherPrefab = L.Add<ParticleSystem>(f.templates, "feathers");
		t.propulsionPrefab = L.Add<ParticleSystem>(f.templates, "jet");
		t.poisonPrefab = L.Add<ParticleSystem>(f.templates, "poisonFX");
		t.freezePrefab = L.Add<ParticleSystem>(f.templates, "freezeFX");

		gm_vWeapon w = f.Template<gm_vWeapon>(EEntityType.gm_vWeapon, ELayerType.Game);
		// The weapon's collider is 2000 by 2000, far wider than the paths' -560 to 600 span.
		w.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(2000, 2000);
		w.transform.localPosition = new Vector3(0, 0, -100);

		gm_vLifeIndicator life = f.Template<gm_vLifeIndicator>(EEntityType.gm_vLifeIndicator);
		life.lifeAmount = L.Label(life.gameObject, "lives");
		gm_vEggsIndicator eggs = f.Template<gm_vEggsIndicator>(EEntityType.gm_vEggsIndicator);
		eggs.eggsAmount = L.Label(eggs.gameObject, "eggs");
		eggs.eggsAmount.transform.localPosition = new Vector3(400, 300, 0);
		gm_vTimeIndicator time = f.Template<gm_vTimeIndicator>(EEntityType.gm_vTimeIndicator);
		time.timeAmount = L.Label(time.gameObject, "count");
		gm_vScoresPanel scores = f.Template<gm_vScoresPanel>(EEntityType.gm_vScoresPanel);
		scores.txtScores = L.Label(scores.gameObject, "scores");
		scores.txtMultiplier = L.Label(scores.gameObject, "multiplier");
		gm_vFader fader = f.Template<gm_vFader>(EEntityType.gm_vFader);
		fader.fader = fader.gameObject.AddComponent<Image>();
		// The pause and reload buttons are templates carrying the events they send.
		f.Template<_vButton>(EEntityType._vButton_gmPause).eventType = EEventType.GM_PAUSE;
		f.Template<_vButton>(EEntityType._vButton_gmReload).eventType = EEventType.GM_RELOAD;

		for (int i = 0; i < 3; i++)
		{
			// Adding i to the first member pairs each weapon button with a weapon type, and each
			// buff button with a buff type. This depends on the three entity, weapon and buff
			// members following each other in the same order.
			gm_vWeaponButton wb = f.Template<gm_vWeaponButton>(EEntityType.gm_vWeaponButton_Gun + i);
			wb.weaponType = EWeaponType.gun + i;
			wb.toggleGroupName = "weaponToggles";
			wb.guiGridName = "weaponGrid";
			wb.bulletsCount = L.Label(wb.gameObject, "bullets");
			wb.pbFront = L.Img(wb.gameObject, "fill");
			wb.imgUnavailable = L.Img(wb.gameObject, "unavailable");
			L.Add<Toggle>(wb.gameObject, "toggle");
			gm_vBuffButton bb = f.Template<gm_vBuffButton>(EEntityType.gm_vBuffButton_Poison + i);
			bb.buffType = EBuffType.poison + i;
			bb.guiGridName = "buffGrid";
			bb.chargesCount = L.Label(bb.gameObject, "charges");
			bb.pbFront = L.Img(bb.gameObject, "fill");
			bb.imgUnavailable = L.Img(bb.gameObject, "unavailable");
		}

		gm_vWeaponIndicator wi = f.Template<gm_vWeaponIndicator>(EEntityType.gm_vWeaponIndicator);
		wi.totalBulletsAmount = L.Label(wi.gameObject, "total");
		wi.bulletsInClip = L.Label(wi.gameObject, "clip");
		wi.imgWeaponIcon = L.Img(wi.gameObject, "icon");
		wi.grid = L.Add<GridLayoutGroup>(wi.gameObject, "grid");
		ut_btnWeapon bw = L.Add<ut_btnWeapon>(f.templates, "weaponChoice");
		bw.weaponIcon = L.Img(bw.gameObject, "icon");
		bw.bulletsCount = L.Label(bw.gameObject, "bullets");
		wi.buttonPrefab = bw.gameObject;
		wi.weaponIcons = new List<weapon_appearance>();
		// One icon entry is made for every weapon type from gun up to, but not including, _total.
		for (EWeaponType w2 = EWeaponType.gun; w2 < EWeaponType._total; w2++)
			wi.weaponIcons.Add(new weapon_appearance { wType = w2, sprite = new Sprite() });

		f.Template<gm_vDrone>(EEntityType.gm_vDrone, ELayerType.Game);
		f.Template<gm_vExtinguisher>(EEntityType.gm_vExtinguisher, ELayerType.Game);
		f.Template<gm_vCarryableBuff>(EEntityType.gm_vCarryableBuff_Extinguisher, ELayerType.Game).buffType = EBuffType.extinguisher;
		f.Template<gm_vCarryableBuff>(EEntityType.gm_vCarryableBuff_Fan, ELayerType.Game).buffType = EBuffType.fan;
		L.Add<tk2dSprite>(f.Template<gm_vScoreFX>(EEntityType.gm_vScoreFX).gameObject, "egg");
		L.Label(f.Template<gm_vMultiplierFX>(EEntityType.gm_vMultiplierFX).gameObject, "x");
	}

	static void StartLevel()
	{
		// Besides the start button, the window has one that leads back to the main menu.
		Layout f = Window<slw_ContextView>("startLevelWnd", EEventType.SLW_STARTLEVEL, EEventType.GM_CMD_MAINMENU_INVOKE);
		L.Label(f.View<slw_vTitle>().gameObject, "title").text = "Level";
		slw_vTimePanel tp = f.View<slw_vTimePanel>();
		tp.txtTime = L.Label(tp.gameObject, "turkeys");
		for (int i = 1; i <= 3; i++)
		{
			// The three goal panels stand for one, two and three stars.
			slw_vGoalPanel g = f.View<slw_vGoalPanel>(ELayerType.Gui, "goal" + i);
			g.starsCount = i;
			g.amountText = L.Label(g.gameObject, "lives");
		}
	}

	static void StartSurvival()
	{
		// The survival start window has only the start button.
		Layout f = Window<ssw_ContextView>("startSurvivalWnd", EEventType.SLW_STARTLEVEL);
		ssw_vSurvivalInfoPanel p = f.View<ssw_vSurvivalInfoPanel>();
		p.txtLives = L.Label(p.gameObject, "lives");
	}

	static void BuyLives()
	{
		// Built without Window, so this form has no buttons, only the buy control.
		Layout f = Layout.Form<blw_ContextView>("buyLivesWnd");
		blw_vBuyLivesControl c = f.View<blw_vBuyLivesControl>();
		c.pb = L.Img(c.gameObject, "bar");
		c.txtPrice = L.Label(c.gameObject, "price");
	}

	static void Result<T>(string name) where T : _ContextView
	{
		// Won and lost windows share the same result panel type. Only the won window adds a
		// next-level button.
		Layout f = Window<T>(name, EEventType._RESTARTCURRENTLEVEL);
		wlw_vGameResultPanel p = f.View<wlw_vGameResultPanel>();
		p.eggsAmount = L.Label(p.gameObject, "eggs");
		p.stars = new List<Image> { L.Img(p.gameObject, "s1"), L.Img(p.gameObject, "s2"), L.Img(p.gameObject, "s3") };
		if (name == "wonLevelWnd")
			f.View<wlw_vNextLevel>().btnNextLevel = L.Add<Button>(f.layers[ELayerType.Gui], "next");
	}

	static void GameOver()
	{
		Layout f = Window<gow_ContextView>("gameOverWnd", EEventType.MM_OPENSURVIVAL);
		gow_vGameResultPanel p = f.View<gow_vGameResultPanel>();
		p.eggsAmount = L.Label(p.gameObject, "eggs");
		p.scoresAmount = L.Label(p.gameObject, "scores");
		p.txtRecord = L.Label(p.gameObject, "record");
	}

	static void Shop()
	{
		Layout f = Window<gsw_ContextView>("gameShopWnd", EEventType._CMD_CLOSEWINDOW);
		// One button for each event from GSW_GUNSELECTED to GSW_DRONESELECTED, both included.
		for (EEventType e = EEventType.GSW_GUNSELECTED; e <= EEventType.GSW_DRONESELECTED; e++) f.Button(e);
		_vGoldControl gold = f.View<_vGoldControl>();
		gold.eggsCount = L.Label(gold.gameObject, "eggs");
		for (int i = 0; i < 3; i++)
		{
			gsw_vBuyWeaponControl w = f.Template<gsw_vBuyWeaponControl>(EEntityType.gsw_vBuyWeaponControl_Gun + i);
			w.eventType = EEventType.GSW_GUNSELECTED + i;
			// These labels get localization keys through ut_Text. Price and charges labels are
			// left without a key.
			w.txtBuy = L.Label(w.gameObject, "buy", "BUY");
			w.txtUpgrade = L.Label(w.gameObject, "upgrade", "UPGRADE");
			w.txtMaxed = L.Label(w.gameObject, "maxed", "MAXED");
			w.txtPrice = L.Label(w.gameObject, "price");
			w.btnBuy = L.Add<Button>(w.gameObject, "buyButton");
			w.pbDamage = f.Bar(L.Child(w.gameObject, "damage"));
			w.pbReloadSpeed = f.Bar(L.Child(w.gameObject, "reload"));
			w.pbBulletsCount = f.Bar(L.Child(w.gameObject, "clip"));
			gsw_vBuyBuffControl b = f.Template<gsw_vBuyBuffControl>(EEntityType.gsw_vBuyBuffControl_Poison + i);
			b.eventType = EEventType.GSW_POISONSELECTED + i;
			b.txtPrice = L.Label(b.gameObject, "price");
			b.txtCharges = L.Label(b.gameObject, "charges");
		}
	}

	static void CurrencyShop()
	{
		Layout f = Window<bgcw_ContextView>("buyGameCurrencyWnd", EEventType._CLOSEGAMECURRENCYSHOP);
		for (int i = 0; i < 3; i++)
		{
			bgcw_vBuyGameCurrencyControl c = f.View<bgcw_vBuyGameCurrencyControl>(ELayerType.Gui, "pack" + i);
			// The three packs run from small upward, through consecutive enum members.
			c.packType = ECurrencyPack.small + i;
			c.txtPrice = L.Label(c.gameObject, "price");
			c.txtAmount = L.Label(c.gameObject, "amount");
		}
	}

	static void Settings()
	{
		Layout f = Window<st_ContextView>("settings", EEventType._CMD_CLOSEWINDOW);
		st_vMusicControl m = f.View<st_vMusicControl>();
		// The captions start on the "on" keys. txtOn and txtOff hold the keys for the two states.
		m.txtCaption = L.Label(m.gameObject, "caption", "MUSIC_ON");
		m.txtOn = "MUSIC_ON";
		m.txtOff = "MUSIC_OFF";
		st_vSoundFXControl s = f.View<st_vSoundFXControl>();
		s.txtCaption = L.Label(s.gameObject, "caption", "SOUND_ON");
		s.txtOn = "SOUND_ON";
		s.txtOff = "SOUND_OFF";
	}
}

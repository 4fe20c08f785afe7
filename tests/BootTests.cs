// The boot, the profile and the locales (the game builds, starts and loads its data).
using System.IO;
using System.Text;
using strange.extensions.command.api;
using turkey;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BootTests : GameTest
{
	public BootTests(GameFixture game) : base(game) { }

	[Fact]
	public void Boot_opens_the_main_menu_and_hides_the_start_scene()
	{
		Assert.True(game.booted);
		Assert.NotNull(Form("mainMenu"));
		Assert.NotNull(Form("startUp"));
		// The start scene stays loaded, but every layer camera in it is switched off.
		foreach (gl_Layer l in game.startUp.GetComponentsInChildren<gl_Layer>()) Assert.False(l.getCamera().enabled);
		Assert.NotNull(game.startUp.GetComponentInChildren<su_vSoundManager>());
		Assert.IsType<ut_Analytics>(Get<IAnalytics>());
		Assert.Same(game.startUp.GetComponentInChildren<su_vScenesCache>(), Get<su_vScenesCache>());
		Assert.Equal(3, Soomla.Store.StoreInfo.CurrencyPacks.Count);
	}

	[Fact]
	public void Profile_starts_from_the_settings_and_comes_back_as_stored()
	{
		// With PlayerPrefs emptied, load has nothing stored and must build the profile from the
		// game settings: 17 levels with only the first open.
		PlayerPrefs.DeleteAll();
		_dProfile fresh = new _dProfile();
		_dProfile.load(fresh);
		Assert.Equal(gl_GameManager.p_gameSettings.defaultProfile.eggs_count, fresh.eggsCount);
		Assert.Equal(17, fresh.levelStates.Count);
		Assert.True(fresh.levelStates[0].isAvailable);
		Assert.False(fresh.levelStates[1].isAvailable);
		Assert.Equal(0, fresh.weaponStates.Find(w => w.id == EWeaponType.gun).level);
		Assert.Equal(-1, fresh.weaponStates.Find(w => w.id == EWeaponType.cannon).level);

		fresh.eggsCount = 1234;
		fresh.levelStates[2].starsCount = 3;
		fresh.realPurchaseInProgress = true;
		_dProfile.store(fresh);
		_dProfile loaded = new _dProfile();
		_dProfile.load(loaded);
		Assert.Equal(1234, loaded.eggsCount);
		Assert.Equal(3, loaded.levelStates[2].starsCount);
		// realPurchaseInProgress is not brought back by store and load, though it was set to true
		// before storing.
		Assert.False(loaded.realPurchaseInProgress);
		// DeleteAll wiped the stored profile, so the live one is stored again for the tests that
		// follow.
		_dProfile.store(Get<_dProfile>());
	}

	void loadLocales()
	{
		bool changed = false;
		System.Action onChanged = () => changed = true;
		Get<_sLocaleChanged>().AddListener(onChanged);
		// Once unbinds the binding when the signal first dispatches, so each call binds again; the
		// listener is removed afterward so the captured flag is not set by later locale changes.
		Get<ICommandBinder>().Bind<_sLoadLocales>().To<_cLoadLocales>().Once();
		Get<_sLoadLocales>().Dispatch();
		Until(() => changed);
		Get<_sLocaleChanged>().RemoveListener(onChanged);
	}

	[Fact]
	public void Locales_load_from_the_url_fall_back_to_the_resources_and_show_on_labels()
	{
		ToMainMenu();
		_dProfile profile = Get<_dProfile>();
		_dLocalizer localizer = Get<_dLocalizer>();
		Text play = View<Text>("mainMenu", t => t.GetComponent<ut_Text>() != null && t.GetComponent<ut_Text>().origText == "PLAY");
		string dir = Path.Combine(Path.GetTempPath(), "turkey-locales");
		Directory.CreateDirectory(dir);
		// Encoding.Unicode writes UTF-16 little-endian without a byte-order mark.
		File.WriteAllBytes(Path.Combine(dir, "locales.csv"), Encoding.Unicode.GetBytes("key,en,ru\nPLAY,Go,Vperyod\n"));
		File.WriteAllBytes(Path.Combine(dir, "fonts.csv"), Encoding.Unicode.GetBytes("key,en,ru\nmain,A,B\n"));
		string url = profile.localesUrl;
		try
		{
			profile.localesUrl = new System.Uri(dir + "/").AbsoluteUri;
			loadLocales();
			Assert.Equal("Go", localizer.getText("PLAY"));
			Assert.Equal("Go", play.text);
			Assert.Contains("PLAY,Go", PlayerPrefs.GetString(EPersistentId.locales.ToString()));
			Assert.Contains("main,A", PlayerPrefs.GetString(EPersistentId.fonts.ToString()));

			// The .invalid domain never resolves, so the download fails and the label shows the
			// resource text "Play", not the "Go" the last load stored.
			profile.localesUrl = "http://locales.invalid/";
			loadLocales();
			Assert.Equal("Play", play.text);

			profile.defaultLocale = ELocale.ru;
			loadLocales();
			Assert.Equal("Играть", play.text);
		}
		finally
		{
			// Puts back the URL and locale and loads again, so later tests see the default labels.
			profile.localesUrl = url;
			profile.defaultLocale = ELocale.en;
			loadLocales();
		}
		// The fallbacks must happen without any logged error.
		Assert.Empty(Host.Errors);
	}
}

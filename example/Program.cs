// Starts the game as the engine would and prints what the boot did, read from the game's own objects.
using System;
using turkey;
using UnityEngine;

public static class Program
{
	public static int Main()
	{
		// Build makes the scene inside Host.Build and hands back the su_ContextView it created
		// there.
		su_ContextView cv = StartUpScene.Build();
		// Frames are 1/60 s, so 600 frames give the boot ten seconds of game time to open mainMenu
		// with no load running.
		if (!StartUpScene.RunBoot(cv, 600))
		{
			Console.WriteLine("The boot did not end within 600 frames.");
			foreach (Exception e in Host.Errors) Console.WriteLine(e);
			return 1;
		}

		// These come from the context's injection binder, the same source the boot's commands were
		// injected from.
		_dProfile profile = StartUpScene.get<_dProfile>(cv);
		_dLocalizer localizer = StartUpScene.get<_dLocalizer>(cv);
		Console.WriteLine("Boot ended after " + Time.frameCount + " frames (" + Time.time.ToString("0.00") + " s).");
		Console.WriteLine("Settings: " + gl_GameManager.p_gameSettings.levels.Count + " levels, " + gl_GameManager.p_gameSettings.weapons.Count + " weapons, " + gl_GameManager.p_gameSettings.buffs.Count + " buffs.");
		Console.WriteLine("Profile: " + profile.eggsCount + " eggs, level 1 open: " + profile.levelStates[0].isAvailable + ", level 2 open: " + profile.levelStates[1].isAvailable + ".");
		Console.WriteLine("Locale " + profile.defaultLocale + ": PLAY shows \"" + localizer.getText("PLAY") + "\".");
		// The first gl_Layer found under the root is the Abstract one, built first, and a disabled
		// camera means the form was hidden.
		Console.WriteLine("Forms: mainMenu open: " + (gl_GameManager.getForm("mainMenu") != null) + ", startUp hidden: " + !cv.GetComponentInChildren<gl_Layer>().getCamera().enabled + ".");
		Console.WriteLine("Sound manager added: " + (cv.GetComponentInChildren<su_vSoundManager>() != null) + ".");
		Console.WriteLine("Store: " + Soomla.Store.StoreInfo.CurrencyPacks.Count + " currency packs; analytics: " + StartUpScene.get<IAnalytics>(cv).GetType().Name + ".");
		Console.WriteLine("Errors: " + Host.Errors.Count + ".");
		// The exit code is 0 only when Host recorded no error.
		return Host.Errors.Count == 0 ? 0 : 1;
	}
}

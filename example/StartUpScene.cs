// Does the engine's part for the first scene: makes the startUp scene's objects as the editor would
// (the root with su_ContextView, its layers and view templates, gl_GameManager and the scenes cache),
// activates them, and runs frames until the boot has ended.
using System.Collections.Generic;
using strange.extensions.context.impl;
using turkey;
using UnityEngine;

public static class StartUpScene
{
	public static GameObject child(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent.transform, false);
		return go;
	}

	/// <summary>A layer of a form: a gl_Layer on its own engine layer, with a camera that sees only it.</summary>
	public static gl_Layer layer(GameObject layersFolder, ELayerType type, int engineLayer)
	{
		GameObject go = child(layersFolder, type.ToString());
		go.layer = engineLayer;
		gl_Layer l = go.AddComponent<gl_Layer>();
		l.layerType = type;
		Camera cam = child(go, "camera").AddComponent<Camera>();
		cam.cullingMask = 1 << engineLayer;
		return l;
	}

	public static su_ContextView Build()
	{
		su_ContextView cv = null;
		Host.Build(() =>
		{
			GameObject root = new GameObject("startUp");
			cv = root.AddComponent<su_ContextView>();
			cv.layersFolder = child(root, "layers");
			layer(cv.layersFolder, ELayerType.Abstract, 8);
			layer(cv.layersFolder, ELayerType.Gui, 11);

			GameObject templates = child(root, "templates");
			templates.SetActive(false);
			su_vSoundManager sm = child(templates, "soundManager").AddComponent<su_vSoundManager>();
			sm.eType = EEntityType.su_vSoundManager;
			sm.layerType = ELayerType.Abstract;
			sm.music = new List<music_desc>();
			foreach (EMusicCategory m in new[] { EMusicCategory.mm_Music, EMusicCategory.gm_Music })
				sm.music.Add(new music_desc { mCategory = m, clips = new List<AudioClip> { new AudioClip(m.ToString(), 60f) } });
			sm.soundfx = new List<soundfx_desc>();
			for (ESoundFXCategory s = ESoundFXCategory.lost; s < ESoundFXCategory._total; s++)
				sm.soundfx.Add(new soundfx_desc { sCategory = s, clips = new List<AudioClip> { new AudioClip(s.ToString(), 0.5f) } });
			cv.viewTemplates = new List<_vBase> { sm };

			// The main menu is kept by the scenes cache, so it is there at once when the boot asks for it.
			child(root, "gameManager").AddComponent<gl_GameManager>().preCachedForms.Add("mainMenu");
			child(root, "scenesCache").AddComponent<su_vScenesCache>();
			child(root, "googleAnalytics").AddComponent<GoogleAnalyticsV3>();
		});
		return cv;
	}

	public static T get<T>(ContextView cv)
	{
		return ((MVCSContext)cv.context).injectionBinder.GetInstance<T>();
	}

	/// <summary>Runs frames of 1/60 s until the boot has ended (the main menu open, no load running).</summary>
	public static bool RunBoot(su_ContextView cv, int maxFrames)
	{
		for (int i = 0; i < maxFrames; i++)
		{
			Host.Frame(1f / 60f);
			if (gl_GameManager.getForm("mainMenu") != null && get<_dGlobalState>(cv).loading == 0) return true;
		}
		return false;
	}
}

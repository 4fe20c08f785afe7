using System.Collections;
using System.Collections.Generic;
using FullSerializer;
using turkey.gl;
using UnityEngine;

/// <summary>
/// Lives in the startUp scene. It loads the game settings, opens, finds, hides and closes the forms
/// by name, and sends Escape to the form on top.
/// </summary>
public class gl_GameManager : MonoBehaviour
{
	private class formInfo
	{
		public string name;
		public GameObject go;
		public bool active;
	}

	public static gl_GameManager p_instance;
	public static gl_GameSettings p_gameSettings;

	[HideInInspector]
	public bool loadedSettings;

	/// <summary>
	/// Forms the scenes cache keeps as templates; each load hands out a copy.
	/// </summary>
	public List<string> preCachedForms = new List<string>();

	/// <summary>
	/// Forms the scenes cache keeps once, to be started at boot.
	/// </summary>
	public List<string> preInitializedForms = new List<string>();

	// In the order they were loaded, so the last active one is on top.
	private static List<formInfo> forms = new List<formInfo>();
	private static List<string> scenesLoading = new List<string>();

	void Awake()
	{
		p_instance = this;

		TextAsset ta = Resources.Load("gameSettings") as TextAsset;
		gl_GameSettings settings = new gl_GameSettings();
		new fsSerializer().TryDeserialize(fsJsonParser.Parse(ta.text), ref settings);
		p_gameSettings = settings;

		loadedSettings = true;
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			for (int i = forms.Count - 1; i >= 0; i--)
			{
				_ContextView cv = forms[i].go ? forms[i].go.GetComponentInChildren<_ContextView>() : null;
				if (forms[i].active && cv != null)
				{
					cv.sendKeyPressed(KeyCode.Escape);
					break;
				}
			}
		}
	}

	private static formInfo find(string name)
	{
		forms.RemoveAll(x => !x.go);
		return forms.Find(x => x.name == name);
	}

	private static void add(string name, GameObject go)
	{
		formInfo f = new formInfo();
		f.name = name;
		f.go = go;
		f.active = true;
		forms.Add(f);
	}

	/// <summary>
	/// Takes the form from the scenes cache when it holds it, else loads its scene; getForm gives it
	/// once it is there. A form already open stays as it is.
	/// </summary>
	public static void loadForm(string name)
	{
		if (find(name) != null || scenesLoading.Contains(name))
		{
			return;
		}

		su_vScenesCache sc = FindObjectOfType<su_vScenesCache>();
		GameObject go = sc != null ? sc.getScene(name) : null;
		if (go != null)
		{
			go.name = name;
			add(name, go);
			return;
		}

		scenesLoading.Add(name);
		Application.LoadLevelAdditive(name);
		p_instance.StartCoroutine(waitForScene(name));
	}

	/// <summary>
	/// A loaded scene's root object is named like the scene; it becomes the form as soon as it is there.
	/// </summary>
	private static IEnumerator waitForScene(string name)
	{
		GameObject go;
		while ((go = GameObject.Find(name)) == null)
		{
			yield return null;
		}
		scenesLoading.Remove(name);
		add(name, go);
	}

	public static GameObject getForm(string name)
	{
		formInfo f = find(name);
		return f != null ? f.go : null;
	}

	public static void unloadForm(string name)
	{
		formInfo f = find(name);
		if (f != null)
		{
			forms.Remove(f);
			Destroy(f.go);
		}
	}

	/// <summary>
	/// Hides the form's layers; it keeps running, but is no longer the form on top.
	/// </summary>
	public static void deactivateForm(string name)
	{
		formInfo f = find(name);
		if (f != null)
		{
			f.active = false;
			_ContextView cv = f.go.GetComponentInChildren<_ContextView>();
			if (cv != null)
			{
				cv.hide();
			}
		}
	}

	/// <summary>
	/// Makes an object already in the scene a form.
	/// </summary>
	public static void attachForm(string name)
	{
		if (find(name) == null)
		{
			add(name, GameObject.Find(name));
		}
	}

	public static void renameForm(string oldName, string newName)
	{
		formInfo f = find(oldName);
		if (f != null)
		{
			f.name = newName;
			f.go.name = newName;
		}
	}
}

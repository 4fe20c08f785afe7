// Test helper: makes a form's scene objects as the editor would (scenes are not written): the root
// named like the scene with its context view, the layers with their cameras, the view templates
// kept under an inactive folder, and the views the form shows.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SWS;

public class Layout
{
	public GameObject root, templates;
	public _ContextView cv;
	public Dictionary<ELayerType, GameObject> layers = new Dictionary<ELayerType, GameObject>();

	/// <summary>A cached form's scene holds the form inactive under its root, for the scenes cache to keep.</summary>
	public static Layout Form<T>(string name, bool cached = false) where T : _ContextView
	{
		Layout f = new Layout();
		f.root = cached ? Child(new GameObject(name), name) : new GameObject(name);
		f.root.SetActive(!cached);
		f.cv = f.root.AddComponent<T>();
		f.cv.layersFolder = Child(f.root, "layers");
		for (ELayerType t = ELayerType.Abstract; t < ELayerType.Total; t++)
			f.layers[t] = StartUpScene.layer(f.cv.layersFolder, t, 8 + (int)t).gameObject;
		f.templates = Child(f.root, "templates");
		f.templates.SetActive(false);
		f.cv.viewTemplates = new List<_vBase>();
		return f;
	}

	public static GameObject Child(GameObject parent, string name) { return StartUpScene.child(parent, name); }

	public static T Add<T>(GameObject parent, string name) where T : Component { return Child(parent, name).AddComponent<T>(); }

	public static Text Label(GameObject parent, string name, string key = null)
	{
		Text t = Add<Text>(parent, name);
		if (key != null) t.gameObject.AddComponent<ut_Text>().origText = key;
		return t;
	}

	public static Image Img(GameObject parent, string name) { return Add<Image>(parent, name); }

	/// <summary>A view placed in the form's layer.</summary>
	public T View<T>(ELayerType layer = ELayerType.Gui, string name = null) where T : _vBase
	{
		T v = Add<T>(layers[layer], name ?? typeof(T).Name);
		v.layerType = layer;
		return v;
	}

	/// <summary>A view template the context creates entities from.</summary>
	public T Template<T>(EEntityType e, ELayerType layer = ELayerType.Gui) where T : _vBase
	{
		T v = Add<T>(templates, e.ToString());
		v.eType = e;
		v.layerType = layer;
		cv.viewTemplates.Add(v);
		return v;
	}

	public _vButton Button(EEventType e, ELayerType layer = ELayerType.Gui)
	{
		_vButton b = View<_vButton>(layer, e.ToString());
		b.eventType = e;
		return b;
	}

	/// <summary>The screen fader, with the black image template it adds.</summary>
	public void Fader()
	{
		View<_vFader>();
		Img(Template<_vImage>(EEntityType._VImage_blackFader).gameObject, "black");
	}

	public ProgressBar Bar(GameObject parent)
	{
		ProgressBar pb = new ProgressBar();
		pb.imgGreen = Img(parent, "green");
		pb.imgYellow = Img(parent, "yellow");
		return pb;
	}

	/// <summary>A path from off the left of the screen to off its right, at height y.</summary>
	public gm_vPath Path(EEntityType e, float y)
	{
		gm_vPath p = Template<gm_vPath>(e, ELayerType.Game);
		p.sizeScale = 1f;
		p.speedScale = 2f;
		p.gameObject.AddComponent<PathManager>();
		Child(p.gameObject, "start").transform.localPosition = new Vector3(-560, y, 0);
		Child(p.gameObject, "end").transform.localPosition = new Vector3(600, y, 0);
		return p;
	}
}

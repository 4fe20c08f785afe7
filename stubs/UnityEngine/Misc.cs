// Stand-in for the Unity engine's small services and components: prefs kept in memory, resources read
// from the program's Resources folder, WWW for file:// URLs only (no network), and audio, particle,
// animator and sprite objects that only hold their values.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values = new Dictionary<string, string>();

		public static string GetString(string key) { string v; return values.TryGetValue(key, out v) ? v : ""; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
	}

	public class TextAsset : Object
	{
		public TextAsset(byte[] bytes) { this.bytes = bytes; }

		public byte[] bytes { get; private set; }
		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
	}

	public static class Resources
	{
		/// <summary>Reads Resources/&lt;path&gt;.* under the program's folder into a TextAsset; null when absent.</summary>
		public static Object Load(string path)
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
			if (!Directory.Exists(dir)) return null;
			foreach (string f in Directory.GetFiles(dir, Path.GetFileName(path) + ".*"))
				return new TextAsset(File.ReadAllBytes(f)) { name = Path.GetFileName(path) };
			return null;
		}
	}

	/// <summary>Reads file:// URLs at once; every other URL reports an error, as there is no network here.</summary>
	public class WWW : IDisposable
	{
		public WWW(string url)
		{
			try
			{
				Uri uri;
				if (Uri.TryCreate(url, UriKind.Absolute, out uri) && uri.IsFile) bytes = File.ReadAllBytes(uri.LocalPath);
				else error = "Cannot connect to destination host: " + url;
			}
			catch (Exception e) { error = e.Message; }
		}

		public bool isDone { get { return true; } }
		public string error { get; private set; }
		public byte[] bytes { get; private set; }
		public void Dispose() { }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name, float length) { this.name = name; this.length = length; }

		public float length { get; private set; }
	}

	/// <summary>Plays nothing: a clip counts as playing for its length, or until Stop when looping.</summary>
	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public bool loop;
		public AudioClip clip;
		float playedAt = -1f;

		public bool isPlaying { get { return clip != null && playedAt >= 0 && (loop || Time.time < playedAt + clip.length); } }
		public void Play() { playedAt = Time.time; }
		public void Stop() { playedAt = -1f; }
	}

	public class ParticleSystem : Component
	{
		public float startSize = 1f;
		public Color startColor = Color.white;
		public float emissionRate = 10f;
		public bool isPlaying = true;

		public void Stop() { isPlaying = false; }
	}

	public class Animator : Behaviour
	{
		public float speed = 1f;
	}

	public class Sprite : Object { }

	public class CanvasGroup : Behaviour
	{
		public float alpha = 1f;
	}

	public struct UIVertex
	{
		public Vector3 position;
		public Color32 color;
	}

	public static class GL
	{
		public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor, float depth) { }
	}

	public class HideInInspector : Attribute { }
	public class SerializeField : Attribute { }
	public class ExecuteInEditMode : Attribute { }

	public class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max) { }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
}

namespace UnityEngine.SceneManagement
{
	/// <summary>Marker: the game names this namespace in a using and takes nothing from it.</summary>
	public static class SceneManager { }
}

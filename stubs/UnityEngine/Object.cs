// Stand-in for the Unity engine (a host, not the engine): Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform with Unity's lifecycle rules. Nothing is drawn; Host runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objName = "";

		public virtual string name { get { return objName; } set { objName = value; } }

		static bool alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		public static implicit operator bool(Object o) { return alive(o); }

		public static bool operator ==(Object a, Object b)
		{
			bool la = alive(a), lb = alive(b);
			if (!la || !lb) return la == lb;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static void Destroy(Object obj) { Host.destroyLater(obj, 0f); }
		public static void Destroy(Object obj, float t) { Host.destroyLater(obj, t); }
		public static void DestroyImmediate(Object obj) { Host.destroyNow(obj); }

		public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Clone(original); }
		public static Object Instantiate(Object original) { return Cloner.Clone(original); }

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in Host.objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is T t) return t;
			return null;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal int sceneIndex = -1;
		bool selfActive = true;

		public int layer;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			// Every new object gets a RectTransform, unlike Unity, which gives a plain Transform
			// to objects that are not UI elements.
			transform = new RectTransform();
			transform.gameObject = this;
			components.Add(transform);
			Host.objects.Add(this);
		}

		public Transform transform { get; internal set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return selfActive; } }
		public bool activeInHierarchy { get { return !destroyed && selfActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			selfActive = value;
			Host.refreshActive(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = Host.attach(this, type);
			Host.refreshActive(this);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (!c.destroyed && c is T t) return t;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> res = new List<T>();
			foreach (Component c in components)
				if (!c.destroyed && c is T t) res.Add(t);
			return res.ToArray();
		}

		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

		public T GetComponentInChildren<T>(bool includeInactive)
		{
			T[] all = GetComponentsInChildren<T>(includeInactive);
			return all.Length > 0 ? all[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> res = new List<T>();
			collect(this, includeInactive, res);
			return res.ToArray();
		}

		static void collect<T>(GameObject go, bool includeInactive, List<T> res)
		{
			if (go.destroyed || (!includeInactive && !go.activeInHierarchy)) return;
			foreach (Component c in go.components)
				if (!c.destroyed && c is T t) res.Add(t);
			foreach (Transform child in go.transform.children.ToArray())
				collect(child.gameObject, includeInactive, res);
		}

		/// <summary>Calls the named method, of any access, on every behaviour of the object.</summary>
		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour mb && !c.destroyed) Host.invoke(mb, methodName);
		}

		/// <summary>
		/// Compares the whole name only, unlike Unity, which also accepts a slash-separated path
		/// down the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Host.objects.ToArray())
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive) { return gameObject.GetComponentInChildren<T>(includeInactive); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.startCoroutine(this, routine); }

		public void StopAllCoroutines() { Host.stopCoroutines(this); }
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform parentT;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 eulerAngles;

		public Transform parent
		{
			get { return parentT; }
			set { SetParent(value, true); }
		}

		public Transform root { get { return parentT == null ? this : parentT.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public Vector3 lossyScale
		{
			get { return parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale); }
		}

		public Vector3 position
		{
			// Uses the parent's position and scale but ignores its rotation, unlike Unity, where a
			// parent's rotation also turns the child's offset.
			get { return parentT == null ? localPosition : parentT.position + Vector3.Scale(parentT.lossyScale, localPosition); }
			set { localPosition = parentT == null ? value : Vector3.Unscale(value - parentT.position, parentT.lossyScale); }
		}

		public void SetParent(Transform p) { SetParent(p, true); }

		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 pos = position, scale = lossyScale;
			if (parentT != null) parentT.children.Remove(this);
			parentT = p;
			if (p != null) p.children.Add(this);
			if (worldPositionStays)
			{
				position = pos;
				localScale = p == null ? scale : Vector3.Unscale(scale, p.lossyScale);
			}
			Host.refreshActive(gameObject);
		}

		public Transform FindChild(string childName) { return Find(childName); }

		public Transform Find(string path)
		{
			Transform cur = this;
			foreach (string part in path.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in cur.children)
					if (c.name == part && !c.destroyed) { next = c; break; }
				if (next == null) return null;
				cur = next;
			}
			return cur;
		}

		public void Translate(float x, float y, float z) { position = position + new Vector3(x, y, z); }

		/// <summary>
		/// Only adds axis times angle to the stored Euler angles, unlike Unity, which composes a
		/// real rotation, so it never moves this object or its children.
		/// </summary>
		public void Rotate(Vector3 axis, float angle) { eulerAngles = eulerAngles + axis * angle; }

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}
}

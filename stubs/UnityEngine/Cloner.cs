// Stand-in for the Unity engine's Instantiate: clones an object with its children and components,
// copies the fields Unity would serialize, and points references that lead inside the original's
// hierarchy at the clone's own parts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	static class Cloner
	{
		internal static Object Clone(Object original)
		{
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<GameObject> made = new List<GameObject>();
			GameObject root = cloneTree(src, null, map, made);
			root.name = src.name + "(Clone)";
			root.transform.localPosition = src.transform.position;
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component && !(pair.Key is Transform))
					copyFields(pair.Key, pair.Value, pair.Key.GetType(), map);
			Host.refreshActive(root);
			return map[original];
		}

		static GameObject cloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<GameObject> made)
		{
			GameObject go = new GameObject(src.name);
			go.layer = src.layer;
			if (!src.activeSelf) go.SetActive(false);
			Transform t = go.transform;
			if (parent != null)
			{
				t.parentT = parent;
				parent.children.Add(t);
			}
			t.localPosition = src.transform.localPosition;
			t.localScale = src.transform.localScale;
			t.eulerAngles = src.transform.eulerAngles;
			((RectTransform)t).sizeDelta = ((RectTransform)src.transform).sizeDelta;
			map[src] = go;
			map[src.transform] = t;
			made.Add(go);
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.gameObject = go;
				go.components.Add(copy);
				if (copy is MonoBehaviour mb) Host.behaviours.Add(mb);
				if (c is Behaviour b) ((Behaviour)copy).enabled = b.enabled;
				map[c] = copy;
			}
			foreach (Transform child in src.transform.children)
				if (!child.destroyed) cloneTree(child.gameObject, t, map, made);
			return go;
		}

		static bool serialized(FieldInfo f)
		{
			if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
			return f.IsPublic || f.IsDefined(typeof(SerializeField), false);
		}

		static void copyFields(object from, object to, Type type, Dictionary<Object, Object> map)
		{
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v;
					if (serialized(f) && convert(f.FieldType, f.GetValue(from), map, out v)) f.SetValue(to, v);
				}
		}

		/// <summary>Converts a value the way Unity's serialization carries it to the clone; false for what it does not carry.</summary>
		static bool convert(Type type, object value, Dictionary<Object, Object> map, out object result)
		{
			result = value;
			if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type.IsValueType) return true;
			if (typeof(Object).IsAssignableFrom(type))
			{
				Object mapped;
				if (value != null && map.TryGetValue((Object)value, out mapped)) result = mapped;
				return true;
			}
			// A null field of a serializable class stays null in the clone here; Unity's
			// serializer has no null for such classes and gives the clone a new default instance.
			if (value == null) return serializable(type);
			if (type.IsArray)
			{
				Type et = type.GetElementType();
				Array src = (Array)value, dst = Array.CreateInstance(et, src.Length);
				for (int i = 0; i < src.Length; i++)
				{
					object e;
					if (!convert(et, src.GetValue(i), map, out e)) return false;
					dst.SetValue(e, i);
				}
				result = dst;
				return true;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				Type et = type.GetGenericArguments()[0];
				IList dst = (IList)Activator.CreateInstance(type);
				foreach (object item in (IList)value)
				{
					object e;
					if (!convert(et, item, map, out e)) return false;
					dst.Add(e);
				}
				result = dst;
				return true;
			}
			if (!serializable(type)) return false;
			// The copy takes the value's runtime type, so a subclass survives; Unity serializes
			// such fields by their declared type and drops the subclass.
			object copy = Activator.CreateInstance(value.GetType(), true);
			copyFields(value, copy, value.GetType(), map);
			result = copy;
			return true;
		}

		static bool serializable(Type type)
		{
			if (type.IsArray) return serializable(type.GetElementType());
			// Nested lists such as List<List<int>> count as serializable here, though Unity does
			// not serialize them.
			if (type.IsGenericType) return type.GetGenericTypeDefinition() == typeof(List<>) && serializable(type.GetGenericArguments()[0]);
			return type.IsPrimitive || type.IsEnum || type == typeof(string) || type.IsValueType || typeof(Object).IsAssignableFrom(type)
				|| (type.IsClass && !typeof(Delegate).IsAssignableFrom(type) && type.IsDefined(typeof(SerializableAttribute), false));
		}
	}
}

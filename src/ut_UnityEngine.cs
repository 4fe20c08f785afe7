using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class ut_UnityEngine
{
	/// <summary>
	/// The turkeys of the object's form that are on screen now.
	/// </summary>
	public static List<I_gm_vTurkey> getTurkeysOnScreen(GameObject go)
	{
		List<I_gm_vTurkey> turkeys = new List<I_gm_vTurkey>();
		foreach (gm_vTurkey t in getRootGameObject(go).GetComponentsInChildren<gm_vTurkey>())
		{
			if (t.isOnScreen())
			{
				turkeys.Add(t);
			}
		}
		return turkeys;
	}

	/// <summary>
	/// The form's root above the object.
	/// </summary>
	public static GameObject getRootGameObject(GameObject go)
	{
		return go.transform.root.gameObject;
	}

	/// <summary>
	/// The camera of the layer the object is under.
	/// </summary>
	public static Camera getLayerCamera(GameObject go)
	{
		return gl_Layer.getLayer(go).getCamera();
	}

	/// <summary>
	/// The count with its thousands grouped, e.g. 12,500.
	/// </summary>
	public static string formatCount(int count)
	{
		return count.ToString("N0", CultureInfo.InvariantCulture);
	}
}

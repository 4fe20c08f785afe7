using UnityEngine;

/// <summary>
/// One drawing layer of a form, with the camera under it that sees the layer's objects.
/// </summary>
public class gl_Layer : MonoBehaviour
{
	public ELayerType layerType;

	/// <summary>
	/// A protected layer stays shown when its form is hidden.
	/// </summary>
	public bool protectedFromHiding;

	/// <summary>
	/// Raises the camera's depth, so a later form draws over the earlier ones.
	/// </summary>
	public void setDepthModifier(int depthModifier)
	{
		Camera c = getCamera();
		c.depth = c.depth + depthModifier;
	}

	public void showLayer()
	{
		getCamera().enabled = true;
	}

	public void hideLayer()
	{
		getCamera().enabled = false;
	}

	public Camera getCamera()
	{
		return GetComponentInChildren<Camera>(true);
	}

	/// <summary>
	/// The layer the object is under, or null.
	/// </summary>
	public static gl_Layer getLayer(GameObject go)
	{
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			gl_Layer l = t.GetComponent<gl_Layer>();
			if (l != null)
			{
				return l;
			}
		}
		return null;
	}
}

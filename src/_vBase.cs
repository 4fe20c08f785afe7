using UnityEngine;
using strange.extensions.mediation.impl;

/// <summary>
/// Base of every view: the entity type and layer it is made for, set in the editor, and its
/// registration with the context above it.
/// </summary>
public class _vBase : View, I_vBase
{
	public EEntityType eType;
	public ELayerType layerType;

	public virtual void init()
	{
	}

	/// <summary>
	/// Puts the object and every child on the layer, so the layer's camera is the one that sees them.
	/// </summary>
	public void setLayer(int layer)
	{
		foreach (Transform t in GetComponentsInChildren<Transform>(true))
		{
			t.gameObject.layer = layer;
		}
	}

	/// <summary>
	/// A new entity has no parent when it wakes, so it registers here, once it is under its layer.
	/// </summary>
	public void attachToContext()
	{
		if (!registeredWithContext)
		{
			bubbleToContext(this, true, false);
		}
	}
}

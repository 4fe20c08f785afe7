/*
 * Serves as the scene-side MonoBehaviour for a _Context. It collects the layer objects under
 * layersFolder in Awake, then starts the context in Unity's Start, which Unity runs after the
 * Awake calls. Entities are cloned from the templates in viewTemplates and placed into the layer
 * that matches their layerType. show and hide toggle all layers. The send* methods cast context to
 * _Context, so the context must be a _Context.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.context.impl;
using turkey;
using strange.extensions.signal.impl;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public abstract class _ContextView : ContextView
{
	/// <summary>
	/// Templates that AddEntity clones. List.Find takes the first template whose eType matches, so
	/// duplicates after it are never used.
	/// </summary>
	public List<_vBase>     viewTemplates;

	public GameObject layersFolder;

	/// <summary>
	/// Passed to each layer once, in Awake.
	/// </summary>
	public int depthModifier;

	/// <summary>
	/// Indexed by (int)ELayerType. A slot holds null when no child of layersFolder declares that
	/// layer type.
	/// </summary>
	private List <gl_Layer> layers = new List<gl_Layer>();

	/// <summary>
	/// Runs as a coroutine, but context.Start executes on the first step, before yield break.
	/// </summary>
	IEnumerator Start()
	{
		context.Start();

		yield break;
	}


	/// <summary>
	/// Subclasses that override this must call base, or layers stays empty and AddEntity's indexing
	/// throws. With ELayerType.Total of 4, for example, the list gets four nulls, and a child whose
	/// layerType is 2 fills slot 2.
	/// </summary>
	protected virtual void Awake() 
	{
		// add empty list of layers
		for (var i = 0; i < (int)ELayerType.Total; i++)
		{
			layers.Add(null);
		}
		
		// init layers from the folder
		foreach (Transform child in layersFolder.transform)
		{
			// Every child of layersFolder must carry a gl_Layer, or layer is null and the next line
			// throws.
			gl_Layer layer = child.GetComponent<gl_Layer>();
			// When two children share a layerType, the later child in transform order overwrites
			// the earlier one. A layerType at or beyond Total throws ArgumentOutOfRangeException.
			layers[(int)layer.layerType] = layer;
		}


		// change the depth for all the layers
		foreach (gl_Layer layer in layers)
		{
			if (layer != null)
			{
				layer.setDepthModifier(depthModifier);
			}
		}
	}
	
	public void Removed(long ID)
	{
		
	}
	
	public void DataLoaded()
	{  
	}

	/// <summary>
	/// Destroy is deferred by Unity to the end of the current frame.
	/// </summary>
	public void unloadForm()
	{
		Destroy(gameObject);
	}
	
	public void show()
	{
		foreach (gl_Layer layer in layers)
		{
			if (layer != null)
			{
				layer.showLayer();
			}
		}
	}
	
	public void hide()
	{
		foreach (gl_Layer layer in layers)
		{
			// Layers flagged protectedFromHiding stay visible, while show still shows every
			// present layer.
			if ((layer != null)&&(layer.protectedFromHiding == false))
			{
				layer.hideLayer();
			}
		}
	}
	
	
	/// <summary>
	/// Throws ApplicationException when no template matches. It also fails on a null reference when
	/// the template's layerType has no layer slot filled.
	/// </summary>
	public _vBase AddEntity(EEntityType eType)
	{
		// try to find the template with the requested ENTITY TYPE
		_vBase template = viewTemplates.Find(x => x.eType == eType);
		
		if (template!=null)
		{
			_vBase entity = Instantiate<_vBase>(template);
			// Passing false keeps the template's local position, rotation and scale relative to
			// the layer, instead of preserving world placement.
			entity.transform.SetParent(layers[(int)entity.layerType].transform, false);
			entity.setLayer(layers[(int)entity.layerType].gameObject.layer);
			
			// Called only after parenting and the layer assignment, so the clone is already inside
			// the layer hierarchy.
			entity.attachToContext();

			return entity;
		}
		else
			throw new System.ApplicationException("Can't find template for entity: "+eType);
	}
	
	protected override void OnDestroy()
	{
		base.OnDestroy();
	}

	/// <summary>
	/// These casts throw InvalidCastException if context is not a _Context.
	/// </summary>
	public void sendKeyPressed(KeyCode key)	{ ((_Context)context).sendKeyPressed(key); }	
	public void sendGuiFadeTo(float targetVal) { ((_Context)context).sendGuiFadeTo(targetVal); }
	public void sendCloseWindow()  { ((_Context)context).sendCloseWindow(); }
}

/*
 * Parallax background. Each frame, each layer container's local x is set to the layer camera's
 * world x multiplied by that layer's scale.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One parallax layer: the object that is moved and the factor that links its offset to the camera.
/// </summary>
[Serializable]
public class    layerConfig
{
    public GameObject   container;
    public float        positionScale;
}

public class gm_vCompositeBack : _vBase
{
    public List<layerConfig>    layers;

    private Camera              layerCamera;

    #region IView methods

    public override void init()
    {
        base.init();

        layerCamera = ut_UnityEngine.getLayerCamera(this.gameObject);
    }

    #endregion



    #region Unity methods

    void Update()
    {
        foreach (layerConfig l in layers)
        {
            // Camera x 10 with scale 0.5 gives local x 5; y and z are always reset to 0.
            l.container.transform.localPosition = new Vector3(layerCamera.transform.position.x * l.positionScale, 0, 0);
        }
    }

    #endregion
}

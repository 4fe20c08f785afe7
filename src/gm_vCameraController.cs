/*
 * Camera driver: init finds the camera for this view's layer, and each gameTick moves that camera
 * along x at speed units per second.
 */
using UnityEngine;
using UnityEngine.EventSystems;

using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;


public class gm_vCameraController : _vBase
{
    public float    speed;

    #region IView methods

    private Camera  layerCamera;

    public override void init()
    {
        base.init();

        layerCamera = ut_UnityEngine.getLayerCamera(this.gameObject);
    }

    #endregion



    #region methods

    public void gameTick()
    {
        // Multiplying by deltaTime makes the distance depend on elapsed time; for example, speed 2
        // over 0.5 s moves 1 unit right.
        layerCamera.transform.Translate(Time.deltaTime * speed, 0, 0);
    }

    #endregion
}

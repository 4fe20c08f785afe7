/*
 * Weapon input surface. A touch that begins on this object's collider, or a mouse press when touch
 * is unsupported, becomes a fire at that screen point. dispatchFire gathers the views hit there
 * into hitObjects, raises sFire for the mediator, then empties the list. setRadius chooses between
 * a single-point hit and an area hit.
 */
using System.Collections.Generic;

using UnityEngine;
using strange.extensions.signal.impl;

public class gm_vWeapon : _vBase
{
    public int                  level;
    public int                  currentBulletsAmount;

    public Signal               sFire = new Signal();
    /// <summary>
    /// Only filled during dispatchFire and emptied again before it returns.
    /// </summary>
    public List<_vBase>         hitObjects = new List<_vBase>();
    
    private Camera              layerCamera;
    private BoxCollider2D       bc;

    /// <summary>
    /// Zero or less means single-point hits; a larger value means a circle hit of that radius.
    /// </summary>
    private float               radius;

    #region IView methods

    public override void init()
    {
        layerCamera = ut_UnityEngine.getLayerCamera(this.gameObject);

        bc = this.gameObject.GetComponent<BoxCollider2D>();
    }

    #endregion

    #region Unity methods

    void Update()
    {
        // Touch input is handled here. The mouse path in OnMouseDown is skipped on touch devices,
        // so a touch is not handled twice.
        if (Input.touchSupported && Input.touchCount > 0)
        {
            foreach (var touch in Input.touches)
            {
                if (touch.phase == TouchPhase.Began)
                {
                    Ray ray = layerCamera.ScreenPointToRay(touch.position);
                    // A cast of distance 0 is a point test at the touch position. It fires only if
                    // the topmost collider there is this weapon's own.
                    RaycastHit2D rch2d = Physics2D.Raycast(new Vector2(ray.origin.x, ray.origin.y), Vector2.one, 0f);
                    if (rch2d.collider == bc)
                    {
                        dispatchFire(touch.position);
                    }
                }
            }
        }
    }
    #endregion



    #region methods

    public void setRadius(float radius_)
    {
        radius = radius_;
    }

    #endregion



    #region mouse handlers

    void OnMouseDown()
    {
        if (!Input.touchSupported)
        {
            dispatchFire(Input.mousePosition);
        }
    }

    #endregion

    #region methods
    private void dispatchFire(Vector2 pos)
    {
        // Turning off the weapon's own collider lets the casts below hit the objects underneath
        // it. It is switched back on at the end.
        bc.enabled = false;

        Ray ray = layerCamera.ScreenPointToRay(pos);

        if (radius > 0)
        {
            // Area hit: collects every collider within radius of the point.
            RaycastHit2D[] rch2d = Physics2D.CircleCastAll(new Vector2(ray.origin.x, ray.origin.y), radius, Vector2.one, 0f);
            foreach (RaycastHit2D r2h in rch2d)
            {
                if (r2h.collider != null)
                {
                    _vBase _view = r2h.collider.gameObject.GetComponent<_vBase>();
                    if (_view != null)
                    {
                        I_gm_vTurkey turkeyBase = _view as I_gm_vTurkey;
                        // Non-turkey views are always counted; turkeys count only while on screen.
                        if (turkeyBase == null || turkeyBase.isOnScreen())
                        {
                            hitObjects.Add(_view);
                        }
                    }
                }
            }
        }
        else
        {
            // Single-point hit: at most one view, with no on-screen check.
            RaycastHit2D rch2d = Physics2D.Raycast(new Vector2(ray.origin.x, ray.origin.y), Vector2.one, 0f);
            if (rch2d.collider != null)
            {
                _vBase _view = rch2d.collider.gameObject.GetComponent<_vBase>();
                if (_view != null)
                {
                    hitObjects.Add(_view);
                }
            }
        }

        // Listeners read hitObjects during this call; the list is cleared right after.
        sFire.Dispatch();
        hitObjects.Clear();

        bc.enabled = true;
    }

    #endregion
}

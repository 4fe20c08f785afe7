/*
 * Drone view whose init does nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;


public class gm_vDrone : _vBase
{
    #region IView methods

    public override void init()
    {
    }

    #endregion
}

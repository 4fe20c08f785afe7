/*
 * Mediator that only initialises its drone view on registration; removal does nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;


public class gm_mDrone : _mBase
{
    [Inject] public gm_vDrone view { get; set; }

    #region IView methods

    public override void OnRegister()
    {
        view.init();
    }

    public override void OnRemove()
    {

    }

    #endregion
}

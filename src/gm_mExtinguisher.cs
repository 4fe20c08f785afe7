/*
 * Mediator that only initialises its extinguisher view on registration.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class gm_mExtinguisher : _mBase
{
    [Inject] public gm_vExtinguisher view { get; set; }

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

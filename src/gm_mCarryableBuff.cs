/*
 * Mediator that only initialises its carryable-buff view on registration.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class gm_mCarryableBuff : _mBase
{
    [Inject] public gm_vCarryableBuff view { get; set; }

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

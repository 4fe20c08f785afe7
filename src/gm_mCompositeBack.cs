/*
 * Mediator that only initialises its composite background view on registration.
 */
using UnityEngine;

public class gm_mCompositeBack : _mBase
{
    [Inject] public gm_vCompositeBack view { get; set; }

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

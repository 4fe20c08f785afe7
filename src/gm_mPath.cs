/*
 * Mediator that only initialises its path view on registration.
 */
using UnityEngine;
using UnityEngine.UI;


public class gm_mPath : _mBase
{
    [Inject] public gm_vPath view { get; set; }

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

/*
 * View that carries a buff type and has an empty init.
 */
using UnityEngine;


public class gm_vCarryableBuff : _vBase
{
    public EBuffType    buffType;

    #region IView methods

    public override void init()
    {
    }

    #endregion
}

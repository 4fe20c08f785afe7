/*
 * Extinguisher view whose init does nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class gm_vExtinguisher : _vBase
{
    #region IView methods

    public override void init()
    {
    }

    #endregion
}

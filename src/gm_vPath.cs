/*
 * Path view with two scale fields, an empty init and an empty per-frame update.
 */
using UnityEngine;
using UnityEngine.UI;

public class gm_vPath : _vBase
{
    public float sizeScale;
    public float speedScale;

    #region IView methods

    public override void init()
    {

    }

    #endregion



    #region Unity methods

    void Update()
    { }

    #endregion
}

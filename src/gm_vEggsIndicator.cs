/*
 * Egg counter view that shows an integer in a text label and turns button clicks into a
 * parameterless signal.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.signal.impl;

public class gm_vEggsIndicator : _vBase
{
    public Text                     eggsAmount;

    public Signal                   sClicked = new Signal();

    #region methods

    public void setEggsAmount(int amount)
    {
        eggsAmount.text = amount.ToString();
    }

    #endregion



    #region buttons handlers

    /// <summary>
    /// Used as a button click target; the mediator subscribes to sClicked.
    /// </summary>
    public void OnClick()
    {
        sClicked.Dispatch();
    }

    #endregion
}

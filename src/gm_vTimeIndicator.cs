/*
 * Integer counter shown in a text label. gm_mTimeIndicator sets the starting value and then counts
 * down by one per destroyed turkey.
 */
using UnityEngine;
using UnityEngine.UI;

public class gm_vTimeIndicator : _vBase
{
    private int     amount;
    public Text     timeAmount;



    #region methods

    public void setCount(int amount_)
    {
        amount = amount_;
        timeAmount.text = amount.ToString();
    }

    #endregion



    #region methods

    public void decreaseTurkeysCount()
    {
        // Pre-decrements the stored value and passes it back through setCount so the label
        // updates; 5 becomes 4. Nothing stops it going below zero.
        setCount(--amount);
    }

    #endregion
}

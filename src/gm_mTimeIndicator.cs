/*
 * Shows how many turkeys remain in the level. It starts from the size of the level's turkey list
 * and counts down by one for each turkey-destroyed signal.
 */
using System;

public class gm_mTimeIndicator : _mBase
{
    [Inject] public gm_dGameSettings    dGameSettings { get; set; }
    [Inject] public gm_dGameState       dGameState { get; set; }
    [Inject] public gm_sTurkeyDestroyed sTurkeyDestroyed { get; set; }
    [Inject] public gm_vTimeIndicator   view { get; set; }

    #region IView methods

    public override void OnRegister()
    {
        view.init();

        sTurkeyDestroyed.AddListener(turkeyDestroyed);

        // Reads the level data directly, so it needs ld to be set; gm_cStartUp adds this indicator
        // only when ld is set.
        view.setCount(dGameSettings.ld.turkeys.Count);
    }

    public override void OnRemove()
    {
        sTurkeyDestroyed.RemoveListener(turkeyDestroyed);
    }

    #endregion



    #region methods

    private void turkeyDestroyed(I_gm_vTurkey turkey)
    {
        // Decrements by one per event and never re-reads game state, so the count depends on each
        // destruction being signalled exactly once.
        view.decreaseTurkeysCount();
    }

    #endregion
}

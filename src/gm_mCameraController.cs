/*
 * Initialises the camera view, then moves it once per game tick by subscribing to the shared tick
 * signal; it unsubscribes when the mediator is removed.
 */
using UnityEngine;

public class gm_mCameraController : _mBase
{
    [Inject] public gm_vCameraController    view    { get; set; }
    [Inject] public _sGameTick              sGameTick  { get; set; }

    #region methods

    private void tickCamera()
    {
        view.gameTick();
    }

    #endregion



    #region IView methods

    public override void OnRegister()
    {
        // init must run first, because gameTick uses the layer camera that init looks up.
        view.init();

        //    game timer senders
        sGameTick.AddListener(tickCamera);
    }

    public override void OnRemove()
    {
        // Without this, the tick signal would keep calling into a removed view.
        sGameTick.RemoveListener(tickCamera);
    }

    #endregion
}

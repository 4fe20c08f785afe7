/*
 * Shows the number of eggs earned from game state and refreshes it whenever the eggs-changed
 * signal fires. A click on the view opens the game shop by fetching the shop-open signal from the
 * injection binder and dispatching it.
 */
using UnityEngine;

public class gm_mEggsIndicator : _mBase
{
    [Inject] public strange.extensions.injector.api.IInjectionBinder    injectionBinder { get; set; }
    [Inject] public gm_dGameState                                       dGameState { get; set; }
    [Inject] public gm_sEggsChanged                                     sEggsChanged { get; set; }
    [Inject] public gm_vEggsIndicator                                   view { get; set; }

    #region IView methods

    public override void OnRegister()
    {
        view.init();
        // Sets the starting value, because the eggs-changed signal only reports later changes.
        view.setEggsAmount(dGameState.getEggsEarned());

        view.sClicked.AddListener(eggsClicked);

        sEggsChanged.AddListener(eggsChanged);
    }

    public override void OnRemove()
    {
        view.sClicked.RemoveListener(eggsClicked);

        sEggsChanged.RemoveListener(eggsChanged);
    }

    #endregion



    #region methods

    /// <summary>
    /// Re-reads the total from game state instead of taking it from the signal, so the label always
    /// matches the stored count.
    /// </summary>
    private void eggsChanged()
    {
        view.setEggsAmount(dGameState.getEggsEarned());
    }

    private void eggsClicked()
    {
        ut_Logger.Log("OpenShop");
        // The signal is fetched at click time rather than injected as a property.
        injectionBinder.GetInstance<mm_sOpenGameShop>().Dispatch();
    }

    #endregion
}

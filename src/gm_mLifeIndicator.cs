/// <summary>
/// Keeps the lives label in step with game state: it shows the lives at registration and updates
/// them whenever the lives-changed signal fires. It also makes the label blink each time a turkey
/// reaches its goal.
/// </summary>
public class gm_mLifeIndicator : _mBase
{
    [Inject] public gm_dGameState           dGameState { get; set; }
    [Inject] public gm_sLivesChanged        sLivesChanged { get; set; }
    [Inject] public gm_vLifeIndicator       view { get; set; }

    [Inject] public gm_sTurkeyReachedGoal   sTurkeyReachedGoal { get; set; }



    #region IView methods

    public override void OnRegister()
    {
        view.init();

        sLivesChanged.AddListener(onLivesChanged);
        // Seeds the label once, since the listener only reacts to later changes.
        view.setLife(dGameState.getLives());

        sTurkeyReachedGoal.AddListener(turkeyReachedGoal);
    }

    public override void OnRemove()
    {
        sLivesChanged.RemoveListener(onLivesChanged);

        sTurkeyReachedGoal.RemoveListener(turkeyReachedGoal);
    }

    #endregion


    #region methods

    private void onLivesChanged()
    {
        view.setLife(dGameState.getLives());
    }

    /// <summary>
    /// The turkey argument is ignored; any turkey reaching the goal triggers the same blink.
    /// </summary>
    private void turkeyReachedGoal(I_gm_vTurkey ivTurkey)
    {
        view.blink();
    }

    #endregion
}

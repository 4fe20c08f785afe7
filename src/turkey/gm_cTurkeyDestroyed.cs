/*
 * Removes a turkey from the live count in game state. A count of zero is part of the win check in
 * gm_cGameTimer.
 */
using strange.extensions.command.impl;
using strange.extensions.injector.api;

namespace turkey
{
    public class gm_cTurkeyDestroyed : _cBase
    {
        [Inject] public gm_dGameState dGameState { get; set; }

        #region IView methods

        public override void Execute()
        {
            dGameState.removeTurkey();
        }

        #endregion
    }
}

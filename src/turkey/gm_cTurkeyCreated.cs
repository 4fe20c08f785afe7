/*
 * Adds a turkey to the live count in game state. gm_cGameTimer checks that count for a win.
 */
using strange.extensions.command.impl;
using strange.extensions.injector.api;

namespace turkey
{
    public class gm_cTurkeyCreated : _cBase
    {
        [Inject] public gm_dGameState dGameState { get; set; }

        #region IView methods

        public override void Execute()
        {
            dGameState.registerTurkey();
        }

        #endregion
    }
}

/*
 * Marks the game as not in progress. gm_mWeapon then ignores fire events.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.context.api;


namespace turkey
{
    public class gm_cPauseGame : _cBase
    {
        [Inject] public gm_dGameState   dGameState { get; set; }

        #region IView methods

        public override void Execute()
        {
            dGameState.gameInProgress = false;
        }

        #endregion
    }
}

/*
 * Marks the game as in progress. gm_mWeapon then forwards fire events again.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.context.api;


namespace turkey
{
    public class gm_cStartGame : _cBase
    {
        [Inject] public gm_dGameState   dGameState { get; set; }

        #region IView methods

        public override void Execute()
        {
            dGameState.gameInProgress = true;
        }

        #endregion
    }
}

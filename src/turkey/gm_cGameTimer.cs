/*
 * Per-tick command. It reduces the remaining time by the frame's delta, then checks for game over
 * if game-over processing is on. A level is lost when lives reach zero. It is won, in level mode
 * only, once every turkey in the level has been spawned and none remains.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.context.api;


namespace turkey
{
    public class gm_cGameTimer : _cBase
    {
        [Inject] public gm_dGameState       dGameState { get; set; }
        [Inject] public gm_dGameSettings    dGameSettings { get; set; }

        [Inject] public gm_sGameWon         sGameWon { get; set; }
        [Inject] public gm_sPreGameLost     sPreGameLost { get; set; }

        #region IView methods

        public override void Execute()
        {
            // Time drops even while game-over processing is off.
            dGameState.decrementTimeRemained(Time.deltaTime);

            if (dGameState.processGameOverConditions)
            {
                if (dGameState.getLives() == 0)
                {
                    // Moving lives off zero stops later ticks from seeing 0 again, so the pre-lost
                    // signal fires once.
                    dGameState.setLives(-1);
                    sPreGameLost.Dispatch();
                }

                // The win check needs level data, so survival mode never wins here. With 12
                // turkeys in the level, it fires once 12 have spawned and the live count is 0.
                if ( dGameSettings.ld != null &&  dGameState.turkeysSpawned == dGameSettings.ld.turkeys.Count && dGameState.getTurkeysCount() == 0)
                {
                    sGameWon.Dispatch();
                }
            }
        }

        #endregion
    }
}

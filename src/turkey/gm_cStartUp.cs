/*
 * Prepares a game session. It resets state and settings and copies global tunables into the
 * settings. It picks level mode when the current level is zero or more and survival mode
 * otherwise, then sets lives and, for levels, the time limit. After that it adds the scene
 * entities for the mode, opens the matching start window and waits for it to exist. Finally it
 * starts the music, fades in, lowers the global loading counter and releases.
 */
using System;
using System.Collections;

using UnityEngine;
using Object = UnityEngine.Object;

namespace turkey
{
    public class gm_cStartUp : _cBlockingLoaderBase
    {
        [Inject] public _IContext               context {get; set; }

        [Inject] public _sFade                  sFade { get; set; }

        //  data
        [Inject] public gm_dGameSettings        dGameSettings { get; set; }
        [Inject] public gm_dGameState           dGameState { get; set; }
        [Inject] public _dProfile               dProfile { get; set; }
        [Inject] public _dSurvivalDescription   dSurvivalDescription { get; set; }

        [Inject] public _sPlayMusic             sPlayMusic { get; set; }
        [Inject] public gm_sUpdateWeaponAndBuffs sUpdateWeaponAndBuffs { get; set; }

        #region cmd handlers

        protected override IEnumerator          routine()
        {
            ut_Logger.Log("gm_cStartUp");

            fillGameState();
            // Runs after fillGameState so weapon and buff updates see the reset state.
            sUpdateWeaponAndBuffs.Dispatch();

            // Only one mode's paths are added, with level data checked first.
            if (dGameSettings.ld != null)
            {
                foreach (EEntityType eType in dGameSettings.ld.availablePaths)
                {
                    context.AddEntity(eType);
                }
            }
            else if (dGameSettings.sd != null)
            {
                foreach (EEntityType eType in dGameSettings.sd.availablePaths)
                {
                    context.AddEntity(eType);
                }
            }

            // These entities are added in both modes.
            foreach (EEntityType eType in gl_GameManager.p_gameSettings.mandatoryLevelEntities)
            {
                context.AddEntity(eType);
            }

            if (dGameSettings.ld != null)
            {
                // The turkey countdown belongs only to levels, and its mediator needs ld.
                context.AddEntity(EEntityType.gm_vTimeIndicator);
            }

            if (dGameSettings.sd != null)
            {
                context.AddEntity(EEntityType.gm_vScoresPanel);
            }

            string startWnd;

            if (dProfile.currentLevel >= 0)
            {
                startWnd ="startLevelWnd";
            }
            else
            {
                startWnd ="startSurvivalWnd";
            }

            gl_GameManager.loadForm(startWnd);

            // Polls once per frame until the window has loaded. Music, fade and the loading
            // counter wait for this.
            while (gl_GameManager.getForm(startWnd) == null)
            {
                yield return null;
            }

            sPlayMusic.Dispatch(EMusicCategory.gm_Music);
            sFade.Dispatch(0f);

            // Lowers the shared loading count that was presumably raised when loading began.
            dGlobalState.loading--;

            Release();
        }

        #endregion



        #region methods

        private void fillGameState()
        {
            // Both are reset before filling so nothing carries over from the last session.
            dGameState.reset();
            dGameSettings.reset();

            dGameSettings.turkeys = gl_GameManager.p_gameSettings.turkeys;
            dGameSettings.colanderHPs = gl_GameManager.p_gameSettings.collanderHPs;
            dGameSettings.bucketHPs = gl_GameManager.p_gameSettings.bucketHPs;
            dGameSettings.auraHPs = gl_GameManager.p_gameSettings.auraHPs;
            dGameSettings.reactiveSpeedAddition = gl_GameManager.p_gameSettings.reactiveSpeedAddition;

            if (dProfile.currentLevel >= 0)
            {
                // The current level number indexes the level table directly, so it must be in
                // range.
                dGameSettings.ld = gl_GameManager.p_gameSettings.levels[dProfile.currentLevel];
                dGameState.setLives(dGameSettings.ld.livesCount);
                // The time limit is the last turkey entry's time, converted from milliseconds;
                // 90000 gives 90 s. It needs at least one turkey entry.
                dGameState.setTimeRemained(dGameSettings.ld.turkeys[dGameSettings.ld.turkeys.Count - 1].time/1000f);
            }
            else
            {
                dGameSettings.sd = dSurvivalDescription.desc;
                dGameState.setLives(dGameSettings.sd.livesCount);
            }
        }

        #endregion
    }
}

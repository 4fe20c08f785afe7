/*
 * Refills the current weapon's clip from its spare bullets after that weapon's reload time. The
 * wait pauses while the game is paused and resumes when it starts again. It plays the weapon's
 * reload sound if one is set and raises bullets-changed once the counts move. It unsubscribes from
 * pause and start and releases itself on every path.
 */
using System.Collections;
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.context.api;


namespace turkey
{
    public class gm_cReloadWeapon : _cCoBase
    {
        [Inject] public gm_dWeapons         dWeapons { get; set; }

        [Inject] public gm_sBulletsCountChanged sBulletsCountChanged { get; set; }
        [Inject] public _sPlaySoundFX       sPlaySoundFX { get; set; }
        [Inject] public gm_sPauseGame       sPauseGame { get; set; }
        [Inject] public gm_sStartGame       sStartGame { get; set; }

        /// <summary>
        /// Set by the pause and start signals; while true the reload countdown stops.
        /// </summary>
        private bool paused;

        #region cmd handlers

        protected override IEnumerator        routine()
        {
            sPauseGame.AddListener(pauseGame);
            sStartGame.AddListener(unPauseGame);

            gm_dWeaponState ws = dWeapons.currentWeapon;

            // A reload already running for this weapon is left alone, so a second request just
            // releases.
            if (!ws.reloading)
            {
                // Clip capacity at the current level minus bullets already in it; capacity 6 with
                // 2 loaded gives 4.
                int bulletsToAddToClip = ws.desc.upgrades[ws.level].bulletsInClip - ws.bulletsInClip;
                if (bulletsToAddToClip > 0 && ws.totalBulletsCount > 0)
                {
                    // Set before waiting so overlapping requests see the reload in progress.
                    ws.reloading = true;

                    if (ws.desc.reloadSoundsCategory != ESoundFXCategory._undefined)
                    {
                        sPlaySoundFX.Dispatch(ws.desc.reloadSoundsCategory, null);
                    }
                    
                    // Reload time is in milliseconds; 1500 gives a 1.5 s wait.
                    float delay = ws.desc.upgrades[ws.level].reloadTime/1000f;

                    while (delay > 0f)
                    {
                        // Yields first, so even a very short reload lasts at least one frame.
                        yield return null;
                        if (!paused)
                        {
                            delay -= Time.deltaTime;
                        }
                    }

                    // Enough spare bullets: 10 spare and 4 needed leaves 6 spare and a full clip.
                    if (ws.totalBulletsCount >= bulletsToAddToClip)
                    {
                        ws.totalBulletsCount -= bulletsToAddToClip;
                        ws.bulletsInClip += bulletsToAddToClip;
                    }
                    else
                    {
                        // Too few spare bullets: with 3 in the clip and 2 spare, the clip gets 5.
                        ws.bulletsInClip += ws.totalBulletsCount;
                        ws.totalBulletsCount = 0;
                    }

                    ws.reloading = false;

                    sBulletsCountChanged.Dispatch();
                }
            }

            // Removed before Release so a finished command no longer reacts to pause or start.
            sPauseGame.RemoveListener(pauseGame);
            sStartGame.RemoveListener(unPauseGame);

            Release();
        }

        #endregion

        #region methods

        private void pauseGame()
        {
            paused = true;
        }

        private void unPauseGame()
        {
            paused = false;
        }

        #endregion
    }
}

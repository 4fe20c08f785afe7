/*
 * Connects the weapon view to game data. View fire events are forwarded as a weapon-fire signal
 * carrying the hit list, but only while a game is in progress. On every weapon change the view's
 * hit radius is set from the current weapon's upgrade level.
 */
using UnityEngine;

public class gm_mWeapon : _mBase
{
    [Inject]
    public gm_dGameState    dGameState { get; set; }
    [Inject] 
    public gm_vWeapon       view { get; set; }
    [Inject]
    public gm_sWeaponFire   sWeaponFire { get; set; }
    [Inject]
    public gm_sWeaponChanged    sWeaponChanged { get; set; }
    [Inject]
    public gm_dWeapons      dWeapons { get; set; }

    #region IView methods

    public override void OnRegister()
    {
        view.init();
        view.sFire.AddListener(weaponFire);

        sWeaponChanged.AddListener(weaponChanged);
        // Called once directly so the radius matches the current weapon before any change signal
        // arrives.
        weaponChanged();
    }

    public override void OnRemove()
    {
        view.sFire.RemoveListener(weaponFire);
        
        sWeaponChanged.RemoveListener(weaponChanged);
    }

    #endregion

    #region methods

    private void weaponFire()
    {
        if (dGameState.gameInProgress)
        {
            // Passes the view's own list, not a copy; the view clears it right after Dispatch
            // returns, so listeners must read it during the call.
            sWeaponFire.Dispatch(view.hitObjects);
        }
    }

    private void weaponChanged()
    {
        // The current weapon's level indexes its upgrade table. For example, at level 2 the radius
        // is taken from upgrades[2].damageRadius.
        view.setRadius(dWeapons.currentWeapon.desc.upgrades[dWeapons.currentWeapon.level].damageRadius);
    }

    #endregion
}

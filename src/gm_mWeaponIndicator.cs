/*
 * Builds one selector button per weapon and keeps the ammo readouts current. A selection from the
 * view replaces the current weapon, announces the change and refreshes the counts. The
 * bullets-changed signal refreshes the counts for the current weapon.
 */
using System;
using UnityEngine;

public class gm_mWeaponIndicator : _mBase
{
    [Inject] public gm_vWeaponIndicator     view { get; set; }
    [Inject] public gm_dWeapons             dWeapons { get; set; }

    [Inject] public gm_sBulletsCountChanged sBulletsCountChanged { get; set; }
    [Inject] public gm_sWeaponChanged       sWeaponChanged { get; set; }


    #region IView methods

    public override void OnRegister()
    {
        view.init();
        // Subscribed before the buttons are built, because addWeaponButton selects each new
        // button. Each of those selections sets the current weapon, so after the loop the last
        // weapon in the list is current.
        view.sWeaponSelected.AddListener(weaponSelected);

        for (int i = 0; i < dWeapons.weapons.Count; i++)
        {
            // The button shows spare plus clip bullets; for example, 20 spare and 5 in the clip
            // shows 25.
            view.addWeaponButton(i, dWeapons.weapons[i].desc.id, dWeapons.weapons[i].totalBulletsCount + dWeapons.weapons[i].bulletsInClip);
        }

        sBulletsCountChanged.AddListener(bulletsCountChanged);
        bulletsCountChanged();
    }

    public override void OnRemove()
    {
        view.sWeaponSelected.RemoveListener(weaponSelected);
        sBulletsCountChanged.RemoveListener(bulletsCountChanged);
    }

    #endregion


    #region methods

    private void weaponSelected(int i)
    {
        // The index i is the same weaponNumber given to the button, so it maps straight back into
        // the weapons list.
        dWeapons.currentWeapon = dWeapons.weapons[i];
        sWeaponChanged.Dispatch();
        
        // Refreshes the counts here because the weapon-changed signal does not update this
        // indicator.
        bulletsCountChanged();
    }

    private void bulletsCountChanged()
    {
        // IndexOf gives the button number. If the current weapon is not in the list the result is
        // -1, so only the header texts change and no button does.
        int weaponNumber = dWeapons.weapons.IndexOf(dWeapons.currentWeapon);

        view.setBulletsAmount(dWeapons.currentWeapon.totalBulletsCount, dWeapons.currentWeapon.bulletsInClip, weaponNumber);
    }

    #endregion
}

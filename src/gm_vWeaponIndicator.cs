/*
 * Weapon selector panel. It builds a button per weapon with its icon and bullet count, and reports
 * picks as an index signal. When a button is picked it updates the header icon, and it shows the
 * current weapon's spare and clip counts. Each frame a left click outside this view hides the
 * button grid.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using strange.extensions.signal.impl;

/// <summary>
/// Maps a weapon type to its icon. addWeaponButton looks up the icon here by type.
/// </summary>
[Serializable]
public class weapon_appearance
{
    public EWeaponType  wType;
    public Sprite       sprite;
}

public class gm_vWeaponIndicator : _vBase
{
    public Text                         totalBulletsAmount;
    public Text                         bulletsInClip;
    public Image                        imgWeaponIcon;

    public GameObject                   buttonPrefab;
    public GridLayoutGroup              grid;
    public List<weapon_appearance>      weaponIcons;

    /// <summary>
    /// Carries the weapon index; gm_mWeaponIndicator subscribes to it.
    /// </summary>
    public   Signal<int>                 sWeaponSelected = new Signal<int>();
    private List<ut_btnWeapon>          weaponButtons = new List<ut_btnWeapon>();

    public void setBulletsAmount(int amount, int countInClip, int weaponNumber)
    {
        totalBulletsAmount.text = amount.ToString();
        bulletsInClip.text = countInClip.ToString();

        // Only the button whose number matches gets the combined total; for example, 12 spare and
        // 3 in the clip shows 15.
        foreach (ut_btnWeapon b in weaponButtons)
        {
            if (b.weaponNumber == weaponNumber)
            {
                b.bulletsCount.text = (amount + countInClip).ToString();
            }
        }
    }

    public void addWeaponButton(int weaponNumber, EWeaponType wType, int bulletsCount)
    {
        ut_btnWeapon btn = Instantiate(buttonPrefab).GetComponent<ut_btnWeapon>();
        // Parented to the grid and put on the grid's layer so the grid lays it out and the same
        // layer camera draws it.
        btn.transform.SetParent(grid.transform);
        btn.gameObject.layer = grid.gameObject.layer;
        btn.weaponNumber = weaponNumber;
        // Gives the button a reference back to this panel.
        btn.wi = this;
        // Needs a weaponIcons entry for every weapon type used; without one, Find returns null and
        // reading .sprite throws.
        btn.weaponIcon.sprite = weaponIcons.Find(x => x.wType == wType).sprite;
        btn.bulletsCount.text = bulletsCount.ToString();

        // Selecting runs before the button is stored in weaponButtons, so that update does not
        // reach this button. Its count was already set on the line above.
        weaponSelected(btn);

        weaponButtons.Add(btn);
    }

    #region Unity methods

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Looks up the layer camera on every click instead of caching it.
            Camera c = ut_UnityEngine.getLayerCamera(this.gameObject);

            Ray ray = c.ScreenPointToRay(Input.mousePosition);
            RaycastHit2D rch2d = Physics2D.Raycast(new Vector2(ray.origin.x, ray.origin.y), Vector2.one, 0f);

            // A click on empty space closes the grid.
            if (rch2d.collider == null)
            {
                hideWeaponButtons();
            }
            else
            {
                // Walks up from the hit collider to its nearest _vBase. If that is this panel, for
                // example one of its own buttons, the grid stays open; any other view closes it.
                // If no ancestor has a _vBase, nothing changes.
                for (Transform t = rch2d.collider.gameObject.transform; t != null; t = t.parent)
                {
                    _vBase _view = t.GetComponent<_vBase>();
                    if (_view != null)
                    {
                        if (_view != this)
                        {
                            hideWeaponButtons();
                        }
                        break;
                    }
                }
            }
        }
    }

    #endregion

    #region buttons handlers

    /// <summary>
    /// Shows the grid if hidden and hides it if shown, based on its own active flag.
    /// </summary>
    public void toggleWeaponButtons()
    {
        grid.gameObject.SetActive(!grid.gameObject.activeSelf);
    }

    public void hideWeaponButtons()
    {
        grid.gameObject.SetActive(false);
    }

    public void weaponSelected(ut_btnWeapon n)
    {
        sWeaponSelected.Dispatch(n.weaponNumber);

        // SetNativeSize resizes the header image to the new sprite's own size.
        imgWeaponIcon.sprite = n.weaponIcon.sprite;
        imgWeaponIcon.SetNativeSize();
    }

    #endregion
}

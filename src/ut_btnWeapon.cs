/*
 * Weapon button that, on click, hides the indicator's weapon buttons and then reports itself to it
 * as the chosen weapon.
 */
using UnityEngine;
using UnityEngine.UI;

public class ut_btnWeapon : MonoBehaviour {

	[HideInInspector] public int weaponNumber;
	public Image weaponIcon;
	public Text bulletsCount;

	[HideInInspector] public gm_vWeaponIndicator wi;
	
	public void OnClick()
	{		
		wi.hideWeaponButtons();
		wi.weaponSelected(this);
	}
}

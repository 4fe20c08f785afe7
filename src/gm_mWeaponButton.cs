/*
 * Mediator for a weapon-select button. It binds to the weapon state whose descriptor id equals the
 * view's weapon type. A click makes that weapon current. Bullet-count changes refresh its clip
 * display. A reload signal starts the clip refill only when this weapon is current and the view is
 * not locked. Pause and start signals pause and resume the view.
 */
using strange.extensions.injector.api;
using turkey;
using UnityEngine;
using UnityEngine.UI;

public class gm_mWeaponButton : _mBase
{
	[Inject]
	public IInjectionBinder injectionBinder { get; set; }

	[Inject]
	public gm_vWeaponButton view { get; set; }

	[Inject]
	public gm_dWeapons dWeapons { get; set; }

	[Inject]
	public gm_sBulletsCountChanged sBulletsCountChanged { get; set; }

	[Inject]
	public gm_sWeaponChanged sWeaponChanged { get; set; }

	[Inject]
	public gm_sReloadWeapon sReloadWeapon { get; set; }

	[Inject]
	public gm_sPauseGame sPauseGame { get; set; }

	[Inject]
	public gm_sStartGame sStartGame { get; set; }

	private gm_dWeaponState weaponState;

	public override void OnRegister()
	{
		base.OnRegister();

		// Looked up before any listener is added, because every handler below reads weaponState.
		weaponState = dWeapons.weapons.Find(x => x.desc.id == view.weaponType);

		view.init();

		view.sClicked.AddListener(onClicked);

		sBulletsCountChanged.AddListener(bulletsCountChanged);
		sReloadWeapon.AddListener(reloadWeapon);
		sPauseGame.AddListener(pauseGame);
		sStartGame.AddListener(unPauseGame);
	}

	public override void OnRemove()
	{
		base.OnRemove();

		view.sClicked.RemoveListener(onClicked);

		sBulletsCountChanged.RemoveListener(bulletsCountChanged);
		sReloadWeapon.RemoveListener(reloadWeapon);
		sPauseGame.RemoveListener(pauseGame);
		sStartGame.RemoveListener(unPauseGame);
	}

	private void onClicked()
	{
		// Clicking the weapon that is already current dispatches nothing.
		if (dWeapons.currentWeapon != weaponState)
		{
			dWeapons.currentWeapon = weaponState;
			sWeaponChanged.Dispatch();
		}
	}

	private void bulletsCountChanged()
	{
		// Capacity comes from the upgrade at the current level; for example, level 2 reads
		// upgrades[2].bulletsInClip.
		view.setBulletsCount(weaponState.bulletsInClip, weaponState.desc.upgrades[weaponState.level].bulletsInClip);
	}

	private void reloadWeapon()
	{
		// The reload signal reaches every weapon button, so only the current weapon refills.
		if ((dWeapons.currentWeapon == weaponState) && !view.p_pbLocked)
		{
			// reloadTime is divided by 1000 to give the fill duration, e.g. 1500 becomes 1.5.
			view.fillClip(weaponState.desc.upgrades[weaponState.level].reloadTime/1000f);
		}
	}

	private void pauseGame()
	{
		view.setPause(true);
	}

	private void unPauseGame()
	{
		view.setPause(false);
	}
}

using UnityEngine;

/// <summary>
/// Shows a weapon's shop row: buy mode when not owned, upgrade mode below the last upgrade, maxed at
/// the last; the price of the next step and the bars of the present and next level. It is shown again
/// after each change of the eggs.
/// </summary>
public class gsw_mBuyWeaponControl : _mBase {

	[Inject]
	public gsw_vBuyWeaponControl view { get; set; }

	[Inject]
	public _dProfile dProfile { get; set; }

	[Inject]
	public _dWeaponDescriptions dWeaponDescriptions { get; set; }

	[Inject]
	public gsw_sItemBought sItemBought { get; set; }

	[Inject]
	public _sEggsCountChanged sEggsCountChanged { get; set; }

	public override void OnRegister() {

		base.OnRegister();

		view.init();
		view.sClicked.AddListener(onClicked);
		sEggsCountChanged.AddListener(refresh);

		refresh();
	}

	public override void OnRemove() {

		base.OnRemove();

		view.sClicked.RemoveListener(onClicked);
		sEggsCountChanged.RemoveListener(refresh);
	}

	private void onClicked() {

		sItemBought.Dispatch(view.eventType);
	}

	private void refresh() {

		EWeaponType id = gsw_dShopState.getWeapon(view.eventType);
		weapon_desc wd = dWeaponDescriptions.weapons.Find(x => x.id == id);
		int level = dProfile.weaponStates.Find(x => x.id == id).level;
		int last = wd.upgrades.Count - 1;
		int next = Mathf.Min(level + 1, last);

		if (level < 0) {

			view.setBuyMode();
		} else if (level < last) {

			view.setUpgradeMode();
		} else {

			view.setMaxedMode();
		}
		if (level < last) {

			view.setPrice(wd.upgrades[next].price);
		}

		int maxDamage = 0, maxReload = 0, maxClip = 0;
		foreach (weapon_upgrade_desc u in wd.upgrades) {

			maxDamage = Mathf.Max(maxDamage, u.damage);
			maxReload = Mathf.Max(maxReload, u.reloadTime);
			maxClip = Mathf.Max(maxClip, u.bulletsInClip);
		}

		// A weapon not owned has nothing yet: no damage, no clip, and the slowest reload.
		weapon_upgrade_desc cur = level >= 0 ? wd.upgrades[level] : null;
		weapon_upgrade_desc nxt = wd.upgrades[next];
		view.init_pbDamage(maxDamage, cur != null ? cur.damage : 0, nxt.damage);
		view.init_pbReloadSpeed(maxReload, cur != null ? cur.reloadTime : maxReload, nxt.reloadTime);
		view.init_pbBulletsCount(maxClip, cur != null ? cur.bulletsInClip : 0, nxt.bulletsInClip);
	}
}

/*
 * Handles one shot of the current weapon, with the hit views injected. With bullets in the clip
 * and no reload running, it spends a bullet and starts a reload when the clip empties. It sends
 * the current upgrade's damage to each turkey among the hit views and chooses the sounds.
 * Otherwise it plays the empty-weapon sound.
 */
namespace turkey
{
	using System.Collections.Generic;
	using strange.extensions.command.impl;
	using strange.extensions.injector.api;
	using UnityEngine;

	public class gm_cWeaponFire : _cBase
	{
		[Inject]
		public List<_vBase> hitObjects { get; set; }

		[Inject]
		public gm_sTurkeyHit sTurkeyHit { get; set; }

		[Inject]
		public gm_dWeapons dWeapons { get; set; }

		[Inject]
		public gm_sBulletsCountChanged sBulletsCountChanged { get; set; }

		[Inject]
		public gm_sReloadWeapon sReloadWeapon { get; set; }

		[Inject]
		public _sPlaySoundFX sPlaySoundFX { get; set; }

		public override void Execute()
		{
			// Weapon logic
			gm_dWeaponState cws = dWeapons.currentWeapon;

			if (!cws.reloading && cws.bulletsInClip > 0)
			{
				cws.bulletsInClip--;
				sBulletsCountChanged.Dispatch();

				if (cws.bulletsInClip == 0)
				{
					// Sent after the count update, so buttons show an empty clip before the refill
					// starts.
					sReloadWeapon.Dispatch();
				}

				weapon_desc wd = dWeapons.currentWeapon.desc;

				int level = dWeapons.currentWeapon.level;

				int damage = wd.upgrades[level].damage;

				int hitpoints = 0;

				foreach (var item in hitObjects)
				{
					gm_vTurkey turkey = item as gm_vTurkey;

					if (turkey != null)
					{
						// Keeps the last hit turkey's hit points from before its hit. Zero or no
						// turkey plays hit_fail, above 2 adds hit_armor, and 1 or 2 adds nothing.
						hitpoints = turkey.hitPoints;
						sTurkeyHit.Dispatch(turkey, damage, true);
					}
				}

				sPlaySoundFX.Dispatch(wd.shotSoundsCategory, null);

				if (hitpoints > 0)
				{
					if (hitpoints > 2)
					{
						sPlaySoundFX.Dispatch(ESoundFXCategory.hit_armor, null);
					}
				}
				else
				{
					sPlaySoundFX.Dispatch(ESoundFXCategory.hit_fail, null);
				}
			}
			else
			{
				sPlaySoundFX.Dispatch(ESoundFXCategory.weapon_empty, null);
			}
		}
	}
}

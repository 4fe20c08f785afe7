/*
 * Provides the shared spawn step used by the spawner commands. It creates a turkey entity, may
 * attach a carryable debuff to it, puts it on a random path at a computed speed, and then
 * announces it through sTurkeyCreated so that listeners can track it.
 */
using System;
using Vector2 = UnityEngine.Vector2;
using Random = UnityEngine.Random;
using System.Collections.Generic;

namespace turkey {
	public class gm_cBaseSpawner : _cBase {
		[Inject]
		public _IContext context { get; set; }

		[Inject]
		public gm_dGameState dGameState { get; set; }

		[Inject]
		public gm_dGameSettings dGameSettings { get; set; }

		[Inject]
		public gm_sTurkeyCreated sTurkeyCreated { get; set; }

		[Inject]
		public _dProfile dProfile { get; set; }

		[Inject]
		public _dBuffDescriptions dBuffDescriptions { get; set; }

		public void spawnTurkey(List<EBuffType> debuffs, int debuffChance, ETurkeyType tt, float speedMultiplier, bool timedTurkey=true) {
			var vTurkey = context.AddEntity<gm_vTurkey>(EEntityType.gm_vTurkey);
			vTurkey.turkeys = dGameSettings.turkeys;
			var desc = dGameSettings.turkeys.Find(x => x.type==tt);
			gm_vCarryableBuff carryableBuff = null;
			// Debuffs are rolled only for turkeys whose description has no scoresMultiplier, or
			// for any turkey in survival mode, where sd is set.
			if (!desc.scoresMultiplier || dGameSettings.sd!=null) {
				// debuffChance is a percentage. The integer Random.Range(0, 100) returns 0 to 99,
				// so a chance of 30 passes for 30 of the 100 possible values.
				if (debuffChance > 0 && debuffs.Count > 0 && Random.Range(0, 100) < debuffChance) {
					var rt = debuffs[Random.Range(0, debuffs.Count)];
					var bd = dBuffDescriptions.buffs.Find(x => x.type == rt);
					carryableBuff = context.AddEntity<gm_vCarryableBuff>(bd.carryableEntityType);
				}
			}
			vTurkey.setTurkeyType(tt, dGameSettings.colanderHPs, dGameSettings.bucketHPs, dGameSettings.auraHPs, carryableBuff, dGameSettings.sd!=null);
			// For example, speed 100, a reactive addition of 50 and a multiplier of 1.5 give (100
			// + 50) * 1.5 = 225, which the cast truncates to an int.
			vTurkey.setToPath(Random.Range(0, vTurkey.pathsManager.availablePaths.Count), (int)((desc.speed + (desc.reactivePropulsion ? dGameSettings.reactiveSpeedAddition : 0)) * speedMultiplier));
			// Only timed turkeys advance turkeysSpawned, which the survival spawner uses as its
			// index into timedTurkeys.
			if (timedTurkey) {
				dGameState.turkeysSpawned++;
			}
			sTurkeyCreated.Dispatch(vTurkey);
		}
	}

}

/*
 * On each tick, picks a difficulty block by the current score. It spawns a weighted-random turkey
 * when the turkey count is under the block's cap and the spawn delay has passed, and then spawns
 * every timed turkey that is due.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

namespace turkey {
	public class gm_cSurvivalSpawner : gm_cBaseSpawner {
		public override void Execute() {
			var sd = dGameSettings.sd;
			int i;
			// The loop stops at the first block whose successor starts at or above the score. With
			// starts 0, 100 and 300 and a score of 150, it picks block 1; a score above every
			// start picks the last block.
			for (i = 0; i < sd.blocks.Count - 1; i++) {
				if (dGameState.scores <= sd.blocks [i + 1].startingScores)
					break;
			}
			if (dGameState.getTurkeysCount() < sd.blocks[i].maxTurkeysCount) {
				if (dGameState.getTimeSinceTurkeySpawned() * 1000f >= sd.blocks[i].spawnDelay) {
					int rnd = Random.Range (0, 10000);
					int j;
					var tlist = sd.blocks [i].turkeys;
					// Weighted pick from 0 to 9999: with chances 6000 and 4000, rnd 7000 fails the
					// first test, drops to 1000, and lands on the last entry, which takes whatever
					// remains.
					for (j = 0; j < tlist.Count-1; rnd-=tlist[j].chance, j++) {
						if (rnd <= tlist [j].chance)
							break;
					}
					spawnTurkey (sd.blocks [i].debuffs, sd.blocks [i].debuffChance, tlist [j].type, sd.blocks [i].speedMultiplier, false);
					dGameState.setTurkeySpawned();
				}
			}
			if (dGameState.turkeysSpawned < sd.timedTurkeys.Count) {
				// spawnTurkey with timed true increments turkeysSpawned, so each pass moves on to
				// the next timed entry until one is not yet due or the list runs out.
				while (true) {
					if (sd.timedTurkeys [dGameState.turkeysSpawned].time <= dGameState.getTimeElapsed() * 1000f) {
						var tt = sd.timedTurkeys [dGameState.turkeysSpawned].type;
						spawnTurkey (sd.blocks [i].debuffs, sd.blocks [i].debuffChance, tt, 1f, true);
						if (dGameState.turkeysSpawned >= sd.timedTurkeys.Count)
							break;
					} else {
						break;
					}
				}
			}
		}
	}
}

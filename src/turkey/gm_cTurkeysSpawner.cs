/*
 * Spawns, in schedule order, each of the level's turkeys whose scheduled time has passed,
 * continuing from dGameState.turkeysSpawned.
 */
namespace turkey
{
	public class gm_cTurkeysSpawner : gm_cBaseSpawner
	{
		public override void Execute()
		{
			level_desc ld = dGameSettings.ld;

			if (dGameState.turkeysSpawned < ld.turkeys.Count)
			{
				// Times are compared in milliseconds; for example, 2.5 s elapsed spawns every
				// pending entry whose time is at most 2500.
				while (ld.turkeys[dGameState.turkeysSpawned].time <= dGameState.getTimeElapsed() * 1000f)
				{
					ETurkeyType type = ld.turkeys[dGameState.turkeysSpawned].type;

					spawnTurkey(ld.debuffs, ld.debuffChance, type, 1f, true);

					// Checked before the loop reads the next entry, so the index never runs past
					// the list.
					if (dGameState.turkeysSpawned >= ld.turkeys.Count)
					{
						break;
					}
				}
			}
		}
	}
}

/*
 * Serializable settings for a survival block: starting scores, debuff chance and types, spawn
 * delay, turkey cap and spawn list, and a speed multiplier defaulting to 1.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class survival_block_desc
{
    public int startingScores;
    public int debuffChance;
    public int spawnDelay;
    public List<EBuffType> debuffs;
    public int maxTurkeysCount;
    public List<turkey_spawn_desc> turkeys;
    public float speedMultiplier = 1.0f;
}

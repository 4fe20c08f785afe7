/*
 * Serializable data for one level: scene name (default game0), lives, lives-for-stars list, debuff
 * chance and types, available paths, turkey flights and additional entities.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class level_desc
{
    public string sceneName = "game0";
    public int livesCount;
    public List<int> livesForStars;
    public int debuffChance;
    public List<EBuffType> debuffs;
    public List<EEntityType> availablePaths;
    public List<turkey_fly_desc> turkeys;
    public List<EEntityType> additionalEntities;
}

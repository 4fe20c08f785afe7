using System;
using UnityEngine;

/// <summary>
/// One turkey type: its armour parts, speed, what reaching the goal costs and what a kill gives.
/// </summary>
[Serializable]
public class turkey_desc
{
	public ETurkeyType type;
	public Color color = Color.white;

	public int baseHp;
	public bool colander;
	public bool bucket;
	public bool aura;

	public int speed;
	public bool reactivePropulsion;

	/// <summary>
	/// Lives lost when it reaches the goal.
	/// </summary>
	public int damage;

	/// <summary>
	/// Eggs a kill earns.
	/// </summary>
	public int profit;

	public int survivalModeScores;

	/// <summary>
	/// A kill raises the survival scores multiplier.
	/// </summary>
	public bool scoresMultiplier;
}

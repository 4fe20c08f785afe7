/*
 * Holds per-game counters and timers. reset must run before use, because buffStates is null until
 * then, and reset leaves lives and timeRemained for setLives and setTimeRemained.
 * decrementTimeRemained drives both clocks: it adds to timeElapsed and subtracts from
 * timeRemained. Spawn timing is measured against timeElapsed. Lives and remaining time are clamped
 * so they never go below zero.
 */
using UnityEngine;
using System.Collections.Generic;

public class gm_dGameState
{
	int turkeysCount;

	int lives;
	float timeElapsed;
	float timeRemained;
	int eggsEarned;

	public bool gameInProgress;

	public int turkeysSpawned;

	float lastTimeTurkeySpawned;

	public bool processGameOverConditions;




	public int scores{ get; set; }
	public int multiplier{ get; set; } 

	public List<gm_dActiveBuffState> buffStates;

	public gm_dGameState()
	{
		
	}

	public int getTurkeysCount ()	{ return turkeysCount; }
	public void registerTurkey  ()	{ turkeysCount++; }
	public void removeTurkey    ()	{ turkeysCount--; }

	public int decrementLives(int amount)
	{ 
		lives -= amount;
		// Clamped at zero: with 1 life and an amount of 3, lives becomes 0, not -2.
		lives = Mathf.Max(0, lives);
		return lives;
	}
	public int getLives()	{ return lives; }
	public void setLives(int amount)	{ lives = amount; }


	public float getTimeElapsed() { return timeElapsed; }
	public void resetElapsedTime() { timeElapsed = 0;  }


	/// <summary>
	/// The same delta advances timeElapsed, which getTimeSinceTurkeySpawned and setTurkeySpawned
	/// depend on.
	/// </summary>
	public float decrementTimeRemained(float change) 
	{ 
		timeElapsed += change;
		timeRemained -= change;  
		timeRemained = Mathf.Max(0, timeRemained);
		return timeRemained;
	}
	/// <summary>
	/// Rounds up for display. 2.3 becomes 3, 2.0 stays 2, and 0 stays 0.
	/// </summary>
	public int getTimeRemained() { return (int)(timeRemained + 0.999f); }
	public void setTimeRemained(float val) { timeRemained = val; }



	public int getEggsEarned() { return eggsEarned; }
	public void addEggsEarned(int amount) { eggsEarned += amount; }
	public void setEggsEarned(int amount) { eggsEarned = amount; }



	public void reset()
	{
		turkeysSpawned = 0;
		timeElapsed    = 0;
		turkeysCount      = 0;
		eggsEarned     = 0;
		gameInProgress = false;

		// Until setTurkeySpawned is called, getTimeSinceTurkeySpawned returns at least 100000.
		lastTimeTurkeySpawned = -100000;

		scores   = 0;
		multiplier = 1;

		processGameOverConditions = false;

		// One slot per EBuffType value from _undefined up to _total, so the list can be indexed by
		// casting the enum to int.
		buffStates = new List<gm_dActiveBuffState>();

		// Walks the enum as integers, adding one fresh gm_dActiveBuffState per value.
		for (EBuffType i = EBuffType._undefined; i<EBuffType._total; i++)
		{
			buffStates.Add(new gm_dActiveBuffState());
		}
	}

	public float getTimeSinceTurkeySpawned ()
	{
		return timeElapsed - lastTimeTurkeySpawned;
	}

	public void setTurkeySpawned()
	{
		lastTimeTurkeySpawned = timeElapsed;
	}
	

}

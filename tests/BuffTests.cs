// Buffs in the game: the buttons, poison, freeze, drone, the carried extinguisher and fan, and their analytics.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class BuffTests : GamePlay
{
	public BuffTests(GameFixture game) : base(game) { }

	buff_state charges(EBuffType t) { return profile.buffStates.Find(b => b.type == t); }

	/// <summary>Plays the body with these buff charges in the profile, then takes them back.</summary>
	void WithCharges(int poison, int freeze, int drone, Action body)
	{
		charges(EBuffType.poison).charges = poison;
		charges(EBuffType.freeze).charges = freeze;
		charges(EBuffType.drone).charges = drone;
		// The finally block sets every buff type to 0, not to the counts before, so each test
		// assumes none at the start.
		try { body(); }
		finally { profile.buffStates.ForEach(b => b.charges = 0); }
	}

	/// <summary>
	/// For a buff k places after poison, this is the entity k places after the poison button, which
	/// needs the two enums in the same buff order.
	/// </summary>
	gm_vBuffButton Button(EBuffType t) { return Entity<gm_vBuffButton>(EEntityType.gm_vBuffButton_Poison + (t - EBuffType.poison)); }

	/// <summary>
	/// An applied mark is the attach point's single child.
	/// </summary>
	static bool Marked(GameObject attachPoint) { return attachPoint.transform.childCount == 1; }

	[Fact]
	public void Buff_buttons_follow_the_profile_charges_in_description_order()
	{
		WithCharges(2, 0, 1, () =>
		{
			StartGame(0);
			Assert.Equal("2", Button(EBuffType.poison).chargesCount.text);
			Assert.Equal("1", Button(EBuffType.drone).chargesCount.text);
			// No charges, no button: freeze shows none until it gets 4 and the update signal runs.
			Assert.Null(Button(EBuffType.freeze));
			charges(EBuffType.freeze).charges = 4;
			// the weapon buttons keep their place in a scaled, moved grid
			Transform gun = Entity<gm_vWeaponButton>(EEntityType.gm_vWeaponButton_Gun).transform;
			Vector3 at = gun.localPosition;
			gun.parent.localScale = new Vector3(2, 2, 1);
			gun.parent.localPosition = new Vector3(100, 50, 0);
			Get<gm_sUpdateWeaponAndBuffs>().Dispatch();
			Assert.Equal(Vector3.one, gun.localScale);
			Assert.Equal(at, gun.localPosition);
			Transform grid = Button(EBuffType.poison).transform.parent;
			Assert.Equal(new[] { EBuffType.poison, EBuffType.freeze, EBuffType.drone }, grid.GetComponentsInChildren<gm_vBuffButton>().Select(b => b.buffType));
			Assert.Equal("4", Button(EBuffType.freeze).chargesCount.text);
		});
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Poison_spends_a_charge_and_hurts_every_turkey_on_screen_for_its_shots()
	{
		WithCharges(1, 0, 0, () =>
		{
			WithLevel(Level(0, ETurkeyType.Red_3, 0, ETurkeyType.Red_3, 1000, ETurkeyType.Red_3, 30000, ETurkeyType.White), () =>
			{
				Play(0);
				gm_vTurkey a = OnScreen(1), b = Turkeys()[0];
				GameAnalyticsSDK.GA_Design.Events.Clear();
				Button(EBuffType.poison).OnClick();
				Assert.Equal(0, Get<gm_dBuffs>().buffs[0].charges);
				Assert.Equal(0, charges(EBuffType.poison).charges);
				Assert.Equal("0", Button(EBuffType.poison).chargesCount.text);
				// The event ends with the level played, 0 here; the survival drone test expects
				// Survival there.
				Assert.Contains("Game:UseBuff:Poison:0", GameAnalyticsSDK.GA_Design.Events);
				// One poison shot lands on the click itself, so a is at 9 straight away.
				Assert.Equal(9, a.hitPoints);
				Assert.True(Marked(a.poisonAttachPoint));
				// A turkey that comes on screen while the poison runs is marked too.
				Until(() => Turkeys().Count == 3);
				Assert.True(Marked(Turkeys()[2].poisonAttachPoint));
				Frames(160);
				// six shots of 1
				Assert.Equal(4, a.hitPoints);
				Assert.Equal(4, b.hitPoints);
				Assert.False(Marked(a.poisonAttachPoint));
				// With no charges left the button stays, showing 0, until the poison ends.
				Assert.Null(Button(EBuffType.poison));
			});
		});
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Poison_rules_no_second_activation_and_no_time_while_paused()
	{
		WithCharges(2, 0, 0, () =>
		{
			WithLevel(Level(0, ETurkeyType.Red_3, 30000, ETurkeyType.White), () =>
			{
				Play(0);
				gm_vTurkey t = OnScreen();
				Button(EBuffType.poison).OnClick();
				Frames(2);
				// A click while the poison runs spends nothing: one of the two charges is left.
				Button(EBuffType.poison).OnClick();
				Assert.Equal(1, charges(EBuffType.poison).charges);
				Get<gm_sPauseGame>().Dispatch();
				// Paused, the poison's clock stops: hit points stay at 9 through 120 frames, and
				// the next shot comes within 30 frames of the restart.
				Frames(120);
				Assert.Equal(9, t.hitPoints);
				Get<gm_sStartGame>().Dispatch();
				Frames(30);
				Assert.Equal(8, t.hitPoints);
			});
		});
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Freeze_slows_and_hurts_the_turkeys_on_screen_then_gives_their_speed_back()
	{
		WithCharges(0, 2, 0, () =>
		{
			WithLevel(Level(0, ETurkeyType.Red_3, 0, ETurkeyType.White, 30000, ETurkeyType.White), () =>
			{
				Play(0);
				gm_vTurkey white = OnScreen(1), red = OnScreen(0);
				SWS.splineMove mover = red.GetComponent<SWS.splineMove>();
				Button(EBuffType.freeze).OnClick();
				// (240 - 20) x 0.5
				Assert.Equal(110f, mover.speed);
				Assert.True(Marked(red.freezeAttachPoint));
				Frames(62);
				// the white turkey dies on the second shot and leaves the list
				Assert.Equal(0, white.hitPoints);
				Assert.Equal(8, red.hitPoints);
				// Red goes from 8 at frame 62 to 5 at frame 252, five freeze shots in all with the
				// first on the click; by then its speed is back.
				Frames(190);
				Assert.False(white);
				Assert.Equal(5, red.hitPoints);
				Assert.Equal(240f, mover.speed);
				Assert.False(Marked(red.freezeAttachPoint));
				// a second freeze hurts the turkeys on screen once a shot, as the first did
				Button(EBuffType.freeze).OnClick();
				Assert.Equal(4, red.hitPoints);
			});
		});
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Drone_shoots_the_nearest_live_turkey_then_goes()
	{
		WithCharges(0, 0, 1, () =>
		{
			PlaySurvival(Survival(1, 0, ETurkeyType.Red_3, 10000), () =>
			{
				gm_vTurkey t = OnScreen();
				GameAnalyticsSDK.GA_Design.Events.Clear();
				Button(EBuffType.drone).OnClick();
				Assert.Contains("Game:UseBuff:Drone:Survival", GameAnalyticsSDK.GA_Design.Events);
				Assert.NotNull(Entity<gm_vDrone>(EEntityType.gm_vDrone));
				// The drone's shot on the click takes 2 (8 left), and the next, within 25 frames,
				// takes 2 more.
				Assert.Equal(8, t.hitPoints);
				Frames(25);
				Assert.Equal(6, t.hitPoints);
				Frames(200);
				// Within 225 frames of the click the drone has gone.
				Assert.Null(Entity<gm_vDrone>(EEntityType.gm_vDrone));
			});
		});
		Assert.Empty(Host.Errors);
	}

	level_desc Carrying(EBuffType buff, ETurkeyType type)
	{
		level_desc ld = Level(0, type, 1000, ETurkeyType.White, 30000, ETurkeyType.White);
		// Chance 100 and a single-entry list make the buff certain for any turkey that takes one.
		ld.debuffChance = 100;
		ld.debuffs = new List<EBuffType> { buff };
		return ld;
	}

	[Fact]
	public void A_carried_fan_speeds_every_turkey_for_its_time_without_a_charge()
	{
		WithLevel(Carrying(EBuffType.fan, ETurkeyType.Red_3), () =>
		{
			Play(0);
			gm_vTurkey t = OnScreen();
			Assert.NotNull(t.buff);
			Shoot(t.transform.position);
			// Shooting the carrier takes its buff and sets it off at once; no charge goes to the
			// profile.
			Assert.Null(t.buff);
			Assert.All(profile.buffStates, b => Assert.Equal(0, b.charges));
			// (240 + 40) x 1.5
			Assert.Equal(420f, t.GetComponent<SWS.splineMove>().speed, 3);
			Until(() => state.turkeysSpawned == 2);
			SWS.splineMove later = Turkeys().Last().GetComponent<SWS.splineMove>();
			// A turkey spawned during the fan gets it too: (200 + 40) × 1.5 = 360.
			Assert.Equal((200f + 40f) * 1.5f, later.speed, 3);
			Frames(170);
			// Once the fan's time is out within 170 frames, the speed is the plain 200, without
			// the 40 or the factor.
			Assert.Equal(200f, later.speed);
		});
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void A_carried_extinguisher_lives_for_its_time_and_multipliers_carry_only_in_survival()
	{
		WithLevel(Carrying(EBuffType.extinguisher, ETurkeyType.Gold), () =>
		{
			Play(0);
			// OnScreen() has no buff even at chance 100; shooting OnScreen(1) brings the
			// extinguisher out.
			Assert.Null(OnScreen().buff);
			gm_vTurkey t = OnScreen(1);
			Shoot(t.transform.position);
			Assert.NotNull(Entity<gm_vExtinguisher>(EEntityType.gm_vExtinguisher));
			Frames(125);
			Assert.Empty(Form("game").GetComponentsInChildren<gm_vExtinguisher>());
		});
		survival_desc sd = Survival(1, 0, ETurkeyType.Gold, 10000);
		sd.blocks[0].debuffChance = 100;
		sd.blocks[0].debuffs.Add(EBuffType.extinguisher);
		// In survival the same setup does give the turkey on screen a buff.
		PlaySurvival(sd, () => Assert.NotNull(OnScreen().buff));
		// Every test ends with no logged errors, so a buff that throws fails the test.
		Assert.Empty(Host.Errors);
	}
}

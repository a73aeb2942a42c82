/*
 * Plays whole runs through the Play helpers and checks the results in the game's static fields,
 * scene transforms, animation clips and returned screen text, such as the line "Amo: 6". Each test
 * first calls Play.Menu or Play.Run, which resets all shared state. Some tests then set a Global
 * field between Menu and the Play tap, so the reset cannot wipe it and the run starts with it.
 * Place and Away move zombies by the names Monster1 to Monster10, so one zombie can be tested
 * alone.
 */
using System;
using UnityEngine;
using Xunit;

public class RunTests {

	/// <summary>
	/// The tests rely on the scene names Plane, House, HealthLine, Flame and MonsterN.
	/// </summary>
	static Transform Find(string name) => GameObject.Find(name).transform;

	/// <summary>
	/// The tests treat x as sideways and z as distance ahead of the player, and y is always 0.
	/// ShootAhead, for example, puts its target at z 5, straight ahead.
	/// </summary>
	static void Place(int monster, float x, float z) { Find("Monster" + monster).position = new Vector3(x, 0, z); }

	/// <summary>Puts every monster far off to the side.</summary>
	static void Away() {
		// The z values 61 to 70 keep the ten zombies apart and out of reach of the player.
		for (int i = 1; i <= 10; i++)
			Place(i, 14, 60 + i);
	}

	/// <summary>
	/// The tests compare this against the clip names "walk", "right" and "fall".
	/// </summary>
	static string Clip(int monster) => GameObject.Find("Monster" + monster).GetComponent<Animation>().clip;

	[Fact]
	public void DistanceGrowsAndKeysOrOuterTouchesSteerTheWorld() {
		Play.Run();
		float metres = Global.METRES;
		// Ten steps add one metre, and the HUD pads the count to two digits as "01m".
		Assert.Contains("Metres: 01m\n", Play.Do("wait 10"));
		Assert.Equal(metres + 1f, Global.METRES, 3);

		float plane = Find("Plane").position.x;
		// Ten steps of D give a steering value of 0.5, which is 0.05 per step. The plane shifts
		// toward negative x.
		Play.Do("key D 10");
		Assert.Equal(0.5f, PlayerMovement.Serfing, 3);
		Assert.True(Find("Plane").position.x < plane);

		// Holding a touch near the left edge for 20 steps steers the other way.
		Play.Do("tap 10 50 20");
		Assert.True(PlayerMovement.Serfing < 0);
	}

	[Fact]
	public void DodgerSteersFasterAndTiltSteersWhenChosen() {
		Play.Menu();
		Global.PERKNUM1 = 4;
		// Four steps with this perk give 0.3 instead of the 0.2 of the normal rate.
		Play.Do("tap 75 80", "wait 1", "key D 4");
		Assert.Equal(0.3f, PlayerMovement.Serfing, 3);

		// Resetting to 0 means only the tilt counts. The final 0.2 shows that the A presses did
		// not steer once tilt is on.
		PlayerMovement.Serfing = 0;
		Global.SET_ACCELER(true);
		Play.Do("key A 5", "tilt 0.5", "wait 4");
		Assert.Equal(0.2f, PlayerMovement.Serfing, 3);
	}

	[Fact]
	public void ZombiesApproachTurnToTheMiddleAndRespawnBehindAtTheirLevelsHealth() {
		Play.Menu();
		Global.PERKNUM1 = 5;
		// With this perk the run opens on level 3, where zombie health is 160 and speed[2] is
		// 0.003.
		Play.Do("tap 75 80", "wait 2");
		Assert.Equal("3lvl", Engine.scene);
		Assert.Equal(160f, ZombieMovement.health[0]);
		Assert.Equal(0.003f, ZombieMovement.speed[2]);

		Place(1, 3, 2);
		// In one step the zombie at (3, 2) moves to (2.995, 1.949), turns to 225 degrees and plays
		// "right".
		Play.Do("wait 1");
		Assert.Equal(2.995f, Find("Monster1").position.x, 3);
		Assert.Equal(1.949f, Find("Monster1").position.z, 3);
		Assert.Equal(225f, Find("Monster1").eulerAngles.y, 1);
		Assert.Equal("right", Clip(1));

		// The health is lowered first, so the respawn check proves it goes back to 160.
		ZombieMovement.health[0] = 5;
		Play.Do("wait 40");
		Assert.True(Find("Monster1").position.z > 10);
		Assert.Equal("walk", Clip(1));
		Assert.Equal(160f, ZombieMovement.health[0]);
	}

	[Fact]
	public void ZombieAtThePlayerHurtsBleedsShrinksTheBarAndAtNoHealthEndsTheRun() {
		Play.Run();
		// Only Monster1 is left in reach, at 0.5 ahead, so all damage comes from it.
		Away();
		Place(1, 0, 0.5f);
		string screen = Play.Do("wait 1");
		Assert.InRange(PlayerMovement.HEALTH, 16, 19);
		Assert.Contains("[BLEEDING] BLEED", screen);
		// The bar width is HEALTH / 20 × 0.24. For example, 18 health gives 0.216.
		Assert.Equal(PlayerMovement.HEALTH / 20f * 0.24f, Find("HealthLine").localScale.x, 4);

		Play.Do("wait 60");
		PlayerMovement.HEALTH = 1;
		Place(1, 0, 0.5f);
		Play.Do("wait 1");
		Assert.True(PlayerMovement.HEALTH < 1);
		// The first line of the screen, minus its first three characters, names the Death scene.
		Assert.Equal("Death", Play.Do("wait 55").Split('\n')[0][3..]);
	}

	[Fact]
	public void SecondChanceRefillsHealthOnce() {
		Play.Menu();
		Global.PERKNUM2 = 1;
		Play.Do("tap 75 80", "wait 2");
		Away();
		PlayerMovement.HEALTH = 1;
		Place(1, 0, 0.5f);
		Play.Do("wait 1");
		// The hit that would end the run refills health to 20 instead.
		Assert.Equal(20, PlayerMovement.HEALTH);

		Play.Do("wait 60");
		PlayerMovement.HEALTH = 1;
		Place(1, 0, 0.5f);
		Play.Do("wait 60");
		// The same hit a second time in the run ends it.
		Assert.Equal("Death", Engine.scene);
	}

	/// <summary>Starts a run and shoots at a zombie straight ahead once the weapon is ready.</summary>
	static string ShootAhead(int monster) {
		// The caller must already have started a run. The 40 steps let the weapon get ready.
		Play.Do("wait 40");
		Away();
		Place(monster, 0, 5);
		return Play.Do("tap 50 50", "wait 20");
	}

	[Fact]
	public void ShotAlongTheTappedRayKillsAZombieAndPaysItsPrize() {
		Play.Run();
		string screen = ShootAhead(1);
		Assert.Equal("fall", Clip(1));
		Assert.Equal(1, Global.killedMonsters);
		// A seven-round clip is left with 6.
		Assert.Equal(6, Shooting.bulletNumber);
		Assert.Contains("Amo: 6\n", screen);
		Assert.Contains("Message: One Kill! +2$\n", screen);
		// The kill prize raises the starting 3000 to 3002.
		Assert.Equal(3002, Global.GET_MONEY());

		screen = ShootAhead(2);
		Assert.Equal(2, Global.killedMonsters);
		// A second kill in the same run shows "Double Kill" with the same +2$ prize.
		Assert.Contains("Message: Double Kill! +2$\n", screen);
	}

	[Fact]
	public void DoubleDamagePerkDoublesAHit() {
		Play.Menu();
		Global.PERKNUM2 = 3;
		Play.Do("tap 75 80", "wait 2");
		// The high health keeps the zombie alive, so the loss from the hit can be measured. The
		// assertion accepts either of two ranges.
		ZombieMovement.health[0] = 1000;
		ShootAhead(1);
		float loss = 1000 - ZombieMovement.health[0];
		Assert.True(loss >= 155.9f && loss <= 172.1f || loss >= 467.9f && loss <= 516.1f, "loss " + loss);
	}

	[Fact]
	public void SpaceFiresAndAnEmptyClipReloadsFromTheReserve() {
		Play.Run();
		Play.Do("wait 40", "key Space");
		Assert.Equal(6, Shooting.bulletNumber);

		Shooting.bulletNumber = 0;
		// After 126 steps an empty clip takes 7 rounds from the reserve: 100 becomes 93.
		Assert.Contains("Amo: 7\nAddAmo: 93/\n", Play.Do("wait 126"));

		Shooting.bulletNumber = 0;
		Global.addAmo = 3;
		// A reserve of 3, smaller than the clip, refills only 3 rounds and leaves 0.
		Assert.Contains("Amo: 3\nAddAmo: 0/\n", Play.Do("wait 126"));
	}

	[Fact]
	public void HudShowsCountersAndAmmoIsBoughtForItsPrice() {
		Play.Menu();
		Global.CURRENT_WEAPON = 3;
		Global.Grenades = 2;
		Global.Medkits = 3;
		string screen = Play.Do("tap 75 80", "wait 2");
		// The "Health" line counts medkits, and weapon 3 holds 20 rounds with 100 in reserve.
		foreach (string line in new[] { "Grenades: 2", "Health: 3", "Amo: 20", "AddAmo: 100/", "MONEY: 3000$" })
			Assert.Contains(line + "\n", screen);

		// This tap buys 20 rounds for 20$.
		screen = Play.Do("tap 90 5", "wait 1");
		Assert.Contains("AddAmo: 120/\n", screen);
		Assert.Contains("MONEY: 2980$\n", screen);
		Assert.Contains("Message: -20$\n", screen);

		Global.SET_MONEY(10);
		// 10$ is below the 20$ price, so the reserve stays at 120.
		screen = Play.Do("tap 90 5", "wait 1");
		Assert.Contains("AddAmo: 120/\n", screen);
		Assert.Contains("Message: Not Enough Money!\n", screen);
	}

	[Fact]
	public void GrenadeKillsTheZombiesAheadPaysAndItsFlameDriftsAfter() {
		Play.Menu();
		Global.Grenades = 1;
		Play.Do("tap 75 80", "wait 2");
		Away();
		Place(1, 0, 3);
		Place(2, 2, 6);
		// Both zombies ahead, at z 3 and z 6, fall, and money grows by 110.
		string screen = Play.Do("tap 63 5", "wait 1");
		Assert.Equal("fall", Clip(1));
		Assert.Equal("fall", Clip(2));
		Assert.Equal(2, Global.killedMonsters);
		Assert.Equal(3110, Global.GET_MONEY());
		Assert.Contains("Message: Double Kill! +110$\n", screen);
		Assert.Contains("Grenades: 0\n", screen);

		float flame = Find("Flame").position.z;
		screen = Play.Do("wait 10");
		// The flame moves 0.05 per step, so 0.5 over ten steps.
		Assert.Equal(flame - 0.5f, Find("Flame").position.z, 3);

		Assert.Contains("Message: You Have No Grenades!\n", Play.Do("tap 63 5", "wait 1"));
	}

	[Fact]
	public void MedkitRestoresHealthOnce() {
		Play.Menu();
		Global.Medkits = 1;
		Play.Do("tap 75 80", "wait 2");
		PlayerMovement.HEALTH = 5;
		// The medkit refills health to 20, which gives the full bar of 0.24.
		string screen = Play.Do("tap 77 5", "wait 1");
		Assert.Equal(20, PlayerMovement.HEALTH);
		Assert.Equal(0.24f, Find("HealthLine").localScale.x, 4);
		Assert.Contains("Health: 0\n", screen);

		Assert.Contains("Message: You Have No Medicaments!\n", Play.Do("tap 77 5", "wait 1"));
	}

	[Fact]
	public void EscapeOrThePauseButtonPausesAndThePauseScreenEndsTheRun() {
		Play.Run();
		string screen = Play.Do("key Escape");
		Assert.Contains("[PAUSESCREEN] PAUSESCREEN\n", screen);
		float metres = Global.METRES;
		// While paused, ten steps add no metres.
		Play.Do("wait 10");
		Assert.Equal(metres, Global.METRES);

		screen = Play.Do("key Escape", "wait 1");
		Assert.DoesNotContain("PAUSESCREEN", screen);
		Assert.True(Global.METRES > metres);

		Assert.Contains("[PAUSEMAINMENU] PAUSEMAINMENU\n", Play.Do("tap 3 5", "wait 1"));
		// From the pause main menu this tap ends the run on the Death screen.
		Play.Do("tap 50 80");
		Assert.Equal("Death", Engine.scene);
	}

	[Fact]
	public void BonusMagnetPaysEveryFiveHundredSteps() {
		Play.Menu();
		Global.PERKNUM2 = 2;
		Play.Do("tap 75 80", "wait 1");
		// The huge health keeps zombies from ending the run during 500 steps. No bonus arrives in
		// those steps, and the +100$ comes on the next one.
		PlayerMovement.HEALTH = 100000;
		Play.Do("wait 500");
		Assert.Equal(3000, Global.GET_MONEY());
		Assert.Contains("Message: Bonus: +100$\n", Play.Do("wait 1"));
		Assert.Equal(3100, Global.GET_MONEY());
	}

	[Fact]
	public void SceneryIsSpreadAheadAndScrollsWithSoundsAsTheOptionsSay() {
		Play.Menu();
		// A fixed seed makes the spread of the scenery repeat.
		UnityEngine.Random.InitState(1);
		Play.Do("tap 75 80", "wait 2");
		GameObject[] moving = GameObject.FindGameObjectsWithTag("simple_movement");
		Transform copy = Array.Find(moving, o => o.name.StartsWith("Tree")).transform;
		float z = copy.position.z, house = Find("House").position.z, plane = Find("Plane").position.z;
		Play.Do("wait 10");
		// Trees and the plane move 0.03 per step and the house 0.05.
		Assert.Equal(z - 0.3f, copy.position.z, 3);
		Assert.Equal(house - 0.5f, Find("House").position.z, 3);
		Assert.Equal(plane - 0.3f, Find("Plane").position.z, 3);

		// At −4.99 one more step carries them past the end. The tree copy is then removed, and the
		// plane wraps back to 50.
		copy.position = new Vector3(0, 0, -4.99f);
		Find("Plane").position = new Vector3(0, 0, -4.99f);
		Play.Do("wait 2");
		Assert.DoesNotContain(copy.gameObject, Engine.objects);
		Assert.Equal(50f, Find("Plane").position.z);
		Assert.Equal(1, GameObject.Find("Music").GetComponent<AudioSource>().plays);
		Assert.Equal(1, GameObject.Find("BirdsSound").GetComponent<AudioSource>().plays);
		Assert.False(GameObject.Find("Molniya").GetComponent<Light>().enabled);

		Play.Menu();
		Global.SET_SOUND(false);
		// With sound off the music still plays once, but the birds do not.
		Play.Do("tap 75 80", "wait 2");
		Assert.Equal(1, GameObject.Find("Music").GetComponent<AudioSource>().plays);
		Assert.Equal(0, GameObject.Find("BirdsSound").GetComponent<AudioSource>().plays);
	}

	[Fact]
	public void PastEachMarkTheNextLevelLoadsThroughNewLevel() {
		Play.Run();
		// Just past 1000 metres the NewLevel scene loads. Two steps later level 2 loads, with
		// zombie health of 100.
		Global.METRES = 1000.05f;
		Play.Do("wait 2");
		Assert.Equal("NewLevel", Engine.scene);
		Assert.Equal(2, Global.CUR_LEVEL);
		Play.Do("wait 2");
		Assert.Equal("2lvl", Engine.scene);
		Play.Do("wait 1");
		Assert.Equal(100f, ZombieMovement.health[2]);

		// The 2000 mark moves the run on to level 3.
		Global.METRES = 2000.05f;
		Play.Do("wait 3");
		Assert.Equal("3lvl", Engine.scene);
	}

	[Fact]
	public void DeathScreenStoresTheRunAndTheMenuShowsIt() {
		Play.Run();
		Global.METRES = 123.45f;
		Global.killedMonsters = 2;
		Global.ADD_TOTAL_RAN(100);
		Play.Do("key Escape", "tap 50 80");
		Assert.Contains("TotalKill: 2\nTotalRun: 123\n", Play.Do("wait 1"));
		// Metres of 123.45 are stored as 123.
		Assert.Equal(123, Global.GET_LAST_RAN());
		Assert.Equal(2, Global.GET_LAST_KILL());

		Play.Do("key Escape");
		Assert.Equal("MainMenu", Engine.scene);
		// Twenty-five steps let the menu take touches before the results tap.
		string screen = Play.Do("wait 25", "tap 15 50", "wait 1");
		Assert.Contains("ResLastKills: 2\nResLastRan: 123\nResTotalKill: 2\nResTotalRan: 223\n", screen);
	}
}

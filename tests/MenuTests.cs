/*
 * Drives the menu through the console player's commands and checks the printed screen, Global's
 * state and PlayerPrefs. The tests cover first-launch grants, starting a level, weapon browsing
 * and buying, gold packs through the billing stub, perks, grenades and medkits, records, options,
 * help and quitting. Tap points are percent across and down from the top left, as Player.Point
 * reads them.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class MenuTests {

	[Fact]
	public void FirstLaunchGivesSilverAndGoldOnceAndLoadsWeaponAndPerks() {
		Play.Start();
		// These values are set before the first wait, so they are in place when the menu's scripts
		// run in those steps.
		PlayerPrefs.SetInt("CURRENTWEAPON", 3);
		PlayerPrefs.SetInt("PERKULYA1", 2);
		string screen = Play.Do("wait 2");
		Assert.Contains("money: 3000\n", screen);
		Assert.Contains("gold: 50\n", screen);
		Assert.Contains("[weapon_in_play] 5HKUmp\n", screen);
		Assert.Contains("[UserPerk1] perk2\n", screen);

		// Player.Start reloads MainMenu without clearing PlayerPrefs, so money stays 3000, not
		// 6000, when the grant is given only once.
		Player.Start();
		screen = Play.Do("wait 2");
		Assert.Contains("money: 3000\n", screen);
		Assert.Contains("gold: 50\n", screen);
	}

	[Fact]
	public void PlayResetsTheRunAndStartsFromTheSlottedDistancePerk() {
		Play.Menu();
		PlayerPrefs.SetInt("PERKULYA2", 6);
		Global.LoadPerks();
		Global.METRES = 42;
		Global.killedMonsters = 3;
		Global.IS_NOT_PAUSED = false;
		PlayerMovement.HEALTH = 2;

		// LoadLevelAsync sets a one-step delay, so the step that takes Space still shows the menu
		// with its loading texture.
		string screen = Play.Do("key Space");
		Assert.StartsWith("== MainMenu\n", screen);
		Assert.Contains("[loading] loading\n", screen);

		// In this step delay reaches zero and Engine loads 6lvl.
		Assert.StartsWith("== 6lvl\n", Play.Do("wait 1"));
		Assert.Equal(3000f, Global.METRES);
		Assert.Equal(6, Global.CUR_LEVEL);
		Assert.Equal(0, Global.killedMonsters);
		Assert.True(Global.IS_NOT_PAUSED);
		Assert.Equal(20, PlayerMovement.HEALTH);
	}

	[Fact]
	public void ChoosingAWeaponBrowsesAllAndPicksOnlyAnOwnedOne() {
		Play.Menu();
		PlayerPrefs.SetInt("COLT", 1);
		// The tap at 45 55 becomes pixel (576, 324) from the bottom left, and GUI.Button flips it
		// back to 396 from the top, 55% down.
		string screen = Play.Do("tap 45 55", "wait 1");
		Assert.Contains("[weapon_in_allweapons] 2Beretta\n", screen);
		Assert.Contains("WeaponName: Beretta93\n", screen);
		Assert.Contains("WeapDamag: 78-86 HP\n", screen);
		Assert.Contains("WeapHolder: 7 Bullets\n", screen);

		screen = Play.Do("wait 25", "tap 90 40", "wait 15", "tap 80 80", "wait 1");
		Assert.Contains("[weapon_in_allweapons] 1Glock\n", screen);
		Assert.Contains("[lock] lock\n", screen);
		// With the lock showing, the choose tap leaves CURRENT_WEAPON at 0.
		Assert.Equal(0, Global.CURRENT_WEAPON);

		// Over five steps the swipe holds x at 80, 71.25, 62.5, 53.75 and 45 percent, then
		// releases.
		screen = Play.Do("swipe 80 40 45 40 5", "wait 10");
		Assert.Contains("[weapon_in_allweapons] 3Colt\n", screen);
		Assert.DoesNotContain("[lock]", screen);

		screen = Play.Do("tap 80 80", "wait 1");
		Assert.Contains("[weapon_in_play] 3Colt\n", screen);
		Assert.Equal(2, Global.CURRENT_WEAPON);
		Assert.Equal(2, PlayerPrefs.GetInt("CURRENTWEAPON"));
	}

	/// <summary>
	/// Opens the shop, taps the right arrow weapon times with 15 steps after each, and returns the
	/// screen after one more step.
	/// </summary>
	static string ShopAt(int weapon) {
		Play.Do("tap 15 30", "wait 50");
		for (int i = 0; i < weapon; i++)
			Play.Do("tap 90 40", "wait 15");
		return Play.Do("wait 1");
	}

	[Fact]
	public void ShopSellsForSilverAndSaysWhenSilverIsShort() {
		Play.Menu();
		string screen = ShopAt(3);
		Assert.Contains("CostMoney1: 600\n", screen);

		screen = Play.Do("tap 85 70", "wait 1");
		// 3000 - 600 leaves 2400 silver.
		Assert.Contains("Money1: 2400\n", screen);
		Assert.Contains("[bought_frame] bought_frame\n", screen);
		Assert.True(Global.IS_WEAPON_BOUGHT(3));
		Assert.Equal(3, PlayerPrefs.GetInt("CURRENTWEAPON"));

		screen = Play.Do("wait 50", "tap 90 40", "wait 15", "tap 90 40", "wait 15", "tap 85 70", "wait 1");
		Assert.Contains("[youdonthavesilver] youdonthavesilver\n", screen);
		// A refused buy leaves the silver, shown in MoneyGold, at 2400.
		Assert.Contains("MoneyGold: 2400\n", screen);
		Assert.False(Global.IS_WEAPON_BOUGHT(5));

		screen = Play.Do("key Escape");
		Assert.DoesNotContain("youdonthavesilver", screen);
		Assert.Contains("[weapon_back] weapon_back\n", screen);
	}

	[Fact]
	public void ShopSellsForGoldAndLeadsOnToBuyGoldWhenGoldIsShort() {
		Play.Menu();
		ShopAt(5);
		string screen = Play.Do("tap 85 90", "wait 1");
		// 50 gold less this weapon's price leaves 26.
		Assert.Contains("Gold1: 26\n", screen);
		Assert.True(Global.IS_WEAPON_BOUGHT(5));

		screen = Play.Do("wait 50", "tap 90 40", "wait 15", "tap 90 40", "wait 15", "tap 85 90", "wait 1");
		Assert.Contains("[youdonthave] youdonthave\n", screen);
		Assert.Contains("MoneyGold: 26\n", screen);

		screen = Play.Do("wait 50", "tap 35 65", "wait 1");
		Assert.Contains("[bygold_back] bygold_back\n", screen);

		screen = Play.Do("wait 50", "tap 80 10", "wait 1");
		Assert.Contains("[weapon_back] weapon_back\n", screen);
	}

	/// <summary>
	/// A field-like static event is stored in a private static field of the same name; reading it
	/// lets the test raise an event that the stub never raises. It is null unless Play.Menu's
	/// scripts subscribed.
	/// </summary>
	static void Raise(string eventName, string productId) {
		FieldInfo field = typeof(GoogleIABManager).GetField(eventName, BindingFlags.Static | BindingFlags.NonPublic);
		((Action<GooglePurchase>)field.GetValue(null))(new GooglePurchase { productId = productId });
	}

	[Fact]
	public void GoldPacksAskBillingForTheirProductAndUnpaidAddsNoGold() {
		Play.Menu();
		Play.Do("tap 15 30", "wait 50", "tap 80 10", "wait 50");
		string[] products = { "gold100", "gold1000", "gold20000", "gold99999" };
		for (int i = 0; i < 4; i++) {
			// The four packs sit at rows 29, 47, 65 and 83 percent.
			Play.Do("tap 80 " + (29 + 18 * i), "wait 50");
			Assert.Equal(products[i], GoogleIAB.requested);
		}
		// The stub never raises purchaseSucceededEvent, so gold stays at the 50 granted.
		Assert.Equal(50, Global.GET_GOLD());
	}

	[Fact]
	public void PaidGoldPackIsConsumedAndOnlyAGoldProductAddsGold() {
		Play.Menu();
		Raise("purchaseSucceededEvent", "gold1000");
		// 50 + 1000 gives 1050.
		Assert.Equal(1050, Global.GET_GOLD());

		Raise("purchaseSucceededEvent", "goldpack");
		Raise("purchaseSucceededEvent", "silver100");
		Assert.Equal(1050, Global.GET_GOLD());
	}

	[Fact]
	public void PerkIsBoughtThenPutInTheSlotAndSaved() {
		Play.Menu();
		string screen = Play.Do("tap 70 55", "wait 1");
		Assert.Contains("[Perk2NO] Perk2NO\n", screen);

		screen = Play.Do("wait 25", "tap 60 26", "wait 1");
		Assert.Contains("PerkName: BONUS MAGNET\n", screen);
		Assert.Contains("CostSilver: 5000\n", screen);
		Assert.Contains("CostGold: 8\n", screen);

		// Gold 50 - 8 leaves 42, and silver stays 3000.
		screen = Play.Do("wait 15", "tap 45 70", "wait 15", "tap 85 70", "wait 1");
		Assert.Contains("[Perk2OK] Perk2OK\n", screen);
		Assert.Equal(3000, Global.GET_MONEY());
		Assert.Equal(42, Global.GET_GOLD());

		screen = Play.Do("wait 15", "tap 60 26", "wait 15", "tap 65 70", "wait 1");
		Assert.Contains("[UserPerk1] perk2\n", screen);
		Assert.Equal(2, PlayerPrefs.GetInt("PERKULYA1"));
	}

	[Fact]
	public void PerkCostsItsOwnPriceInSilver() {
		Play.Menu();
		Play.Do("tap 70 55", "wait 25", "tap 60 50", "wait 15", "tap 45 70", "wait 1");
		Assert.True(Global.IS_PERK_OPENED(4));
		// 3000 silver less this perk's 2000 leaves 1000.
		Assert.Equal(1000, Global.GET_MONEY());
	}

	/// <summary>
	/// Each tapped row must leave the perk list of slot 1 on screen.
	/// </summary>
	static void AssertStaysInPerkList(params int[] rows) {
		foreach (int row in rows)
			Assert.Contains("[Perk1NO] Perk1NO\n", Play.Do("tap 60 " + row, "wait 15"));
	}

	[Fact]
	public void SlotTakesNeitherTheOtherSlotsPerkNorASecondStartPerk() {
		Play.Start();
		PlayerPrefs.SetInt("PERKULYA1", 3);
		PlayerPrefs.SetInt("PERKULYA2", 5);
		Play.Do("wait 25", "tap 70 55", "wait 25");
		AssertStaysInPerkList(62, 74, 86);

		Play.Do("tap 15 10", "wait 25", "tap 90 55", "wait 25");
		AssertStaysInPerkList(38);
		Assert.Contains("PerkName: SECOND CHANCE\n", Play.Do("tap 60 14", "wait 1"));
	}

	[Fact]
	public void GrenadesAndMedkitsCostSilverUpToFive() {
		Play.Menu();
		for (int i = 0; i < 6; i++)
			Play.Do("tap 50 72", "wait 25");
		// Six taps buy only five grenades: 3000 - 5 × 500 leaves 500.
		Assert.Equal(5, Global.Grenades);
		Assert.Equal(500, Global.GET_MONEY());

		// The first medkit takes the last 500; the second tap finds no silver.
		Play.Do("tap 50 90", "wait 25", "tap 50 90", "wait 25");
		string screen = Play.Do("wait 1");
		Assert.Equal(1, Global.Medkits);
		Assert.Contains("Health: 1\n", screen);
		Assert.Contains("Grenades: 5\n", screen);
		Assert.Equal(0, Global.GET_MONEY());
	}

	[Fact]
	public void ResultsShowStoredRecords() {
		Play.Menu();
		Global.SET_LAST_KILL(4);
		Global.SET_LAST_RAN(250);
		Global.ADD_TOTAL_KILL(9);
		Global.ADD_TOTAL_RAN(900);
		string screen = Play.Do("tap 15 50", "wait 1");
		Assert.Contains("ResLastKills: 4\nResLastRan: 250\nResTotalKill: 9\nResTotalRan: 900\n", screen);
	}

	[Fact]
	public void OptionsChangeOnScreenAndAreStoredBySave() {
		Play.Menu();
		string screen = Play.Do("tap 15 70", "wait 1");
		Assert.Contains("[options_controller] option_lr\n", screen);
		Assert.Contains("[sound_on] sound_on\n", screen);

		// These changes only show on screen; the stored sound setting stays on until the save tap.
		screen = Play.Do("wait 50", "tap 37 80", "wait 50", "tap 52 80", "wait 50", "tap 90 40", "wait 1");
		Assert.Contains("[options_controller] option_tilt\n", screen);
		Assert.DoesNotContain("sound_on", screen);
		Assert.DoesNotContain("music_on", screen);
		Assert.True(Global.IS_SOUND_ON());

		Play.Do("wait 10", "tap 75 80");
		Assert.False(Global.IS_SOUND_ON());
		Assert.False(Global.IS_MUSIC_ON());
		Assert.True(Global.IS_ACCELER_ON());
	}

	[Fact]
	public void HelpShowsUntilThePlayTab() {
		Play.Menu();
		Assert.Contains("[help_text] help_text\n", Play.Do("tap 95 10", "wait 1"));
		Assert.DoesNotContain("help_text", Play.Do("wait 25", "tap 15 10", "wait 1"));
	}

	[Fact]
	public void QuitEndsThePlayerWithPlayerPrefsSaved() {
		Play.Start();
		string folder = Directory.CreateTempSubdirectory().FullName, home = Directory.GetCurrentDirectory();
		TextWriter output = new StringWriter();
		// The tap at 15 90 quits, so Main stops before reading the last line.
		Console.SetIn(new StringReader("wait 25\ntap 15 90\nwait 1\n"));
		Console.SetOut(output);
		Directory.SetCurrentDirectory(folder);
		try {
			Player.Main();
		} finally {
			Directory.SetCurrentDirectory(home);
			// SetOut replaced standard output, so it is reopened for the other tests.
			Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
		}
		// Splitting on "== " gives an empty piece and then one screen for each command run, three
		// pieces in all.
		string[] screens = output.ToString().Split("== ");
		Assert.Equal(3, screens.Length);
		Assert.StartsWith("MainMenu (quit)\n", screens[2]);
		// Main saved PlayerPrefs to the temporary working folder as key=value lines.
		Assert.Contains("preset=1", File.ReadAllText(Path.Combine(folder, "playerprefs.txt")));
	}
}

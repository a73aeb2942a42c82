using UnityEngine;
using Xunit;

public class MenuTests {

	[Fact]
	public void FirstLaunchGivesSilverAndGoldOnceAndLoadsWeaponAndPerks() {
		Play.Start();
		PlayerPrefs.SetInt("CURRENTWEAPON", 3);
		PlayerPrefs.SetInt("PERKULYA1", 2);
		Engine.Load("MainMenu");
		string screen = Play.Do("wait 2");
		Assert.Contains("money: 3000\n", screen);
		Assert.Contains("gold: 50\n", screen);
		Assert.Contains("[weapon_in_play] 5HKUmp\n", screen);
		Assert.Contains("[UserPerk1] perk2\n", screen);

		Player.Start();
		screen = Play.Do("wait 2");
		Assert.Contains("money: 3000\n", screen);
		Assert.Contains("gold: 50\n", screen);
	}
}

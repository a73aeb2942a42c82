/*
 * Holds game-wide state in static fields that other scripts read and write directly, and wraps
 * PlayerPrefs to persist settings, money, gold, weapon ownership, perks and run records. Every
 * persisted value is an int under a fixed key. PlayerPrefs.GetInt returns 0 for a missing key, and
 * the encodings below make a fresh install read as sound and music on, tilt off, no money and only
 * weapon 0 owned. Weapons are addressed by an index from 0 to 18, which BUY_WEAPON and
 * IS_WEAPON_BOUGHT map onto per-weapon keys. No method here calls PlayerPrefs.Save.
 */
using UnityEngine;

public static class Global {

	public static float METRES;

	public static int CURRENT_WEAPON;

	/// <summary>
	/// Interface reads this on every fixed step and GUI pass, and its pause button flips it. While
	/// it is false the HUD stops refreshing and shows the pause overlay.
	/// </summary>
	public static bool IS_NOT_PAUSED = true;

	public static bool isEnemyCol;

	public static string KilledEnemy;

	public static int grenades;
	/// <summary>
	/// Interface shows and decrements Grenades, not grenades, when a grenade is thrown.
	/// </summary>
	public static int Grenades;
	/// <summary>
	/// Shown on the HUD; drops by one each time Interface restores health.
	/// </summary>
	public static int Medkits;

	public static int CUR_LEVEL = 1;

	public static int killedMonsters;

	public static int GOLD_PURCHAISING;

	public static int PERKNUM1;
	public static int PERKNUM2;

	/// <summary>
	/// Interface shows this with a trailing slash.
	/// </summary>
	public static int addAmo = 100;

	/// <summary>
	/// Only writes the key. CURRENT_WEAPON does not change until LoadCurrentWeaponchik runs.
	/// </summary>
	public static void SaveCurrentWeaponchik(int NUMBEROCHEK) {
		PlayerPrefs.SetInt ("CURRENTWEAPON", NUMBEROCHEK);
	}
	public static void LoadCurrentWeaponchik() {
		// A weapon that was never saved loads as 0, the index that IS_WEAPON_BOUGHT always reports
		// as owned.
		CURRENT_WEAPON = PlayerPrefs.GetInt ("CURRENTWEAPON");
	}

	/// <summary>
	/// Stored inverted: 1 means off, so an unset key, read as 0, counts as on.
	/// </summary>
	public static bool IS_SOUND_ON() {
		if (PlayerPrefs.GetInt ("SOUND_ON") == 1) {
			return false;
		}
		return true;
	}
	public static void SET_SOUND(bool Value) {
		if (Value == true) {
			PlayerPrefs.SetInt ("SOUND_ON", 0);
		} else {
			PlayerPrefs.SetInt ("SOUND_ON", 1);
		}
	}
	
	public static bool IS_MUSIC_ON() {
		if (PlayerPrefs.GetInt ("MUSIC_ON") == 1) {
			return false;
		}
		return true;
	}
	public static void SET_MUSIC(bool Value) {
		if (Value == true) {
			PlayerPrefs.SetInt ("MUSIC_ON", 0);
		} else {
			PlayerPrefs.SetInt ("MUSIC_ON", 1);
		}
	}
	
	/// <summary>
	/// Unlike sound and music, 1 means on here, so tilt is off until SET_ACCELER(true) is called.
	/// </summary>
	public static bool IS_ACCELER_ON() {
		if (PlayerPrefs.GetInt ("ACCELER_ON") == 1) {
			return true;
		}
		return false;
	}
	public static void SET_ACCELER(bool Value) {
		if (Value == true) {
			PlayerPrefs.SetInt ("ACCELER_ON", 1);
		} else {
			PlayerPrefs.SetInt ("ACCELER_ON", 0);
		}
	}

	public static void SET_MONEY(int VALUE) {
		PlayerPrefs.SetInt ("MONEY", VALUE);
	}
	/// <summary>
	/// Reads the stored total, then writes it back plus VALUE. Interface passes a negative value to
	/// spend. No lower bound is enforced, so callers check GET_MONEY first.
	/// </summary>
	public static void ADD_MONEY(int VALUE) {
		PlayerPrefs.SetInt ("MONEY", VALUE + PlayerPrefs.GetInt ("MONEY"));
	}
	public static int GET_MONEY() {
		return PlayerPrefs.GetInt ("MONEY");
	}

	public static void SET_GOLD(int VALUE) {
		PlayerPrefs.SetInt ("GOLD", VALUE);
	}
	/// <summary>
	/// Same read-add-write as ADD_MONEY, but on the separate GOLD key.
	/// </summary>
	public static void ADD_GOLD(int VALUE) {
		PlayerPrefs.SetInt ("GOLD", VALUE + PlayerPrefs.GetInt ("GOLD"));
	}
	public static int GET_GOLD() {
		return PlayerPrefs.GetInt ("GOLD");
	}

	public static void BUY_BERETTA() {
		PlayerPrefs.SetInt ("BERETTA", 1);
	}
	public static void BUY_GLOCK() {
		PlayerPrefs.SetInt ("GLOCK", 1);
	}
	public static void BUY_COLT() {
		PlayerPrefs.SetInt ("COLT", 1);
	}
	public static void BUY_HKUMP() {
		PlayerPrefs.SetInt ("HKUMP", 1);
	}
	public static void BUY_UZI() {
		PlayerPrefs.SetInt ("UZI", 1);
	}
	public static void BUY_MP5() {
		PlayerPrefs.SetInt ("MP5", 1);
	}
	public static void BUY_VINTOREZ() {
		PlayerPrefs.SetInt ("VINTOREZ", 1);
	}
	public static void BUY_FNP90() {
		PlayerPrefs.SetInt ("FNP90", 1);
	}
	public static void BUY_AK74() {
		PlayerPrefs.SetInt ("AK74", 1);
	}
	public static void BUY_AK47() {
		PlayerPrefs.SetInt ("AK47", 1);
	}
	public static void BUY_SAWEDOFFSHOTGUN() {
		PlayerPrefs.SetInt ("SAWEDOFFSHOTGUN", 1);
	}
	public static void BUY_CMSHOTGUN() {
		PlayerPrefs.SetInt ("CMSHOTGUN", 1);
	}
	public static void BUY_M16() {
		PlayerPrefs.SetInt ("M16", 1);
	}
	public static void BUY_ROCKET() {
		PlayerPrefs.SetInt ("ROCKET", 1);
	}
	public static void BUY_QBZ() {
		PlayerPrefs.SetInt ("QBZ", 1);
	}
	public static void BUY_REALRIFLE() {
		PlayerPrefs.SetInt ("REALRIFLE", 1);
	}
	public static void BUY_IONRIFLE() {
		PlayerPrefs.SetInt ("IONRIFLE", 1);
	}
	/// <summary>
	/// Writes the PLASMAGUN key, which is the one IS_PLASMAGUN_BOUGHT reads.
	/// </summary>
	public static void BUY_PLASMSGUN() {
		PlayerPrefs.SetInt ("PLASMAGUN", 1);
	}
	public static void BUY_GAUSGUN() {
		PlayerPrefs.SetInt ("GAUSGUN", 1);
	}
	/// <summary>
	/// Maps a weapon index to its purchase flag, from 0 for BERETTA through 18 for GAUSGUN, in the
	/// same order IS_WEAPON_BOUGHT checks. Any other number sets nothing, and buying an owned
	/// weapon just rewrites 1.
	/// </summary>
	public static void BUY_WEAPON(int NUMBER) {
		if (NUMBER == 0) {
			BUY_BERETTA();
		}
		if (NUMBER == 1) {
			BUY_GLOCK();
		}
		if (NUMBER == 2) {
			BUY_COLT();
		}
		if (NUMBER == 3) {
			BUY_HKUMP();
		}
		if (NUMBER == 4) {
			BUY_UZI();
		}
		if (NUMBER == 5) {
			BUY_MP5();
		}
		if (NUMBER == 6) {
			BUY_VINTOREZ();
		}
		if (NUMBER == 7) {
			BUY_FNP90();
		}
		if (NUMBER == 8) {
			BUY_AK74();
		}
		if (NUMBER == 9) {
			BUY_AK47();
		}
		if (NUMBER == 10) {
			BUY_SAWEDOFFSHOTGUN();
		}
		if (NUMBER == 11) {
			BUY_CMSHOTGUN();
		}
		if (NUMBER == 12) {
			BUY_M16();
		}
		if (NUMBER == 13) {
			BUY_ROCKET();
		}
		if (NUMBER == 14) {
			BUY_QBZ();
		}
		if (NUMBER == 15) {
			BUY_REALRIFLE();
		}
		if (NUMBER == 16) {
			BUY_IONRIFLE();
		}
		if (NUMBER == 17) {
			BUY_PLASMSGUN();
		}
		if (NUMBER == 18) {
			BUY_GAUSGUN();
		}
	}

	/// <summary>
	/// Never consults PlayerPrefs, so index 0 counts as owned from the first launch even though
	/// BUY_BERETTA also writes a key.
	/// </summary>
	public static bool IS_BERETTA_BOUGHT() {
		return true;
	}
	public static bool IS_GLOCK_BOUGHT() {
		// Any nonzero stored value counts as bought, not only the 1 that the BUY methods write.
		if (PlayerPrefs.GetInt ("GLOCK") == 0) {
			return false;
		}
		return true;
	}
	public static bool IS_COLT_BOUGHT() {
		if (PlayerPrefs.GetInt ("COLT") == 0) {
			return false;
		}
		return true;
	}
	public static bool IS_HKUMP_BOUGHT() {
		if (PlayerPrefs.GetInt ("HKUMP") == 0) {
			return false;
		}
		return true;
	}
	public static bool IS_UZI_BOUGHT() {
		if (PlayerPrefs.GetInt ("UZI") == 0) {
			return false;
		}
		return true;
	}
	public static bool IS_MP5_BOUGHT() {
		if (PlayerPrefs.GetInt ("MP5") == 0) {
			return false;
		}
		return true;
	}
	public static bool IS_VINTOREZ_BOUGHT() {
		if (PlayerPrefs.GetInt ("VINTOREZ") == 0) {
			return false;
		}
		return true;
	}
	public static bool IS_FNP90_BOUGHT() {
		if (PlayerPrefs.GetInt ("FNP90") == 0) {
			return false;
		}
		return true;
	}
	public static bool IS_AK74_BOUGHT() {
		if (PlayerPrefs.GetInt ("AK74") == 0) {
			return false;
		}
		return true;
	}
	public static bool IS_AK47_BOUGHT() {
		if (PlayerPrefs.GetInt ("AK47") == 0) {
			return false;
		}
		return true;
	}
	public static bool IS_SAWEDOFFSHOTGUN_BOUGHT() {
		if (PlayerPrefs.GetInt ("SAWEDOFFSHOTGUN") == 0) {
			return false;
		}
		return true;
	}
	public static bool IS_CMSHOTGUN_BOUGHT() {
		if (PlayerPrefs.GetInt ("CMSHOTGUN") == 0) {
			return false;
		}
		return true;
	}
	public static bool IS_M16_BOUGHT() {
		if (PlayerPrefs.GetInt ("M16") == 0) {
			return false;
		}
		return true;
	}
	public static bool IS_ROCKET_BOUGHT() {
		if (PlayerPrefs.GetInt ("ROCKET") == 0) {
			return false;
		}
		return true;
	}
	public static bool IS_QBZ_BOUGHT() {
		if (PlayerPrefs.GetInt ("QBZ") == 0) {
			return false;
		}
		return true;
	}
	public static bool IS_REALRIFLE_BOUGHT() {
		if (PlayerPrefs.GetInt ("REALRIFLE") == 0) {
			return false;
		}
		return true;
	}
	public static bool IS_IONRIFLE_BOUGHT() {
		if (PlayerPrefs.GetInt ("IONRIFLE") == 0) {
			return false;
		}
		return true;
	}
	public static bool IS_PLASMAGUN_BOUGHT() {
		if (PlayerPrefs.GetInt ("PLASMAGUN") == 0) {
			return false;
		}
		return true;
	}
	public static bool IS_GAUSGUN_BOUGHT() {
		if (PlayerPrefs.GetInt ("GAUSGUN") == 0) {
			return false;
		}
		return true;
	}
	/// <summary>
	/// Returns true only when the index is in 0–18 and that weapon's flag is set. For example, 9
	/// checks the AK47 key, while 19 or -1 fall through to false.
	/// </summary>
	public static bool IS_WEAPON_BOUGHT(int NUMBER) {
		if (NUMBER == 0 && IS_BERETTA_BOUGHT() == true)  {
			return true;
		}
		if (NUMBER == 1 && IS_GLOCK_BOUGHT() == true)  {
			return true;
		}
		if (NUMBER == 2 && IS_COLT_BOUGHT() == true)  {
			return true;
		}
		if (NUMBER == 3 && IS_HKUMP_BOUGHT() == true)  {
			return true;
		}
		if (NUMBER == 4 && IS_UZI_BOUGHT() == true)  {
			return true;
		}
		if (NUMBER == 5 && IS_MP5_BOUGHT() == true)  {
			return true;
		}
		if (NUMBER == 6 && IS_VINTOREZ_BOUGHT() == true)  {
			return true;
		}
		if (NUMBER == 7 && IS_FNP90_BOUGHT() == true)  {
			return true;
		}
		if (NUMBER == 8 && IS_AK74_BOUGHT() == true)  {
			return true;
		}
		if (NUMBER == 9 && IS_AK47_BOUGHT() == true)  {
			return true;
		}
		if (NUMBER == 10 && IS_SAWEDOFFSHOTGUN_BOUGHT() == true)  {
			return true;
		}
		if (NUMBER == 11 && IS_CMSHOTGUN_BOUGHT() == true)  {
			return true;
		}
		if (NUMBER == 12 && IS_M16_BOUGHT() == true)  {
			return true;
		}
		if (NUMBER == 13 && IS_ROCKET_BOUGHT() == true)  {
			return true;
		}
		if (NUMBER == 14 && IS_QBZ_BOUGHT() == true)  {
			return true;
		}
		if (NUMBER == 15 && IS_REALRIFLE_BOUGHT() == true)  {
			return true;
		}
		if (NUMBER == 16 && IS_IONRIFLE_BOUGHT() == true)  {
			return true;
		}
		if (NUMBER == 17 && IS_PLASMAGUN_BOUGHT() == true)  {
			return true;
		}
		if (NUMBER == 18 && IS_GAUSGUN_BOUGHT() == true)  {
			return true;
		}
		return false;
	}

	public static int GET_LAST_KILL() {
		return PlayerPrefs.GetInt ("LASTKILL");
	}
	/// <summary>
	/// Overwrites the stored value rather than adding to it. The TOTAL methods below accumulate
	/// instead.
	/// </summary>
	public static void SET_LAST_KILL(int VALUE) {
		PlayerPrefs.SetInt ("LASTKILL", VALUE);
	}

	public static int GET_LAST_RAN() {
		return PlayerPrefs.GetInt ("LASTRAN");
	}
	public static void SET_LAST_RAN(int VALUE) {
		PlayerPrefs.SetInt ("LASTRAN", VALUE);
	}

	public static int GET_TOTAL_KILL() {
		return PlayerPrefs.GetInt ("TOTALKILL");
	}
	/// <summary>
	/// Adds onto the stored lifetime total, so calling it twice with one run's count counts that
	/// run twice.
	/// </summary>
	public static void ADD_TOTAL_KILL(int VALUE) {
		PlayerPrefs.SetInt ("TOTALKILL", VALUE + PlayerPrefs.GetInt ("TOTALKILL"));
	}

	public static int GET_TOTAL_RAN() {
		return PlayerPrefs.GetInt ("TOTALRAN");
	}
	public static void ADD_TOTAL_RAN(int VALUE) {
		PlayerPrefs.SetInt ("TOTALRAN", VALUE + PlayerPrefs.GetInt ("TOTALRAN"));
	}

	/// <summary>
	/// The key is built by appending the number, so perk 3 uses "PERK3". Only an exact 1 counts as
	/// opened.
	/// </summary>
	public static bool IS_PERK_OPENED (int Value) {
		if (PlayerPrefs.GetInt ("PERK" + Value.ToString()) == 1) {
			return true;
		}
		return false;
	}
	public static void PERK_OPEN (int Value) {
		PlayerPrefs.SetInt ("PERK" + Value.ToString(), 1);
	}

	/// <summary>
	/// PERKNUM1 and PERKNUM2 exist only in memory until this runs. LoadPerks reads them back, and
	/// both read as 0 if never saved.
	/// </summary>
	public static void SavePerks(){
		PlayerPrefs.SetInt ("PERKULYA1", PERKNUM1);
		PlayerPrefs.SetInt ("PERKULYA2", PERKNUM2);
	}

	public static void LoadPerks(){
		PERKNUM1 = PlayerPrefs.GetInt ("PERKULYA1");
		PERKNUM2 = PlayerPrefs.GetInt ("PERKULYA2");
	}
}

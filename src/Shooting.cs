/*
 * Runs a first-person gun on each physics step: it bobs the weapon, counts rounds, reloads from
 * the shared reserve `Global.addAmo`, fires on touch or Space, and applies damage to the zombie
 * that was hit. A shot stores a camera ray. `SHOOTING` then moves the "target" object along that
 * ray, half a unit per step, until `Global.isEnemyCol` is true. At that point it picks the nearest
 * live zombie whose name equals `Global.KilledEnemy`, and `FixedUpdate` applies damage, blood and
 * kill rewards in the same step. `Weapon` is a static stat table: `SetWeapon` overwrites its
 * fields, so every read reflects the last call.
 */
using UnityEngine;

public class Shooting : MonoBehaviour {
	
	private float shootingLenght = 50f;
	private bool readyToShoot;
	/// <summary>
	/// Gains 20 per unpaused step until it reaches `Weapon.RATE`, and each shot sets it back to 0.
	/// With RATE 714 it reaches 720 after 36 steps, and `readyToShoot` turns true on step 37.
	/// </summary>
	private float shootTimer;
	/// <summary>
	/// Distance along the stored ray where the target object is placed. 0 means no shot is
	/// travelling; a shot sets it to 1 and each `SHOOTING` call adds 0.5.
	/// </summary>
	private float shootingTimer;
	/// <summary>
	/// Index into the `ZombieMovement` arrays of the zombie hit in this step, with -1 for none.
	/// `zombie_posZ` starts each step at 1000, so any real nearer z replaces it.
	/// </summary>
	private int zombie_rank;
	private float zombie_posZ;
	/// <summary>
	/// Static, so it is shared by all instances. It stays true from a shot until `shootTimer`
	/// passes 60, which is four steps later for every RATE in the table.
	/// </summary>
	public static bool isShooting;
	private GameObject WEAPON;
	private GameObject SHOT_SOUND;
	private GameObject WEAPON_LIGHT;
	/// <summary>
	/// Rounds left in the current magazine. Reloading starts only when this reaches 0.
	/// </summary>
	public static int bulletNumber = 0;
	private Ray ray;
	bool isBlooded;
	/// <summary>
	/// Bob phase: it grows 0.15 per step and wraps to 0 at 2π.
	/// </summary>
	private float cycle;
	/// <summary>
	/// Gains 20 per step only while the magazine is empty and the reserve is nonzero. With
	/// `RECHARGE_TIME` 2500 the reload lands on step 126, at 2520.
	/// </summary>
	private float RechargeTimer;
	/// <summary>
	/// Length of the current kill streak, which sets the reward multiplier.
	/// </summary>
	private int TempKilling;
	// Use this for initialization
	void Start () {
		// Each named scene object must exist, because later member access on a null result from
		// `GameObject.Find` would fail.
		WEAPON = GameObject.Find("weapon_plane");
		
		SHOT_SOUND = GameObject.Find("sndShoot");
		// Weapon 0 keeps the plain "sndShoot"; any other index is appended, so weapon 3 uses
		// "sndShoot3".
		if(Global.CURRENT_WEAPON > 0)
		SHOT_SOUND = GameObject.Find("sndShoot"+Global.CURRENT_WEAPON);	
		WEAPON_LIGHT = GameObject.Find("weapon_light");		
		Weapon.SetWeapon(Global.CURRENT_WEAPON);
		readyToShoot = false;
		shootTimer = 0;
		shootingTimer = 0;
		// Reads `HOLDER`, so `SetWeapon` has to run first; the magazine starts full.
		bulletNumber = Weapon.HOLDER;
		WEAPON.transform.localPosition=Weapon.DEFAULT_POSITION;
		Weapon.SetWeapon(Global.CURRENT_WEAPON);
		// Copies the material of a named scene object onto the weapon plane. An index outside 0–18
		// leaves the material unchanged.
		if(Global.CURRENT_WEAPON == 0)WEAPON.GetComponent<Renderer>().material = GameObject.Find("BERETTA").GetComponent<Renderer>().material;
		if(Global.CURRENT_WEAPON == 1)WEAPON.GetComponent<Renderer>().material = GameObject.Find("GLOCK").GetComponent<Renderer>().material;
		if(Global.CURRENT_WEAPON == 2)WEAPON.GetComponent<Renderer>().material = GameObject.Find("COLT").GetComponent<Renderer>().material;
		if(Global.CURRENT_WEAPON == 3)WEAPON.GetComponent<Renderer>().material = GameObject.Find("HKUMP").GetComponent<Renderer>().material;	
		if(Global.CURRENT_WEAPON == 4)WEAPON.GetComponent<Renderer>().material = GameObject.Find("UZI").GetComponent<Renderer>().material;
		if(Global.CURRENT_WEAPON == 5)WEAPON.GetComponent<Renderer>().material = GameObject.Find("MP5").GetComponent<Renderer>().material;
		if(Global.CURRENT_WEAPON == 6)WEAPON.GetComponent<Renderer>().material = GameObject.Find("VINTOREZ").GetComponent<Renderer>().material;	
		if(Global.CURRENT_WEAPON == 7)WEAPON.GetComponent<Renderer>().material = GameObject.Find("FNP90").GetComponent<Renderer>().material;
		if(Global.CURRENT_WEAPON == 8)WEAPON.GetComponent<Renderer>().material = GameObject.Find("AK74").GetComponent<Renderer>().material;
		if(Global.CURRENT_WEAPON == 9)WEAPON.GetComponent<Renderer>().material = GameObject.Find("AK47").GetComponent<Renderer>().material;
		if(Global.CURRENT_WEAPON == 10)WEAPON.GetComponent<Renderer>().material = GameObject.Find("SAWEDOFFSHOTGUN").GetComponent<Renderer>().material;
		if(Global.CURRENT_WEAPON == 11)WEAPON.GetComponent<Renderer>().material = GameObject.Find("CMSHOTGUN").GetComponent<Renderer>().material;	
		if(Global.CURRENT_WEAPON == 12)WEAPON.GetComponent<Renderer>().material = GameObject.Find("M16").GetComponent<Renderer>().material;
		if(Global.CURRENT_WEAPON == 13)WEAPON.GetComponent<Renderer>().material = GameObject.Find("ROCKET").GetComponent<Renderer>().material;
		if(Global.CURRENT_WEAPON == 14)WEAPON.GetComponent<Renderer>().material = GameObject.Find("QBZ").GetComponent<Renderer>().material;	
		if(Global.CURRENT_WEAPON == 15)WEAPON.GetComponent<Renderer>().material = GameObject.Find("REALRIFLE").GetComponent<Renderer>().material;	
		if(Global.CURRENT_WEAPON == 16)WEAPON.GetComponent<Renderer>().material = GameObject.Find("IONRIFLE").GetComponent<Renderer>().material;
		if(Global.CURRENT_WEAPON == 17)WEAPON.GetComponent<Renderer>().material = GameObject.Find("PLASMAGUN").GetComponent<Renderer>().material;	
		if(Global.CURRENT_WEAPON == 18)WEAPON.GetComponent<Renderer>().material = GameObject.Find("GAUSGUN").GetComponent<Renderer>().material;
	}
	
	void FixedUpdate () {
		// Nothing below runs while paused, including every timer.
		if(Global.IS_NOT_PAUSED)
		{
			// This reset must come before `SHOOTING` is called, because a hit found in this step
			// is handled further down in the same step.
			zombie_rank = -1;
			zombie_posZ = 1000;

			cycle += 0.15f;
			if (cycle >= (2 * Mathf.PI)) 
			{
				cycle = 0;
			}	
			// The bob adds at most 1/900 per step. Because the sine sums to about zero over a
			// cycle, the weapon oscillates instead of drifting.
			WEAPON.transform.localPosition += new Vector3(0, Mathf.Sin(cycle) / 900, 0);
			// While the magazine is empty, the weapon sinks 0.01 per step in world y, down to -50.
			// A reload puts it back at `DEFAULT_POSITION`.
			if(bulletNumber == 0)
			if(WEAPON.transform.position.y> -50)
			WEAPON.transform.position += new Vector3(0, -0.01f, 0);
			if(bulletNumber == 0 && Global.addAmo!=0)
			RechargeTimer += 20;
			
			// A reload fills a whole magazine if the reserve covers it, otherwise it takes what is
			// left. With HOLDER 7 and a reserve of 5, the result is 5 rounds and a reserve of 0.
			if(RechargeTimer>Weapon.RECHARGE_TIME)
			{
				RechargeTimer = 0;
				if(Global.addAmo >= Weapon.HOLDER)
				{
					bulletNumber=Weapon.HOLDER;	
					Global.addAmo-=Weapon.HOLDER;
					WEAPON.transform.localPosition=Weapon.DEFAULT_POSITION;
				}
				else
				{
					bulletNumber = Global.addAmo;
					Global.addAmo  = 0;
					WEAPON.transform.localPosition=Weapon.DEFAULT_POSITION;
				}			
			}
			if(shootTimer < Weapon.RATE)
				shootTimer += 20;	
			else
				readyToShoot = true;				
			// Ends the flash: the texture offset goes back, the light goes off, and the position
			// reset also undoes the z recoil applied at fire.
			if(shootTimer > 60 && isShooting)
			{
				isShooting = false;
				WEAPON.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0,0);
				WEAPON_LIGHT.GetComponent<Light>().intensity = 0;	
				WEAPON.transform.localPosition=Weapon.DEFAULT_POSITION;
				cycle = 0;	
			}			
			// A nonzero `shootingTimer` means a shot is still travelling, so the ray walk
			// continues this step.
			if(shootingTimer > 0)
				SHOOTING();
			// After 199 calls the distance is 100.5, and the shot is dropped without a hit.
			if(shootingTimer > 100f)
				shootingTimer = 0;
				
			// Fires on Space, or on the first touch only. In normal mode that touch must be in the
			// middle half of the screen width and below 70% of its height (Unity measures touch y
			// from the bottom). In accelerometer mode it only needs to be below 80% of the height.
			// A held touch fires again each time `readyToShoot` returns.
			if(bulletNumber > 0 && readyToShoot)
				if((Input.touches.Length > 0 && Input.touches[0].position.x < 3 * Screen.width / 4 && Input.touches[0].position.x > Screen.width / 4 && Input.touches[0].position.y < Screen.height * 0.7f) || Input.GetKeyDown(KeyCode.Space) || (Global.IS_ACCELER_ON() && Input.touches.Length > 0 && Input.touches[0].position.y < Screen.height * 0.8f))	
				{
					// Shifts the texture by half its width, the same offset that is set back to 0
					// when the flash ends.
					WEAPON.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.5f,0);
					bulletNumber--;
					shootTimer = 0;
					isShooting = true;
					readyToShoot = false;	
					// Recoil: a small backward nudge in world z, undone when the flash ends.
					WEAPON.transform.position += new Vector3(0,0,-0.03f);
					if(Global.IS_SOUND_ON())
					SHOT_SOUND.GetComponent<AudioSource>().Play();
					WEAPON_LIGHT.GetComponent<Light>().intensity = 0.95f;
					// Stored for `SHOOTING` to walk in the following steps. A new shot replaces
					// it.
					ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					shootingTimer = 1;	
				}	
			
			// Кровь
			if(zombie_rank>=0)
			{
				// Perk 3 in either slot doubles all damage.
				float damageKoef = (Global.PERKNUM1 == 3 || Global.PERKNUM2 == 3) ? 2f : 1f;
				// `Random.Range(0, 100)` on ints returns 0–99, so 19 values in 100 choose this
				// branch. It uses the ×300 scale with splashes at height 1.4–1.5. For the Beretta
				// that is 234–258 per hit, against 78–86 in the ×100 branch.
				if(Random.Range(0, 100)>80)
				{
					GameObject.Find("blood1").transform.position = new Vector3(ZombieMovement.zombies[zombie_rank].transform.position.x, Random.Range(1.4f,1.5f), zombie_posZ - 1f);
					GameObject.Find("blood1").GetComponent<ParticleEmitter>().Emit(Random.Range(18,20));//Эммит кровищи 
					GameObject.Find("blood2").transform.position = new Vector3(ZombieMovement.zombies[zombie_rank].transform.position.x, Random.Range(1.4f,1.5f), zombie_posZ - 1f);
					GameObject.Find("blood2").GetComponent<ParticleEmitter>().Emit(Random.Range(18,20));//Эммит кровищи 
					ZombieMovement.health[zombie_rank] -= damageKoef * Random.Range(Weapon.DAMAGE_MIN*300, Weapon.DAMAGE_MAX*300);
				}		
				else
				{
					GameObject.Find("bodyblood").transform.position = new Vector3(ZombieMovement.zombies[zombie_rank].transform.position.x, Random.Range(0.8f,1.2f), zombie_posZ);
					GameObject.Find("bodyblood").GetComponent<ParticleSystem>().startSpeed = Random.Range(0.01f, 1.5f);
					GameObject.Find("bodyblood").GetComponent<ParticleSystem>().Emit(Random.Range(10, 100));//Эммит кровищи с тела
					ZombieMovement.health[zombie_rank] -= damageKoef * Random.Range(Weapon.DAMAGE_MIN*100, Weapon.DAMAGE_MAX*100);	
				}
				isBlooded = true;
				//Зомби убит	
				if(ZombieMovement.health[zombie_rank] <= 0)
				{
					
					// The int overload of Range gives 1–6, so one of "ar1" to "ar6" plays.
					GameObject.Find("ar"+Random.Range(1,7)).GetComponent<AudioSource>().Play();//Звук-крик зомби при смерти 
					ZombieMovement.zombies[zombie_rank].GetComponent<Animation>().Play("fall");//Проиграть анимацию падения
					Global.killedMonsters++;
					// The streak restarts whenever no message is on screen.
					if(Interface.MessageTimer==0)TempKilling=0;
					TempKilling++;
					// The reward is based on the zombie type's health at level 1, looked up by
					// index in the current level's list. It is priced with the current `Weapon`
					// stats.
					int prize = Weapon.GIVE_ME_MY_MONEY_MAN(Zombie.GET_HELTH(Zombie.GET_ZOMBIES_ID_FROM_LEVEL(Global.CUR_LEVEL)[zombie_rank], 1));
					if(TempKilling==1)Interface.SetMessage("One Kill! +"+prize+"$");
					// The multiplier is 1 + 0.1 × (streak − 1), capped at 2 from the eleventh kill
					// on. On a third kill with prize 40, the player gets (int)(40 × 1.2) = 48.
					float koef = 1f;
					if(TempKilling==2)koef=1.1f;
					if(TempKilling==3)koef=1.2f;
					if(TempKilling==4)koef=1.3f;
					if(TempKilling==5)koef=1.4f;
					if(TempKilling==6)koef=1.5f;
					if(TempKilling==7)koef=1.6f;	
					if(TempKilling==8)koef=1.7f;
					if(TempKilling==9)koef=1.8f;	
					if(TempKilling==10)koef=1.9f;					
					if(TempKilling>10)koef=2f;					
					if(TempKilling==2)Interface.SetMessage("Double Kill! +"+(int)(prize * koef)+"$");
					if(TempKilling>2)Interface.SetMessage(TempKilling+" Kills! +"+(int)(prize * koef)+"$");
					Global.ADD_MONEY((int)(prize * koef));
				}	
			}			
		}
	}	
	/// <summary>
	/// Advances the shot by 0.5 along the ray. Once `Global.isEnemyCol` is true, it chooses the
	/// zombie hit instead.
	/// </summary>
	void SHOOTING()
	{
		shootingTimer += 0.5f;
		// The target object is moved to the ray point at the current distance.
		if(!Global.isEnemyCol)
			GameObject.Find("target").transform.position = ray.GetPoint(shootingTimer);			
		else
		{
			// Stops the walk and parks the target at the origin.
			shootingTimer = 0;
			
			GameObject.Find("target").transform.position = new Vector3(0,0,0);
			
			// Among live zombies named `Global.KilledEnemy`, the one with the smallest z wins.
			// `isEnemyCol` is cleared at the first match, but the loop still runs to the end.
			for(int t=0;t<ZombieMovement.zombies.Length;t++)
			{
				if(ZombieMovement.health[t]>0)
				{
					if(ZombieMovement.zombies[t].name == Global.KilledEnemy)
					{
						if(ZombieMovement.zombies[t].transform.position.z < zombie_posZ)
						{
							zombie_rank = t;
							zombie_posZ = ZombieMovement.zombies[t].transform.position.z;
							Global.isEnemyCol=false;
						}	
					}
				}
			}	
		}
	}
	void PlayBloodPlane() 
	{
	}	
	//=============END SHOOT=========================
	public static void RecoverAmo()
	{
		Weapon.SetWeapon(Global.CURRENT_WEAPON);
		Global.addAmo += Weapon.HOLDER;
	}
}
//==================================================
//=====================WEAPON=======================
public static class Weapon 
{
	/// <summary>
	/// These numeric values are not the index used by `SetWeapon`. For example, NUM 0 sets `KIND`
	/// to `Beretta93`, whose value is 1.
	/// </summary>
	public enum TYPE:int
	{
		Glock17 			= 0,
		Beretta93			= 1,
		Colt				= 2,
		HKump				= 3,
		MP5					= 4,
		AK1					= 5,
		AK2					= 6,
		UZI					= 7,
		Vintorez			= 8,
		FNP90				= 9,
		SawedOffSG			= 10,
		CMSG				= 11,
		M16					= 12,
		Rocket				= 13,
		QBZ					= 14,
		REALRifle			= 15,
		IonRifle			= 16,
		PlasmaGun			= 17,
		GausGun				= 18
	};
	public static TYPE KIND 	   = TYPE.Glock17;
	public static int  HOWMANYWEAPONS = 19;
	public static float ACCURACY    = 0;
	public static float DAMAGE_MIN  = 0;
	public static float DAMAGE_MAX  = 0;
	public static int   HOLDER      = 0;
	/// <summary>
	/// Measured in `shootTimer` units of 20 per fixed step. For example, 714 gives 37 steps between
	/// shots.
	/// </summary>
	public static float RATE 		= 0;
	public static int   NUMBER      = 0;
	public static int   COST_MONEY  = 0;
	public static int   COST_GOLD   = 0;
	public static Vector3 DEFAULT_POSITION = new Vector3(0,0,0);
	/// <summary>
	/// `RechargeTimer` gains 20 per fixed step, which matches milliseconds when the fixed step is
	/// 0.02 s.
	/// </summary>
	public static int RECHARGE_TIME = 0;//Время перезарядки в миллисекундах
	public static int AMO_COST = 0;//Цена патронов
	public static float PRIZE_KOEF = 0;//Множитель дохода

	/// <summary>
	/// Each index has its own if, so a NUM outside 0–18 leaves every field as the previous call set
	/// it.
	/// </summary>
	public static void SetWeapon (int NUM) 
	{
		if (NUM == 0) 
		{
			KIND = TYPE.Beretta93; ACCURACY = 0.9f; DAMAGE_MIN = 0.78f; DAMAGE_MAX = 0.86f;
			HOLDER = 7; RATE = 714f; NUMBER = 0; COST_MONEY = 0; COST_GOLD = 0;
			DEFAULT_POSITION = new Vector3(0.175f,-0.17f,0.39f);
			RECHARGE_TIME = 2500;
			AMO_COST=0;
			PRIZE_KOEF = 2f;
		}
		if (NUM == 1) 
		{
			KIND = TYPE.Glock17; ACCURACY = 0.95f; DAMAGE_MIN = 0.88f; DAMAGE_MAX = 0.92f;
			HOLDER = 12; RATE = 600; NUMBER = 1; COST_MONEY = 0; COST_GOLD = 0; 
			DEFAULT_POSITION = new Vector3(0.175f,-0.17f,0.39f);
			RECHARGE_TIME = 2500;
			AMO_COST=0;
			PRIZE_KOEF = 3f;
		}
		if (NUM == 2) 
		{
			KIND = TYPE.Colt; ACCURACY = 0.98f; DAMAGE_MIN = 0.92f; DAMAGE_MAX = 1.3f;
			HOLDER = 5; RATE = 1111f; NUMBER = 2; COST_MONEY = 0; COST_GOLD = 0; 
			DEFAULT_POSITION = new Vector3(0.05f,-0.15f,0.29f);
			RECHARGE_TIME = 4000;
			AMO_COST=0;
			PRIZE_KOEF = 2.5f;
		}
		if (NUM == 3) 
		{
			KIND = TYPE.HKump; ACCURACY = 0.75f; DAMAGE_MIN = 0.98f; DAMAGE_MAX = 1.45f;
			HOLDER = 20; RATE = 300; NUMBER = 2; COST_MONEY = 600; COST_GOLD = 1; 
			DEFAULT_POSITION = new Vector3(0.124f,-0.195f,0.473f);
			RECHARGE_TIME = 2500;
			AMO_COST=20;
			PRIZE_KOEF = 1.5f;
		}
		if (NUM == 4) 
		{
			KIND = TYPE.UZI; ACCURACY = 0.63f; DAMAGE_MIN = 0.88f; DAMAGE_MAX = 1.3f;
			HOLDER = 40; RATE = 90; NUMBER = 2; COST_MONEY = 1200; COST_GOLD = 2; 
			DEFAULT_POSITION = new Vector3(0.17f,-0.22f,0.56f);
			RECHARGE_TIME = 1500;
			AMO_COST=40;
			PRIZE_KOEF = 1.8f;
		}
		if (NUM == 5) 
		{
			KIND = TYPE.MP5; ACCURACY = 0.93f; DAMAGE_MIN = 1.78f; DAMAGE_MAX = 2.85f;
			HOLDER = 20; RATE = 330; NUMBER = 2; COST_MONEY = 3600; COST_GOLD = 24; 
			DEFAULT_POSITION = new Vector3(0.17f,-0.19f,0.53f);
			RECHARGE_TIME = 3500;
			AMO_COST=60;
			PRIZE_KOEF = 1.8f;
		}
		if (NUM == 6) 
		{
			KIND = TYPE.Vintorez; ACCURACY = 0.88f; DAMAGE_MIN = 2.75f; DAMAGE_MAX = 3.85f;
			HOLDER = 30; RATE = 380; NUMBER = 2; COST_MONEY = 14400; COST_GOLD = 24; 
			DEFAULT_POSITION = new Vector3(0.17f,-0.21f,0.5f);
			RECHARGE_TIME = 2500;
			AMO_COST=100;
			PRIZE_KOEF = 2.2f;
		}
		if (NUM == 7) 
		{
			KIND = TYPE.FNP90; ACCURACY = 0.93f; DAMAGE_MIN = 2.48f; DAMAGE_MAX = 3.95f;
			HOLDER = 40; RATE = 360; NUMBER = 2; COST_MONEY = 28800; COST_GOLD = 48; 
			DEFAULT_POSITION = new Vector3(0.17f,-0.2f,0.5f);
			RECHARGE_TIME = 2500;
			AMO_COST=200;
			PRIZE_KOEF = 2.2f;
		}
		if (NUM == 8) 
		{
			KIND = TYPE.AK1; ACCURACY = 0.73f; DAMAGE_MIN = 3.78f; DAMAGE_MAX = 4.15f;
			HOLDER = 30; RATE = 380; NUMBER = 2; COST_MONEY = 57600; COST_GOLD = 96; 
			DEFAULT_POSITION = new Vector3(0.17f,-0.2f,0.5f);
			RECHARGE_TIME = 2500;
			AMO_COST=250;
			PRIZE_KOEF = 2.5f;
		}
		if (NUM == 9) 
		{
			KIND = TYPE.AK2; ACCURACY = 0.87f; DAMAGE_MIN = 4.48f; DAMAGE_MAX = 4.55f;
			HOLDER = 30; RATE = 380; NUMBER = 2; COST_MONEY = 60000; COST_GOLD = 100; 
			DEFAULT_POSITION = new Vector3(0.17f,-0.2f,0.5f);
			RECHARGE_TIME = 2000;
			AMO_COST=300;
			PRIZE_KOEF = 2.7f;
		}
		if (NUM == 10) 
		{
			KIND = TYPE.SawedOffSG; ACCURACY = 0.89f; DAMAGE_MIN = 10.48f; DAMAGE_MAX = 15.55f;
			HOLDER = 2; RATE = 1000; NUMBER = 2; COST_MONEY = 60000; COST_GOLD = 100; 
			DEFAULT_POSITION = new Vector3(0.17f,-0.2f,0.5f);
			RECHARGE_TIME = 3000;
			AMO_COST=50;
			PRIZE_KOEF = 3.2f;
		}
		if (NUM == 11) 
		{
			KIND = TYPE.CMSG; ACCURACY = 0.83f; DAMAGE_MIN = 5.48f; DAMAGE_MAX = 8.55f;
			HOLDER = 8; RATE = 600; NUMBER = 2; COST_MONEY = 60000; COST_GOLD = 100; 
			DEFAULT_POSITION = new Vector3(0.13f,-0.16f,0.33f);
			RECHARGE_TIME = 3000;
			AMO_COST=200;
			PRIZE_KOEF = 2.8f;
		}
		if (NUM == 12) 
		{
			KIND = TYPE.M16; ACCURACY = 0.93f; DAMAGE_MIN = 5.48f; DAMAGE_MAX = 7.55f;
			HOLDER = 30; RATE = 380; NUMBER = 2; COST_MONEY = 120000; COST_GOLD = 200; 
			DEFAULT_POSITION = new Vector3(0.17f,-0.25f,0.55f);
			RECHARGE_TIME = 2000;
			AMO_COST=500;
			PRIZE_KOEF = 2.8f;
		}
		if (NUM == 13) 
		{
			KIND = TYPE.Rocket; ACCURACY = 1.13f; DAMAGE_MIN = 30.48f; DAMAGE_MAX = 100.55f;
			HOLDER = 1; RATE = 6000; NUMBER = 2; COST_MONEY = 120000; COST_GOLD = 200; 
			DEFAULT_POSITION = new Vector3(0.017f,-0.21f,0.35f);
			RECHARGE_TIME = 4000;
			AMO_COST=100;
			PRIZE_KOEF = 5.5f;
		}
		if (NUM == 14) 
		{
			KIND = TYPE.QBZ; ACCURACY = 0.73f; DAMAGE_MIN = 10.48f; DAMAGE_MAX = 12.55f;
			HOLDER = 50; RATE = 200; NUMBER = 2; COST_MONEY = 240000; COST_GOLD = 400; 
			DEFAULT_POSITION = new Vector3(0.014f,-0.22f,0.46f);
			RECHARGE_TIME = 2500;
			AMO_COST=700;
			PRIZE_KOEF = 3.2f;
		}
		if (NUM == 15) 
		{
			KIND = TYPE.REALRifle; ACCURACY = 0.99f; DAMAGE_MIN = 20.48f; DAMAGE_MAX = 60.55f;
			HOLDER = 40; RATE = 480; NUMBER = 2; COST_MONEY = 480000; COST_GOLD = 800; 
			DEFAULT_POSITION = new Vector3(0.17f,-0.21f,0.46f);
			RECHARGE_TIME = 2000;
			AMO_COST=1000;
			PRIZE_KOEF = 3.5f;
		}
		if (NUM == 16) 
		{
			KIND = TYPE.IonRifle; ACCURACY = 0.73f; DAMAGE_MIN = 30.48f; DAMAGE_MAX = 60.55f;
			HOLDER = 500; RATE = 150; NUMBER = 2; COST_MONEY = 960000; COST_GOLD = 16000; 
			DEFAULT_POSITION = new Vector3(0.17f,-0.23f,0.46f);
			RECHARGE_TIME = 7000;
			AMO_COST=2000;
			PRIZE_KOEF = 3.5f;
		}
		if (NUM == 17) 
		{
			KIND = TYPE.PlasmaGun; ACCURACY = 0.73f; DAMAGE_MIN = 40.48f; DAMAGE_MAX = 80.55f;
			HOLDER = 500; RATE = 180; NUMBER = 2; COST_MONEY = 1920000; COST_GOLD = 32000; 
			DEFAULT_POSITION = new Vector3(0.11f,-0.16f,0.26f);
			RECHARGE_TIME = 2000;
			AMO_COST=5000;
			PRIZE_KOEF = 3.7f;
		}
		if (NUM == 18) 
		{
			KIND = TYPE.GausGun; ACCURACY = 0.93f; DAMAGE_MIN = 50.48f; DAMAGE_MAX = 100.55f;
			HOLDER = 800; RATE = 80; NUMBER = 2; COST_MONEY = 3840000; COST_GOLD = 64000; 
			DEFAULT_POSITION = new Vector3(0.11f,-0.16f,0.26f);
			RECHARGE_TIME = 2500;
			AMO_COST=10000;
			PRIZE_KOEF = 4.2f;
		}
	}
	/// <summary>
	/// Rewards a kill by the current weapon's ammo cost per round. This is scaled by how many hits
	/// the zombie needs, rounded up to a whole number from 1 to 10, by the weapon's `PRIZE_KOEF`,
	/// and by 1 + 0.2 × level. For the Beretta at level 1 with health 100: the cost per round is 0,
	/// so it becomes 1; 100 / (78 × 0.6) = 2.14, which rounds up to 3; the result is (int)(1.2 × 1
	/// × 3 × 2) = 7.
	/// </summary>
	public static int GIVE_ME_MY_MONEY_MAN(float zombieHelth)
	{
			//AMO_COST - цена всей пачки, HOLDER - из какого количество патронов состоит пачка 
			float levelKoef = 1 + Global.CUR_LEVEL * 2.0f / 10.0f;
			float cost = (float)AMO_COST/HOLDER;
			// Weapons with free ammo are still priced at 1 per round, so their reward is never 0.
			if(cost==0)cost=1;
			float zcost = (zombieHelth * Global.CUR_LEVEL / (DAMAGE_MIN * 100 * (ACCURACY-0.3f)));
			// This if-chain turns any `zcost` into a whole number from 1 to 10. Values at or below
			// 1 become 1 and values above 9 become 10.
			if(zcost <= 1)	
			zcost = 1;
			if(zcost>1 && zcost <= 2)
			zcost = 2;
			if(zcost>2 && zcost <= 3)
			zcost = 3;
			if(zcost>3 && zcost <= 4)
			zcost = 4;
			if(zcost>4 && zcost <= 5)
			zcost = 5;
			if(zcost>5 && zcost <= 6)
			zcost = 6;
			if(zcost>6 && zcost <= 7)
			zcost = 7;
			if(zcost>7 && zcost <= 8)
			zcost = 8;		
			if(zcost>8 && zcost <= 9)
			zcost = 9;
			if(zcost>9)
			zcost = 10;			
			// The cast truncates, so 7.2 becomes 7.
			return (int)(levelKoef * (cost * zcost * PRIZE_KOEF));
	}	
}
//==================================================

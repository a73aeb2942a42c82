/*
 * Per-physics-step player control. While unpaused, it turns keys, first-touch position or tilt
 * into the static Serfing drift that Movement applies to the scenery and that rolls the camera. It
 * checks ZombieMovement's parallel zombies and health arrays for contact to lower the static
 * HEALTH and redraw its bar, and adds to METRES. dyingTimer times both the window after a hit and
 * the fall before the Death scene; level changes are checked on every step, paused or not.
 */
using UnityEngine;
using System.Collections;

public class PlayerMovement : MonoBehaviour
{

	GameObject camera;
	public static int HEALTH = 20;
	
	
	void Start()
	{
		camera = GameObject.Find("Person");
		// Dodger perk (id 4) in either slot multiplies every steering step by 1.5.
		if(Global.PERKNUM1 == 4 || Global.PERKNUM2 == 4)
		{
			dodger = 1.5f;
		}
		
		
	}
	KeyCode keyDown;
	AsyncOperation async;
	float cycle = 0;
	float dyingTimer;
	float dodger = 1;
	public static float Serfing;
	bool RecoverOne = false;
	float regenerTimer;
	float bonusTimer;

	float bleedingTimer;

	void FixedUpdate()
	{
		if(Global.IS_NOT_PAUSED)
		{
		// Bonus magnet (id 2): at +20 per step, the timer passes 10000 on the 501st step, paying
		// 100 money each time.
		if(Global.PERKNUM1 == 2 || Global.PERKNUM2 == 2)
		{
			bonusTimer+=20f;
			if(bonusTimer > 10000f)
			{
				bonusTimer = 0f;
				Interface.SetMessage("Bonus: +100$");
				Global.ADD_MONEY(100);
			}
		}

			GameObject.Find("Level").GetComponent<GUIText>().fontSize = Screen.height/20;
			Global.METRES +=0.1f;
			if(bleedingTimer>0)
			{
				bleedingTimer+=20f;
			}
			// The bleeding overlay, started at 20 by a hit, hides after about 150 steps.
			if(bleedingTimer>3000f)
			{
				bleedingTimer=0f;
				GameObject.Find("BLEEDING").GetComponent<GUITexture>().enabled = false;
			}


			// After a toggle, keyDown holds a non-None marker; it returns to None on any step
			// where Escape is not reported released.
			if(Input.GetKeyDown(KeyCode.Escape) && keyDown ==KeyCode.None)
			{
				Global.IS_NOT_PAUSED = !Global.IS_NOT_PAUSED;
				keyDown = KeyCode.Backspace;
			}
			if(!Input.GetKeyUp(KeyCode.Escape))
			{
				keyDown = KeyCode.None;
			}




			
			if(!Global.IS_ACCELER_ON())
			{
				
				// Only the first touch steers: the left quarter acts as A, the right quarter as D.
				// Steps are 0.05*dodger away from centre and 0.03*dodger while still on the other
				// side of zero.
				if(Input.GetKey(KeyCode.A) || (!Global.IS_ACCELER_ON() && Input.touches.Length>0 && (Input.touches[0].position.x<Screen.width/4 )))
				{
					if(Serfing>-1.0f && Serfing <=0)
					{
						Serfing-=0.05f*dodger;
					}
					if(Serfing>0)
					{
						Serfing-=0.03f*dodger;
					}
				}
				else if(Input.GetKey(KeyCode.D) || (!Global.IS_ACCELER_ON() && Input.touches.Length>0 && (Input.touches[0].position.x>Screen.width*3/4)))
				{
					if(Serfing<1.0f && Serfing >=0)
					{
						Serfing+=0.05f*dodger;
					}
					if(Serfing<0)
					{
						Serfing+=0.03f*dodger;
					}
				}
				else
				{
					// With no input, Serfing is pulled toward zero by 0.03*dodger per step.
					if(Serfing>0)
					{
						Serfing-=0.03f*dodger;
					}
					if(Serfing<0)
					{
						Serfing+=0.03f*dodger;
					}
				}
			}
			else
			{

				// Tilt adds a tenth of acceleration.x; past ±0.1, tilting back adds an extra
				// 0.03*dodger toward centre, then the value is clamped to ±1.
				Serfing += Input.acceleration.x/10;
				if(Serfing<-0.1f)
				{
					if(Input.acceleration.x>0)
					{
						Serfing +=0.03f*dodger;
					}

				}
				if(Serfing>0.1f)
				{
					if(Input.acceleration.x<0)
					{
						Serfing -=0.03f*dodger;
					}
					
				}
				if(Serfing>1f)
					Serfing=1f;
				if(Serfing<-1f)
					Serfing=-1f;
			}

		

			
			for(int i =0;i<ZombieMovement.zombies.Length;i++)
			{
				//Damage
				if( ZombieMovement.zombies[i].transform.position.z<1 && ZombieMovement.health[i]>0)
				{
					if(ZombieMovement.zombies[i].transform.position.x>-0.5f)
					{
						if(ZombieMovement.zombies[i].transform.position.x<0.5f)
						{
							bleedingTimer = 20f;
							GameObject.Find("BLEEDING").GetComponent<GUITexture>().enabled = true;
							GameObject.Find("BLEEDING").GetComponent<GUITexture>().texture =GameObject.Find("BLEED"+Random.Range(1,4)).GetComponent<GUITexture>().texture;
							// A first hit (dyingTimer 0) shifts Serfing by -1 when the zombie is
							// at x > 0, +1 otherwise, and deals Random.Range(1, 5+CUR_LEVEL/2):
							// 1-4 on level 1, 1-6 on level 4. Hits within the following window
							// push 0.2 and deal 0 or 1.
							if(dyingTimer==0)
							{
								if(ZombieMovement.zombies[i].transform.position.x>0)
								{
									Serfing+=-1f;
								}
								else
								{
									Serfing+=1f;
								}
								HEALTH -=Random.Range(1,5+Global.CUR_LEVEL/2);
							}
							else
							{
								if(ZombieMovement.zombies[i].transform.position.x>0)
								{
									Serfing+=-0.2f;
								}
								else
								{
									Serfing+=0.2f;
								}
								HEALTH -=Random.Range(0,2);
							}
							if(HEALTH >0)
							{
								// The bar is 0.24 wide at 20 health; HEALTH 10 gives width 0.12
								// and x 0.593+10/165 ≈ 0.654.
								GameObject.Find("HealthLine").transform.localScale = new Vector3(HEALTH/20f*0.24f,0.025f,1f);
							}
							else
							{
								GameObject.Find("HealthLine").transform.localScale = new Vector3(0,0.025f,1f);
							}
							GameObject.Find("HealthLine").transform.position = new Vector3(0.593f+ HEALTH/165f,0.847f,0);
							dyingTimer = 20f;
						}
					}
				}	
			}



			

			if(dyingTimer>0)
			{
				dyingTimer+=20f;
			}
			// Second chance (id 1) refills HEALTH to 20 once per component instance, before the
			// death check below can fire.
			if(!RecoverOne)
			{

				if(Global.PERKNUM1 == 1 || Global.PERKNUM2 == 1)
				{
					if(HEALTH <1)
					{
						HEALTH = 20;
						RecoverOne = true;
					}
				}
			}

			// dyingTimer passes 1000 about 50 steps after the last hit: the Death scene loads if
			// HEALTH is gone, otherwise the window closes.
			if(dyingTimer>1000f &&HEALTH<1)
			{
				Application.LoadLevel("Death");
			}
			if(dyingTimer>1000f && HEALTH>0)
			{
				dyingTimer=0;
			}
			// cycle wraps after about 32 steps, one bob of the camera.
			cycle+=0.2f;
			if(cycle>2 * Mathf.PI)
			{
				cycle=0;
			}

			// Rotation is rebuilt from identity each step: a roll of -15 degrees per unit of
			// Serfing plus sway; when dead, the camera also sinks by dyingTimer/1000.
			camera.transform.rotation = Quaternion.identity;
			camera.transform.Rotate(new Vector3(0,0,1), Serfing*-15 + Mathf.Sin(cycle)*0.7f );
			camera.transform.Rotate(new Vector3(1,0,0), Mathf.Sin(cycle)*-0.5f );
			if(HEALTH>0)
			camera.transform.position = new Vector3(0, 1.1f + Mathf.Sin(cycle)*0.03f, 0);
			if(HEALTH<1)
			camera.transform.position = new Vector3(0, 1.1f + Mathf.Sin(cycle)*0.03f-dyingTimer/1000f, 0);
			camera.transform.Rotate(new Vector3(0,0,1),Mathf.Sin(dyingTimer/100) *3 );
			camera.transform.Rotate(new Vector3(0,1,0),Mathf.Sin(dyingTimer/100) *2 );
		}
		else
		{
			//Pause Menu
			
			if(Input.GetKeyDown(KeyCode.Escape) && keyDown ==KeyCode.None)
			{
				Global.IS_NOT_PAUSED = !Global.IS_NOT_PAUSED;
			}
		}


		// These checks are not chained with else, so METRES far past several thresholds advances
		// CUR_LEVEL through them in one step. Level 1 loads NewLevel asynchronously, the rest
		// synchronously; levels 13 and 14 use 13100 and 15000.
		if(Global.CUR_LEVEL == 1 && Global.METRES > 1000)
		{
			Global.CUR_LEVEL = 2;
			StartCoroutine("StartLevel");
		}
		if(Global.CUR_LEVEL == 2 && Global.METRES > 2000)
		{
			Global.CUR_LEVEL = 3;
			Application.LoadLevel("NewLevel");
		}
		if(Global.CUR_LEVEL == 3 && Global.METRES > 3000)
		{
			Global.CUR_LEVEL = 4;
			Application.LoadLevel("NewLevel");
		}
		if(Global.CUR_LEVEL == 4 && Global.METRES > 4000)
		{
			Global.CUR_LEVEL = 5;
			Application.LoadLevel("NewLevel");
		}
		if(Global.CUR_LEVEL == 5 && Global.METRES > 5000)
		{
			Global.CUR_LEVEL = 6;
			Application.LoadLevel("NewLevel");
		}
		if(Global.CUR_LEVEL == 6 && Global.METRES > 6000)
		{
			Global.CUR_LEVEL = 7;
			Application.LoadLevel("NewLevel");
		}
		if(Global.CUR_LEVEL == 7 && Global.METRES > 7000)
		{
			Global.CUR_LEVEL = 8;
			Application.LoadLevel("NewLevel");
		}
		if(Global.CUR_LEVEL == 8 && Global.METRES > 8000)
		{
			Global.CUR_LEVEL = 9;
			Application.LoadLevel("NewLevel");
		}
		if(Global.CUR_LEVEL == 9 && Global.METRES > 9000)
		{
			Global.CUR_LEVEL = 10;
			Application.LoadLevel("NewLevel");
		}
		if(Global.CUR_LEVEL == 10 && Global.METRES > 10000)
		{
			Global.CUR_LEVEL = 11;
			Application.LoadLevel("NewLevel");
		}
		if(Global.CUR_LEVEL == 11 && Global.METRES > 11000)
		{
			Global.CUR_LEVEL = 12;
			Application.LoadLevel("NewLevel");
		}
		if(Global.CUR_LEVEL == 12 && Global.METRES > 12000)
		{
			Global.CUR_LEVEL = 13;
			Application.LoadLevel("NewLevel");
		}
		if(Global.CUR_LEVEL == 13 && Global.METRES > 13100)
		{
			Global.CUR_LEVEL = 14;
			Application.LoadLevel("NewLevel");
		}
		if(Global.CUR_LEVEL == 14 && Global.METRES > 15000)
		{
			Global.CUR_LEVEL = 15;
			Application.LoadLevel("NewLevel");
		}
	}
	
	void OnGUI()
	{


	}
	
	IEnumerator StartLevel()
	{
		async = Application.LoadLevelAsync("NewLevel");
		
		if (async.isDone)
			yield return async;
		yield return null;
	}

	/// <summary>
	/// Sets HEALTH to 20 and redraws the bar full: width 0.24 at x 0.593+20/165 ≈ 0.714.
	/// </summary>
	public static void RecoverHealth()
	{
		HEALTH = 20;
		if(HEALTH >0)
		{
			GameObject.Find("HealthLine").transform.localScale = new Vector3(HEALTH/20f*0.24f,0.025f,1f);
		}
		else
		{
			GameObject.Find("HealthLine").transform.localScale = new Vector3(0,0.025f,1f);
		}
		GameObject.Find("HealthLine").transform.position = new Vector3(0.593f+ HEALTH/165f,0.847f,0);
	}
}

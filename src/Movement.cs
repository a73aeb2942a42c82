/*
 * Scrolls the scenery toward the camera and refills it. Start scatters clones of each "dec_par"
 * prototype over a grid band. Each unpaused physics step then moves "simple_movement" and
 * "building" objects toward -z and sideways by PlayerMovement.Serfing, destroys those behind z -5,
 * and spawns a new band when the Plane passes dz. It also plays random ambient sounds and blinks
 * the Molniya light. A catch-all block means any exception silently ends that step's remaining
 * work.
 */
using UnityEngine;

public class Movement : MonoBehaviour
{
	GameObject[] simpleObjects;
	GameObject[] rains;
	/// <summary>
	/// dz is the Plane z that triggers the next band; z1..z2 and x1..x2 are the z and x spans
	/// StandObject2 fills.
	/// </summary>
	float dz=40;
	float z1=0;
	float z2=50;
	float x1 =-15;
	float x2 = 15;
	float molnTimer =0f;
	void Start()
	{
		Initiate();
		rains = GameObject.FindGameObjectsWithTag("rains");
		simpleObjects = GameObject.FindGameObjectsWithTag("simple_movement");


		try{
			if(Global.IS_MUSIC_ON())
				GameObject.Find("Music").GetComponent<AudioSource>().Play();
			if(Global.IS_SOUND_ON())
			{
				GameObject.Find("BirdsSound").GetComponent<AudioSource>().Play();
				GameObject.Find("CricketSound").GetComponent<AudioSource>().Play();
				GameObject.Find("FliesSound").GetComponent<AudioSource>().Play();
				GameObject.Find("RainSound").GetComponent<AudioSource>().Play();
				GameObject.Find("ZombieWalkSound").GetComponent<AudioSource>().Play();
			}

			GameObject.Find("Molniya").GetComponent<Light>().enabled=false;

			
		}catch {}
	
	}
	
	void FixedUpdate()
	{
		// Refetched each step because new bands add tagged clones and Destroy removes objects.
		simpleObjects = GameObject.FindGameObjectsWithTag("simple_movement");
		if(Global.IS_NOT_PAUSED)
		{
			try{
				// Random.Range(int,int) excludes its upper bound, so only 999 passes, about once
				// per 1000 steps; rand then picks one of 994..999.
				if(Global.IS_SOUND_ON() && Random.Range(0,1000)>998)
				{
					int rand =Random.Range(994,1000);
					if(rand == 996)
					{
						molnTimer = 0.2f;
						GameObject.Find("WolvesSound").GetComponent<AudioSource>().panStereo = Random.Range(-0.99f, 0.99f);
						GameObject.Find("WolvesSound").GetComponent<AudioSource>().Play();
					}
					if(rand == 997)
						GameObject.Find("AuhSound").GetComponent<AudioSource>().Play();
					if(rand == 998)
						GameObject.Find("FliesSound").GetComponent<AudioSource>().Play();
					if(rand == 999)
						GameObject.Find("CricketSound").GetComponent<AudioSource>().Play();
					if(rand == 995)
						GameObject.Find("FliesSound").GetComponent<AudioSource>().Play();
					if(rand == 994)
						GameObject.Find("RainSound").GetComponent<AudioSource>().Play();

				}

				//Molya
				if(molnTimer>0)
				{
					molnTimer+=0.2f;
				}
				// Once started, the counter climbs 0.2 per step: light on below 1, off from 1 to
				// 2, on from 2 to 3, then off and reset past 3, about 15 steps in all.
				if(molnTimer>3f)
				{
					molnTimer = 0;
					GameObject.Find("Molniya").GetComponent<Light>().enabled=false;
				}
				if(molnTimer>0f && molnTimer<1f)
				{
					GameObject.Find("Molniya").GetComponent<Light>().enabled=true;
				}

				if(molnTimer>1f && molnTimer<2f)
				{
					GameObject.Find("Molniya").GetComponent<Light>().enabled=false;
				}

				if(molnTimer>2f && molnTimer<3f)
				{
					GameObject.Find("Molniya").GetComponent<Light>().enabled=true;
				}

			//przestawlyaem odi objekt
				if(dz >GameObject.Find("Plane").transform.position.z)
				{
					dz = GameObject.Find("Plane").transform.position.z-25;
					z1 = 25;
					z2 = 75;
					Initiate();
				}
				if(GameObject.Find("Plane").transform.position.x>40 || GameObject.Find("Plane").transform.position.x<-40  )
				{
					
					GameObject.Find("Plane").transform.position = new Vector3(0,0,50);
				}

				foreach(GameObject o in simpleObjects)
				{

					if(o.transform.position.z>-5f)
					{
					o.transform.position += new Vector3(PlayerMovement.Serfing*-0.05f,0,-0.03f);
					}
					else
					{
						// The Plane is recycled to z 50 with dz back at 40 instead of being
						// destroyed.
						if(o.name!="Plane")
							Destroy (o);
						else
						{
							o.transform.position = new Vector3(0,0,50);
							dz = 40;
						}
					}
				}
				GameObject[] building = GameObject.FindGameObjectsWithTag("building");
				foreach(GameObject o in building)
				{
					o.transform.position += new Vector3(PlayerMovement.Serfing*-0.05f,0,-0.05f);
				}
				Explode.FixedUpdate();
			}catch{}
		}
	}

	void Initiate()
	{
			GameObject[] m_decs_par = GameObject.FindGameObjectsWithTag("dec_par");
			int numline = 5;
			int dxx = 5;
			// Clones are retagged in StandObject2, so later Initiate calls do not find and
			// re-clone earlier clones.
			for(int y =0;y<m_decs_par.Length;y++)
			{
			StandObject2(numline, m_decs_par[y], 0.8f,1.3f, dxx);

			}
	}
	
	void StandObject2(int numline, GameObject obj, float minscale, float maxscale, float dxx)
	{
		
		int numstand=0;
		bool bl = true;
		Quaternion q =  Quaternion.identity;
		GameObject Object;
		
		float scale;
		int diad = 15;
		float charea = 2 * diad / dxx * 2 * diad / dxx;
		if(bl) numline/=1;
		// Loop x walks world z from z1 to z2 and loop z walks world x from x1 to x2, in 5-unit
		// cells: 10 by 6 cells for a 50-unit span.
		for(float x = z1; x < z2; x+=dxx)
		{
			for(float z = x1;z < x2; z+=dxx)
			{
				
				// Each cell has a 6% chance (below numline+1), capped at numline = 5 clones per
				// call, each placed in the inner 10-90% of its cell.
				if(numstand < numline && Random.Range(0,100) < numline+1)
				{
					q.eulerAngles = new Vector3(obj.transform.eulerAngles.x,Random.Range(0,360),obj.transform.eulerAngles.z);
					Object = Instantiate(obj,new Vector3(z + Random.Range(0.1f*dxx , dxx*0.9f),0,x + Random.Range(0.1f*dxx , dxx*0.9f)), q) as GameObject;
					scale = Random.Range(minscale,maxscale);
					Object.transform.localScale = Object.transform.localScale * scale;
					Object.name = obj.name + Object.transform.position.x + "" + Object.transform.position.z ;
					if(Object.tag=="dec_par")
						Object.tag = "simple_movement";
					numstand++;
					
				}

			}
		}
		numstand=0;
		
	}
}

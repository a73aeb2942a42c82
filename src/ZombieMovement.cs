/*
 * Moves a pool of scene objects named Monster1, Monster2 and onward toward the origin along z, one
 * object per entry in the current level's type list. The three static arrays run in parallel by
 * slot and are sized from Global.CUR_LEVEL when the class is first used. Start or RELOAD fills
 * them, and RELOAD has to follow a level change so that the sizes and stats match. While the game
 * is not paused, each fixed step makes living slots walk and steer, lets slots with health at or
 * below zero drift, and recycles every slot that reaches z <= 0.
 */
using UnityEngine;

public class ZombieMovement : MonoBehaviour
{
	public static GameObject[] zombies = new GameObject[Zombie.GET_ZOMBIES_ID_FROM_LEVEL(Global.CUR_LEVEL).Length];
	public static float[] health = new float[Zombie.GET_ZOMBIES_ID_FROM_LEVEL(Global.CUR_LEVEL).Length];
	public static float[] speed = new float[Zombie.GET_ZOMBIES_ID_FROM_LEVEL(Global.CUR_LEVEL).Length];

	private void Start()
	{
		for (int i = 0; i < zombies.Length; i++)
		{
			zombies[i] = GameObject.Find("Monster" + (i + 1).ToString());
			health[i] = Zombie.GET_HELTH(Zombie.GET_ZOMBIES_ID_FROM_LEVEL(Global.CUR_LEVEL)[i], Global.CUR_LEVEL);
			speed[i] = Zombie.GET_SPEED(Zombie.GET_ZOMBIES_ID_FROM_LEVEL(Global.CUR_LEVEL)[i]);
		}
	}

	private void FixedUpdate()
	{
		if (Global.IS_NOT_PAUSED)
		{
			for (int i = 0; i < zombies.Length; i++)
			{
				if (health[i] > 0)
				{
					zombies[i].transform.LookAt(new Vector3(0, zombies[i].transform.position.y, -1));
					if (zombies[i].transform.position.z > 0)
					{
						float toCentre = 0;
						if (zombies[i].transform.position.x > 0.5f)
						{
							toCentre = -0.005f;
						}
						if (zombies[i].transform.position.x < -0.5f)
						{
							toCentre = 0.005f;
						}
						// The forward step is 0.05 plus the type's speed; for type 12 that is 0.05
						// + 0.004 = 0.054 per step. PlayerMovement.Serfing shifts every slot
						// sideways by the same amount, and toCentre pulls x back toward the range
						// of ±0.5.
						zombies[i].transform.position += new Vector3(PlayerMovement.Serfing * -0.05f + toCentre, 0, -0.05f + speed[i] * -1f);
						if (zombies[i].transform.position.x < speed[i] * -0.3f)
						{
							if (zombies[i].transform.position.z < 4)
							{
								zombies[i].GetComponent<Animation>().Play("left");
							}
						}
						if (zombies[i].transform.position.x > speed[i] * 0.3f)
						{
							if (zombies[i].transform.position.z < 4)
							{
								zombies[i].GetComponent<Animation>().Play("right");
							}
						}
					}
					else
					{
						float maxz = 0;
						// maxz starts at 0. If no slot is ahead of the origin, the respawn lands
						// at z = 2; otherwise it lands 2 units behind the farthest slot, which
						// keeps the slots spaced along z.
						for (int j = 0; j < zombies.Length; j++)
						{
							if (zombies[j].transform.position.z > maxz)
							{
								maxz = zombies[j].transform.position.z;
							}
						}
						zombies[i].transform.position = new Vector3(Random.Range(-15f, 15f), 0, maxz + 2);
						zombies[i].GetComponent<Animation>().Play("walk");
						health[i] = Zombie.GET_HELTH(Zombie.GET_ZOMBIES_ID_FROM_LEVEL(Global.CUR_LEVEL)[i], Global.CUR_LEVEL);
					}
				}
				else
				{
					if (zombies[i].transform.position.z > 0)
					{
						zombies[i].transform.position += new Vector3(PlayerMovement.Serfing * -0.05f, 0, -0.05f);
					}
					else
					{
						float maxz = 0;
						for (int j = 0; j < zombies.Length; j++)
						{
							if (zombies[j].transform.position.z > maxz)
							{
								maxz = zombies[j].transform.position.z;
							}
						}
						zombies[i].transform.position = new Vector3(Random.Range(-15f, 15f), 0, maxz + 2);
						zombies[i].GetComponent<Animation>().Play("walk");
						health[i] = Zombie.GET_HELTH(Zombie.GET_ZOMBIES_ID_FROM_LEVEL(Global.CUR_LEVEL)[i], Global.CUR_LEVEL);
					}
				}
			}
		}
	}

	public static void RELOAD()
	{
		// Building new arrays, rather than reusing the old ones, lets a level with a different
		// list length resize them. GameObject.Find returns null for any MonsterN name that has no
		// matching object in the scene.
		zombies = new GameObject[Zombie.GET_ZOMBIES_ID_FROM_LEVEL(Global.CUR_LEVEL).Length];
		health = new float[Zombie.GET_ZOMBIES_ID_FROM_LEVEL(Global.CUR_LEVEL).Length];
		speed = new float[Zombie.GET_ZOMBIES_ID_FROM_LEVEL(Global.CUR_LEVEL).Length];
		for (int i = 0; i < zombies.Length; i++)
		{
			zombies[i] = GameObject.Find("Monster" + (i + 1).ToString());
			health[i] = Zombie.GET_HELTH(Zombie.GET_ZOMBIES_ID_FROM_LEVEL(Global.CUR_LEVEL)[i], Global.CUR_LEVEL);
			speed[i] = Zombie.GET_SPEED(Zombie.GET_ZOMBIES_ID_FROM_LEVEL(Global.CUR_LEVEL)[i]);
		}
	}
}

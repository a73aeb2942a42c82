/*
 * Static lookup tables for enemy stats and wave makeup. GET_ZOMBIES_ID_FROM_LEVEL gives the type
 * IDs for a level, and each slot's ID is then passed to GET_HELTH, together with the level, and to
 * GET_SPEED. An unknown ID yields zero for both stats, and an unknown level yields an empty list.
 */
using UnityEngine;

public static class Zombie
{
	/// <summary>
	/// Base health comes from the type ID and is then multiplied by a per-level factor. For
	/// example, type 8 on level 4 gives 60 * 6 = 360. Level 1, and any level outside 2 to 15, keeps
	/// the base value unscaled.
	/// </summary>
	public static float GET_HELTH(int ZOMBIE_ID, int LEVEL)
	{
		float health = 0f;
		// Types 0 to 5 share one base value. An ID outside 0 to 14 matches no branch and returns
		// 0.
		if (ZOMBIE_ID >= 0 && ZOMBIE_ID < 6)
		{
			health = 40;
		}
		if (ZOMBIE_ID == 6)
		{
			health = 50;
		}
		if (ZOMBIE_ID == 7)
		{
			health = 50;
		}
		if (ZOMBIE_ID == 8)
		{
			health = 60;
		}
		if (ZOMBIE_ID == 9)
		{
			health = 70;
		}
		if (ZOMBIE_ID == 10)
		{
			health = 200;
		}
		if (ZOMBIE_ID == 11)
		{
			health = 210;
		}
		if (ZOMBIE_ID == 12)
		{
			health = 250;
		}
		if (ZOMBIE_ID == 13)
		{
			health = 150;
		}
		if (ZOMBIE_ID == 14)
		{
			health = 550;
		}
		if (LEVEL == 2)
		{
			health *= 2;
		}
		if (LEVEL == 3)
		{
			health *= 4;
		}
		if (LEVEL == 4)
		{
			health *= 6;
		}
		if (LEVEL == 5)
		{
			health *= 8;
		}
		// The factor grows by 2 per level, except at this step, where it jumps from 8 at level 5
		// to 12.
		if (LEVEL == 6)
		{
			health *= 12;
		}
		if (LEVEL == 7)
		{
			health *= 14;
		}
		if (LEVEL == 8)
		{
			health *= 16;
		}
		if (LEVEL == 9)
		{
			health *= 18;
		}
		if (LEVEL == 10)
		{
			health *= 20;
		}
		if (LEVEL == 11)
		{
			health *= 22;
		}
		if (LEVEL == 12)
		{
			health *= 24;
		}
		if (LEVEL == 13)
		{
			health *= 26;
		}
		if (LEVEL == 14)
		{
			health *= 28;
		}
		if (LEVEL == 15)
		{
			health *= 30;
		}
		return health;
	}

	public static float GET_SPEED(int ZOMBIE_ID)
	{
		float speed = 0f;
		if (ZOMBIE_ID >= 0 && ZOMBIE_ID < 6)
		{
			speed = 0.001f;
		}
		if (ZOMBIE_ID == 6)
		{
			speed = 0.002f;
		}
		if (ZOMBIE_ID == 7)
		{
			speed = 0.003f;
		}
		if (ZOMBIE_ID == 8)
		{
			speed = 0.003f;
		}
		if (ZOMBIE_ID == 9)
		{
			speed = 0.002f;
		}
		if (ZOMBIE_ID == 10)
		{
			// This is the only negative speed. ZombieMovement subtracts speed from each step's z
			// change, so this type advances more slowly than the base step of 0.05: 0.05 - 0.002 =
			// 0.048.
			speed = -0.002f;
		}
		if (ZOMBIE_ID == 11)
		{
			speed = 0.005f;
		}
		if (ZOMBIE_ID == 12)
		{
			speed = 0.004f;
		}
		if (ZOMBIE_ID == 13)
		{
			speed = 0.003f;
		}
		if (ZOMBIE_ID == 14)
		{
			speed = 0.004f;
		}
		return speed;
	}

	public static int[] GET_ZOMBIES_ID_FROM_LEVEL(int LEVEL)
	{
		// Every listed level has exactly ten entries, and that count sets how many Monster objects
		// ZombieMovement looks up. Any other level leaves this array empty.
		int[] zombies = new int[0];
		if (LEVEL == 1)
		{
			zombies = new int[]
			{
				0, 1, 2, 0, 1, 2, 0, 1, 2, 0
			};
		}
		if (LEVEL == 2)
		{
			zombies = new int[]
			{
				0, 1, 7, 0, 1, 7, 0, 1, 7, 0
			};
		}
		if (LEVEL == 3)
		{
			zombies = new int[]
			{
				5, 6, 7, 5, 6, 7, 5, 6, 7, 5
			};
		}
		if (LEVEL == 4)
		{
			zombies = new int[]
			{
				4, 5, 6, 8, 4, 5, 6, 8, 4, 5
			};
		}
		if (LEVEL == 5)
		{
			zombies = new int[]
			{
				7, 5, 6, 8, 7, 5, 6, 8, 7, 5
			};
		}
		if (LEVEL == 6)
		{
			zombies = new int[]
			{
				9, 5, 6, 8, 9, 5, 6, 8, 9, 5
			};
		}
		if (LEVEL == 7)
		{
			zombies = new int[]
			{
				1, 3, 6, 9, 10, 1, 3, 6, 9, 1
			};
		}
		if (LEVEL == 8)
		{
			zombies = new int[]
			{
				4, 5, 6, 8, 10, 4, 5, 6, 8, 5
			};
		}
		if (LEVEL == 9)
		{
			zombies = new int[]
			{
				8, 10, 8, 10, 8, 10, 8, 10, 5, 2
			};
		}
		if (LEVEL == 10)
		{
			zombies = new int[]
			{
				12, 11, 8, 12, 11, 8, 12, 10, 5, 2
			};
		}
		if (LEVEL == 11)
		{
			zombies = new int[]
			{
				1, 2, 8, 11, 12, 1, 2, 8, 11, 2
			};
		}
		if (LEVEL == 12)
		{
			zombies = new int[]
			{
				4, 6, 7, 9, 13, 4, 6, 7, 9, 2
			};
		}
		if (LEVEL == 13)
		{
			zombies = new int[]
			{
				4, 6, 7, 11, 13, 4, 6, 7, 11, 2
			};
		}
		if (LEVEL == 14)
		{
			zombies = new int[]
			{
				1, 8, 11, 12, 14, 1, 8, 11, 12, 14
			};
		}
		if (LEVEL == 15)
		{
			zombies = new int[]
			{
				1, 8, 11, 12, 14, 1, 8, 11, 12, 14
			};
		}
		return zombies;
	}
}

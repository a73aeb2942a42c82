using UnityEngine;

public static class Zombie
{
	public static float GET_HELTH(int ZOMBIE_ID, int LEVEL)
	{
		float heltha = 0f;
		if (ZOMBIE_ID >= 0 && ZOMBIE_ID < 6)
		{
			heltha = 40;
		}
		if (ZOMBIE_ID == 6)
		{
			heltha = 50;
		}
		if (ZOMBIE_ID == 7)
		{
			heltha = 50;
		}
		if (ZOMBIE_ID == 8)
		{
			heltha = 60;
		}
		if (ZOMBIE_ID == 9)
		{
			heltha = 70;
		}
		if (ZOMBIE_ID == 10)
		{
			heltha = 200;
		}
		if (ZOMBIE_ID == 11)
		{
			heltha = 210;
		}
		if (ZOMBIE_ID == 12)
		{
			heltha = 250;
		}
		if (ZOMBIE_ID == 13)
		{
			heltha = 150;
		}
		if (ZOMBIE_ID == 14)
		{
			heltha = 550;
		}
		if (LEVEL == 2)
		{
			heltha *= 2;
		}
		if (LEVEL == 3)
		{
			heltha *= 4;
		}
		if (LEVEL == 4)
		{
			heltha *= 6;
		}
		if (LEVEL == 5)
		{
			heltha *= 8;
		}
		if (LEVEL == 6)
		{
			heltha *= 12;
		}
		if (LEVEL == 7)
		{
			heltha *= 14;
		}
		if (LEVEL == 8)
		{
			heltha *= 16;
		}
		if (LEVEL == 9)
		{
			heltha *= 18;
		}
		if (LEVEL == 10)
		{
			heltha *= 20;
		}
		if (LEVEL == 11)
		{
			heltha *= 22;
		}
		if (LEVEL == 12)
		{
			heltha *= 24;
		}
		if (LEVEL == 13)
		{
			heltha *= 26;
		}
		if (LEVEL == 14)
		{
			heltha *= 28;
		}
		if (LEVEL == 15)
		{
			heltha *= 30;
		}
		return heltha;
	}

	public static float GET_SPEED(int ZOMBIE_ID)
	{
		float helthb = 0f;
		if (ZOMBIE_ID >= 0 && ZOMBIE_ID < 6)
		{
			helthb = 0.001f;
		}
		if (ZOMBIE_ID == 6)
		{
			helthb = 0.002f;
		}
		if (ZOMBIE_ID == 7)
		{
			helthb = 0.003f;
		}
		if (ZOMBIE_ID == 8)
		{
			helthb = 0.003f;
		}
		if (ZOMBIE_ID == 9)
		{
			helthb = 0.002f;
		}
		if (ZOMBIE_ID == 10)
		{
			helthb = -0.002f;
		}
		if (ZOMBIE_ID == 11)
		{
			helthb = 0.005f;
		}
		if (ZOMBIE_ID == 12)
		{
			helthb = 0.004f;
		}
		if (ZOMBIE_ID == 13)
		{
			helthb = 0.003f;
		}
		if (ZOMBIE_ID == 14)
		{
			helthb = 0.004f;
		}
		return helthb;
	}

	public static int[] GET_ZOMBIES_ID_FROM_LEVEL(int LEVEL)
	{
		int[] zombiesa = new int[0];
		if (LEVEL == 1)
		{
			zombiesa = new int[]
			{
				0, 1, 2, 0, 1, 2, 0, 1, 2, 0
			};
		}
		if (LEVEL == 2)
		{
			zombiesa = new int[]
			{
				0, 1, 7, 0, 1, 7, 0, 1, 7, 0
			};
		}
		if (LEVEL == 3)
		{
			zombiesa = new int[]
			{
				5, 6, 7, 5, 6, 7, 5, 6, 7, 5
			};
		}
		if (LEVEL == 4)
		{
			zombiesa = new int[]
			{
				4, 5, 6, 8, 4, 5, 6, 8, 4, 5
			};
		}
		if (LEVEL == 5)
		{
			zombiesa = new int[]
			{
				7, 5, 6, 8, 7, 5, 6, 8, 7, 5
			};
		}
		if (LEVEL == 6)
		{
			zombiesa = new int[]
			{
				9, 5, 6, 8, 9, 5, 6, 8, 9, 5
			};
		}
		if (LEVEL == 7)
		{
			zombiesa = new int[]
			{
				1, 3, 6, 9, 10, 1, 3, 6, 9, 1
			};
		}
		if (LEVEL == 8)
		{
			zombiesa = new int[]
			{
				4, 5, 6, 8, 10, 4, 5, 6, 8, 5
			};
		}
		if (LEVEL == 9)
		{
			zombiesa = new int[]
			{
				8, 10, 8, 10, 8, 10, 8, 10, 5, 2
			};
		}
		if (LEVEL == 10)
		{
			zombiesa = new int[]
			{
				12, 11, 8, 12, 11, 8, 12, 10, 5, 2
			};
		}
		if (LEVEL == 11)
		{
			zombiesa = new int[]
			{
				1, 2, 8, 11, 12, 1, 2, 8, 11, 2
			};
		}
		if (LEVEL == 12)
		{
			zombiesa = new int[]
			{
				4, 6, 7, 9, 13, 4, 6, 7, 9, 2
			};
		}
		if (LEVEL == 13)
		{
			zombiesa = new int[]
			{
				4, 6, 7, 11, 13, 4, 6, 7, 11, 2
			};
		}
		if (LEVEL == 14)
		{
			zombiesa = new int[]
			{
				1, 8, 11, 12, 14, 1, 8, 11, 12, 14
			};
		}
		if (LEVEL == 15)
		{
			zombiesa = new int[]
			{
				1, 8, 11, 12, 14, 1, 8, 11, 12, 14
			};
		}
		return zombiesa;
	}
}

/*
 * Static lookup tables for perks keyed by ids 1 to 7: display name, description, and price in
 * silver and in gold. Any other id yields " " or 0.
 */
using UnityEngine;

public static class Perks
{
	/// <summary>
	/// Ids 1, 2 and 4 match the Global.PERKNUM1/PERKNUM2 checks in PlayerMovement: health refill,
	/// periodic money bonus and faster steering.
	/// </summary>
	public static string GET_NAME(int VALUE)
	{
		if(VALUE ==1)
		{
			return "SECOND CHANCE";
		}
		if(VALUE ==2)
		{
			return "BONUS MAGNET";
		}
		if(VALUE ==3)
		{
			return "DOUBLE DAMAGE";
		}
		if(VALUE ==4)
		{
			return "DODGER";
		}
		if(VALUE ==5)
		{
			return "1000m START";
		}
		if(VALUE ==6)
		{
			return "3000m START";
		}
		if(VALUE ==7)
		{
			return "5000m START";
		}
		return " ";
	}
	public static string GET_DISCRIPTION(int VALUE)
	{
		if(VALUE ==1)
		{
			return "Health recover after the death";
		}
		if(VALUE ==2)
		{
			return "Bonus Perk";
		}
		if(VALUE ==3)
		{
			return "You inflict double damage";
		}
		if(VALUE ==4)
		{
			return "You move more nimbly";
		}
		if(VALUE ==5)
		{
			return "You start from 1000 meters";
		}
		if(VALUE ==6)
		{
			return "You start from 3000 meters";
		}
		if(VALUE ==7)
		{
			return "You start from 5000 meters";
		}
		return " ";
	}

	/// <summary>
	/// Silver prices run from 600 to 10000 times the gold price of the same id; for example, id 7
	/// costs 500000 silver against 50 gold.
	/// </summary>
	public static int GET_COST_SILVER(int VALUE)
	{
		if(VALUE ==1)
		{
			return 6000;
		}
		if(VALUE ==2)
		{
			return 5000;
		}
		if(VALUE ==3)
		{
			return 20000;
		}
		if(VALUE ==4)
		{
			return 2000;
		}
		if(VALUE ==5)
		{
			return 10000;
		}
		if(VALUE ==6)
		{
			return 50000;
		}
		if(VALUE ==7)
		{
			return 500000;
		}
		return 0;
	}
	
	
	
	public static int GET_COST_GOLD(int VALUE)
	{
		
		if(VALUE ==1)
		{
			return 10;
		}
		if(VALUE ==2)
		{
			return 8;
		}
		if(VALUE ==3)
		{
			return 30;
		}
		if(VALUE ==4)
		{
			return 3;
		}
		if(VALUE ==5)
		{
			return 15;
		}
		if(VALUE ==6)
		{
			return 30;
		}
		if(VALUE ==7)
		{
			return 50;
		}
		return 0;
	}
}

/*
 * Moves the flame to the given position, bursts three particle emitters, and kills every living
 * zombie inside a square around it, playing one of six randomly chosen sounds for each kill. The
 * payout per kill grows with how many zombies fell in the same blast, and both the message and the
 * money scale with the current level.
 */
using UnityEngine;

public static class Explode {

	static GameObject Flame, ExplodeLight, InnerCore, OuterCore, Sparks;

	public static void Bang(Vector3 Position) {
		Flame = GameObject.Find("Flame");
		ExplodeLight = GameObject.Find("Lightsource");
		InnerCore = GameObject.Find("InnerCore");
		OuterCore = GameObject.Find("OuterCore");
		Sparks = GameObject.Find("Sparks");

		Flame.transform.position = Position;

		InnerCore.GetComponent<ParticleEmitter>().Emit(30);
		OuterCore.GetComponent<ParticleEmitter>().Emit(30);
		Sparks.GetComponent<ParticleEmitter>().Emit(30);

		int killed = 0;
		
		for (int i = 0; i < ZombieMovement.zombies.Length; i++) {
			float ox = ZombieMovement.zombies[i].transform.position.x;
			float oz = ZombieMovement.zombies[i].transform.position.z;

			// The bounds are strict and cover x and z only, ignoring height; the health check
			// skips zombies that are already down, so a later blast cannot count them again.
			if (ox > Position.x - 5 && ox < Position.x + 5 &&
			oz > Position.z - 5 && oz < Position.z + 5 &&
			ZombieMovement.health[i] > 0) {
				GameObject.Find("ar" + Random.Range(1,7).ToString()).GetComponent<AudioSource>().Play();
				ZombieMovement.zombies[i].GetComponent<Animation>().Play("fall");
				ZombieMovement.health[i] = 0;
				Global.killedMonsters++;
				killed++;
			}
		}

		if (killed == 1) {
			Interface.SetMessage("One Kill! +" + (50*Global.CUR_LEVEL).ToString() + "$");
		}

		// The multiplier rises by 0.1 per extra kill and caps at 2.0 from 11 kills on. For
		// example, 3 kills at level 2 pay 3 × 60 × 2 = 360$, and no kills pay nothing and show no
		// message.
		float mp = 1.0f;

		if (killed == 2) { mp = 1.1f; }
		if (killed == 3) { mp = 1.2f; }
		if (killed == 4) { mp = 1.3f; }
		if (killed == 5) { mp = 1.4f; }
		if (killed == 6) { mp = 1.5f; }
		if (killed == 7) { mp = 1.6f; }
		if (killed == 8) { mp = 1.7f; }
		if (killed == 9) { mp = 1.8f; }
		if (killed == 10) { mp = 1.9f; }
		if (killed > 10) { mp = 2.0f; }

		if (killed == 2) { Interface.SetMessage("Double Kill! +" + (killed * (int)(50.0f * mp) * Global.CUR_LEVEL).ToString() + "$"); }
		if (killed > 2) { Interface.SetMessage(killed.ToString() + " Kills! +" + (killed * (int)(50.0f * mp) * Global.CUR_LEVEL).ToString() + "$"); }

		Global.ADD_MONEY(killed * (int)(50.0f * mp * Global.CUR_LEVEL));

		GameObject.Find("Grenade").GetComponent<AudioSource>().Play();
	}
	
	public static void FixedUpdate () {
		// Flame is assigned only in Bang, so this must be called after a Bang; each call drifts
		// the flame -0.05 on z and -0.05 times Serfing on x.
		Flame.transform.position += new Vector3(PlayerMovement.Serfing * -0.05f, 0, -0.05f);
	}
	
}

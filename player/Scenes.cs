/*
 * Builds each scene's objects when Engine loads it. The menu, new-level and death screens are each
 * one object with their script. The fifteen level names share one layout: a camera, ten monsters
 * with hit boxes, tagged scenery and a Scripts object that carries the level behaviours.
 */
using UnityEngine;

/// <summary>
/// Registers each scene with the scripts it runs and the few objects whose structure the scripts
/// rely on; every other object a script looks up is made blank by the engine.
/// </summary>
public static class Scenes {

	public static void Register() {
		Engine.Register("MainMenu", () => new GameObject("MainMenu").AddComponent<MainMenu>());
		// 1lvl to 15lvl all build the same layout, and Player.Show treats any scene ending in lvl
		// as a level and reads Monster1 to Monster10 from it.
		for (int n = 1; n <= 15; n++)
			Engine.Register(n + "lvl", Level);
		Engine.Register("NewLevel", () => new GameObject("NewLevel").AddComponent<NewLevel>());
		Engine.Register("Death", () => new GameObject("Death").AddComponent<Dying>());
	}

	static void Level() {
		new GameObject("Person").AddComponent<Camera>();
		for (int i = 1; i <= 10; i++) {
			GameObject monster = new GameObject("Monster" + i);
			// Monsters stand in five lanes from x -4 to 4, two apart in depth: Monster1 at (-2, 0,
			// 10), Monster3 at (2, 0, 14), Monster5 at (-4, 0, 18) and Monster10 at (-4, 0, 28).
			monster.transform.position = new Vector3((i % 5 - 2) * 2f, 0, 8 + 2 * i);
			GameObject hitBox = new GameObject("HitBox" + i);
			// The box is a child, so its world position is the monster's plus (0, 1, 0) and it
			// moves with the monster.
			hitBox.transform.parent = monster.transform;
			hitBox.transform.localPosition = new Vector3(0, 1, 0);
			hitBox.AddComponent<attacdetect>();
			Collider box = hitBox.AddComponent<Collider>();
			box.isTrigger = true;
			box.size = new Vector3(1, 2, 1);
		}
		GameObject target = new GameObject("target");
		target.AddComponent<Collider>();
		target.transform.position = new Vector3(0, -10, 0);
		new GameObject("Plane") { tag = "simple_movement" }.transform.position = new Vector3(0, 0, 50);
		new GameObject("Tree") { tag = "dec_par" }.transform.position = new Vector3(0, 0, -100);
		new GameObject("House") { tag = "building" }.transform.position = new Vector3(12, 0, 30);

		GameObject scripts = new GameObject("Scripts");
		scripts.AddComponent<PlayerMovement>();
		scripts.AddComponent<ZombieMovement>();
		scripts.AddComponent<Shooting>();
		scripts.AddComponent<Interface>();
		scripts.AddComponent<Movement>();
	}
}

using System;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// The console player: starts the game at "MainMenu", reads one command a line and prints what is
/// on the screen after each. PlayerPrefs live in a file in the working folder.
/// </summary>
public static class Player {

	public static void Main() {
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		PlayerPrefs.Load("playerprefs.txt");
		Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Console.Write(Run(line));
		PlayerPrefs.Save();
	}

	public static void Start() {
		Scenes.Register();
		Engine.Load("MainMenu");
	}

	/// <summary>Carries out one command and returns the screen.</summary>
	public static string Run(string command) {
		string[] w = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return Show();
		switch (w[0]) {
		case "wait":
			Steps(int.Parse(w[1]));
			break;
		case "tap":
			Vector2 point = Point(w[1], w[2]);
			Input.Hold(point);
			Steps(w.Length > 3 ? int.Parse(w[3]) : 1);
			Input.Hold(null);
			break;
		case "swipe":
			Vector2 from = Point(w[1], w[2]), to = Point(w[3], w[4]);
			int n = int.Parse(w[5]);
			for (int i = 0; i < n && !Engine.quit; i++) {
				float k = n > 1 ? i / (n - 1f) : 1;
				Input.Hold(new Vector2(from.x + (to.x - from.x) * k, from.y + (to.y - from.y) * k));
				Engine.Step();
			}
			Input.Hold(null);
			break;
		case "key":
			KeyCode key = Enum.Parse<KeyCode>(w[1], true);
			Input.Hold(key, true);
			Steps(w.Length > 2 ? int.Parse(w[2]) : 1);
			Input.Hold(key, false);
			break;
		case "tilt":
			Input.acceleration = new Vector3(float.Parse(w[1], CultureInfo.InvariantCulture), 0, 0);
			break;
		default:
			return "unknown command: " + command + "\n";
		}
		return Show();
	}

	static void Steps(int count) {
		for (int i = 0; i < count && !Engine.quit; i++)
			Engine.Step();
	}

	/// <summary>X% across and Y% down from the top left, in Unity's pixels from the bottom left.</summary>
	static Vector2 Point(string x, string y) =>
		new Vector2(float.Parse(x, CultureInfo.InvariantCulture) * Screen.width / 100, (100 - float.Parse(y, CultureInfo.InvariantCulture)) * Screen.height / 100);

	/// <summary>The scene, its enabled texts and textures, and in a level each monster's point on the screen.</summary>
	public static string Show() {
		StringBuilder screen = new StringBuilder("== " + Engine.scene + (Engine.quit ? " (quit)" : "") + "\n");
		foreach (GameObject o in Engine.objects) {
			foreach (Component c in o.components.ToArray()) {
				if (c is GUIText text && text.enabled)
					screen.Append(o.name + ": " + text.text + "\n");
				if (c is GUITexture texture && texture.enabled)
					screen.Append("[" + o.name + "] " + texture.texture.name + "\n");
			}
		}
		if (Engine.scene.EndsWith("lvl") && Camera.main != null)
			for (int i = 1; i <= 10; i++) {
				GameObject monster = GameObject.Find("Monster" + i);
				Vector3 p = Camera.main.WorldToScreenPoint(monster.transform.position + new Vector3(0, 1, 0));
				screen.Append(string.Format(CultureInfo.InvariantCulture, "{0} {1:0}% {2:0}% {3}\n",
					monster.name, p.x * 100 / Screen.width, 100 - p.y * 100 / Screen.height, monster.GetComponent<Animation>().clip));
			}
		return screen.ToString();
	}
}

/*
 * Records the finished run's distance (truncated to whole metres) and kills, both as the last run
 * and added to the totals, and shows them in text a tenth of the screen height; each physics step
 * then sways the camera and returns to the main menu on Escape or any touch.
 */
using UnityEngine;

public class Dying : MonoBehaviour {

	float cycle;

	void Start () {
		Global.SET_LAST_RAN((int)Global.METRES);
		Global.SET_LAST_KILL(Global.killedMonsters);

		Global.ADD_TOTAL_RAN((int)Global.METRES);
		Global.ADD_TOTAL_KILL(Global.killedMonsters);

		GameObject.Find("TotalKill").GetComponent<GUIText>().fontSize = Screen.height / 10;
		GameObject.Find("TotalRun").GetComponent<GUIText>().fontSize = Screen.height / 10;

		GameObject.Find("TotalKill").GetComponent<GUIText>().text = Global.killedMonsters.ToString();
		GameObject.Find("TotalRun").GetComponent<GUIText>().text = ((int)Global.METRES).ToString();
	}

	void FixedUpdate () {
		// The phase wraps once it passes 2π, after about 629 steps, so the sine sway repeats
		// indefinitely.
		cycle += 0.01f;

		if (cycle > 2 * Mathf.PI) {
			cycle = 0;
		}

		GameObject.Find("Camera").transform.Rotate(new Vector3(0.1f, 0, 1), Mathf.Sin(cycle)/100);

		if (Input.GetKey(KeyCode.Escape) || Input.touchCount > 0) {
			Application.LoadLevel("MainMenu");
		}
	}
	
}

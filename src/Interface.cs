/*
 * Drives the in-game HUD. Start sizes and caches the text objects, FixedUpdate copies the ammo,
 * distance, grenade, medkit and money counts into them, and OnGUI draws invisible buttons for
 * buying ammo, throwing grenades, healing, pausing and quitting. When Global.IS_NOT_PAUSED is
 * false, the counters stop refreshing, the pause overlay shows, and only the pause and quit
 * buttons respond.
 */
using UnityEngine;

public class Interface : MonoBehaviour {

	/// <summary>
	/// 0 means no message is showing. SetMessage sets 20 and each unpaused fixed step adds 20, so
	/// the message clears once the value passes 1500, 75 steps later.
	/// </summary>
	public static float MessageTimer = 0;

	private GameObject Amo;
	private GameObject addAmo;
	private GameObject Metres;
	private GameObject Grenades;
	private GameObject Health;
	private GameObject Money;
	private GameObject Message;
	private GameObject Pause;
	private GameObject PauseScreen;
	private GameObject PauseMainMenu;

	// Use this for initialization
	void Start () 
	{
		// Integer division scales fonts to the screen: a 720-pixel height gives 36 for the
		// distance and 48 for the counters.
		GameObject.Find ("Metres").GetComponent<GUIText>().fontSize = Screen.height/20;
		GameObject.Find ("Grenades").GetComponent<GUIText>().fontSize = Screen.height/15;
		GameObject.Find ("Health").GetComponent<GUIText>().fontSize = Screen.height/15;
		GameObject.Find ("Amo").GetComponent<GUIText>().fontSize = Screen.height/15;
		GameObject.Find ("AddAmo").GetComponent<GUIText>().fontSize = Screen.height/25;
		GameObject.Find ("MONEY").GetComponent<GUIText>().fontSize = Screen.height/15;

		Amo = GameObject.Find ("Amo");
		addAmo = GameObject.Find ("AddAmo");
		Metres = GameObject.Find ("Metres");
		Grenades = GameObject.Find ("Grenades");
		Health = GameObject.Find ("Health");
		Money = GameObject.Find ("MONEY");
		Message = GameObject.Find ("Message");
		Pause = GameObject.Find ("PAUSE");
		PauseScreen = GameObject.Find ("PAUSESCREEN");
		PauseMainMenu = GameObject.Find ("PAUSEMAINMENU");

		Message.GetComponent<GUIText> ().fontSize = Screen.height / 10;
		Pause.GetComponent<GUIText> ().fontSize = Screen.height / 10;

	}
	
	void FixedUpdate () 
	{
		if (Global.IS_NOT_PAUSED) 
		{
			Amo.GetComponent<GUIText> ().text = Shooting.bulletNumber.ToString();
			addAmo.GetComponent<GUIText> ().text = Global.addAmo.ToString() + "/";
			// Rounds to whole metres, pads to two digits and groups thousands, so 1234.6 shows as
			// 1,235m and 5.2 as 05m.
			Metres.GetComponent<GUIText> ().text = Global.METRES.ToString ("###,00") + "m";
			Grenades.GetComponent<GUIText> ().text = Global.Grenades.ToString ();
			Health.GetComponent<GUIText> ().text = Global.Medkits.ToString ();

			// This block is skipped while paused, so a message stays on screen until play resumes.
			if (MessageTimer > 0) {
				MessageTimer+=20;
			}
			if (MessageTimer > 1500) {
				MessageTimer = 0;
			}

			Money.GetComponent<GUIText> ().text = Global.GET_MONEY ().ToString () + "$";

			if (MessageTimer > 0) {
				Message.GetComponent<GUIText> ().enabled = true;
			} else {
				GameObject.Find ("Message").GetComponent<GUIText> ().enabled = false;
			}

			Pause.GetComponent<GUIText> ().enabled = false;
			PauseScreen.GetComponent<GUITexture> ().enabled = false;
			PauseMainMenu.GetComponent<GUITexture> ().enabled = false;
		} 
		else 
		{
			Pause.GetComponent<GUIText> ().enabled = true;
			PauseScreen.GetComponent<GUITexture> ().enabled = true;
			PauseMainMenu.GetComponent<GUITexture> ().enabled = true;
		}
	}

	void OnGUI()
	{
		// A fully transparent color leaves the buttons below invisible but still clickable.
		GUI.color = new Color (0, 0, 0, 0);
		if (Global.IS_NOT_PAUSED) 
		{
			if (GUI.Button(new Rect(Screen.width*0.846f,0,Screen.width*0.14f,Screen.height*0.18f), "fghfgh"))
			{
				// Money is checked first because ADD_MONEY itself would let the balance go
				// negative.
				if (Global.GET_MONEY() >= Weapon.AMO_COST)
				{
					Shooting.RecoverAmo();
					Global.ADD_MONEY(Weapon.AMO_COST*-1);
					SetMessage("-" + Weapon.AMO_COST.ToString() + "$");
				} 
				else
				{
					SetMessage("Not Enough Money!");
				}
			}
			
			if (GUI.Button(new Rect(Screen.width*0.57f,0,Screen.width*0.12f,Screen.height*0.12f), "fghfgh"))
			{
				if (Global.Grenades > 0) {
					// The grenade count drops only after Bang is called with a random z between 4
					// and 6.
					Explode.Bang (new Vector3(0, 0, Random.Range(4f, 6f)));
					Global.Grenades -= 1;
				} else {
					SetMessage("You Have No Grenades!");
				}
			}
			
			if (GUI.Button(new Rect(Screen.width*0.7f,0,Screen.width*0.14f,Screen.height*0.12f), "fghfgh"))
			{
				if (Global.Medkits > 0) {
					PlayerMovement.RecoverHealth();
					Global.Medkits -= 1;
				} else {
					SetMessage("You Have No Medicaments!");
				}
			}
		}
		
		// Drawn outside the pause check, so the same button both pauses and resumes.
		if (GUI.Button(new Rect(Screen.width*0.01f,0,Screen.width*0.05f,Screen.height*0.1f), "fghfgh"))
		{
			Global.IS_NOT_PAUSED = !Global.IS_NOT_PAUSED;
		}

		// Hit-tested only while paused. It loads the "Death" scene instead of resuming play.
		if (!Global.IS_NOT_PAUSED && GUI.Button(new Rect(Screen.width*0.3f,Screen.height*0.7f,Screen.width*0.4f,Screen.height*0.2f), "fghfgh"))
		{
			Application.LoadLevel("Death");
		}
	}

	/// <summary>
	/// Restarts the timer every call, so a new message replaces the old one and gets the full
	/// duration.
	/// </summary>
	public static void SetMessage(string MessageText)
	{
		GameObject.Find ("Message").GetComponent<GUIText> ().text = MessageText;
		MessageTimer = 20;
	}

}

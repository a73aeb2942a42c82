/*
 * Runs the game's touch-driven main menu as a state machine: the State value decides which scene
 * GUITexture and GUIText objects OnGUI shows and which tap zones it tests on each pass. Start
 * grants first-run currency, loads the saved weapon and perks, hides every panel and subscribes to
 * Google Play billing callbacks. FixedUpdate counts down the shared delay and slideTimer counters
 * and refreshes the balance labels. OnGUI reads the first touch through touch and Slide, converts
 * zones with Width and Height, and moves between the play, weapon-shop, gold-shop, weapon-browser,
 * perk, results, options and help screens, spending money or gold through Global. Starting a run
 * sets static game state and has StartLevel load a level scene asynchronously while a progress bar
 * is drawn.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The menu keeps its own screen state in the private fields below, while balances, perks, weapons
/// and settings are read and written through static members of Global.
/// </summary>
public class MainMenu : MonoBehaviour {
	/// <summary>
	/// Handle of the scene load started by StartLevel. It stays null until then, and OnGUI reads
	/// its progress only once isLoading is set, which StartLevel does right after assigning it.
	/// </summary>
	private AsyncOperation async;

	/// <summary>
	/// Set once a level load has begun. From then on every OnGUI pass shows the preloader texture
	/// and draws the progress bar; nothing in this class clears it.
	/// </summary>
	public bool isLoading = false;

	
	/// <summary>
	/// Screens of the menu. Each OnGUI pass enables the objects of the current state and disables
	/// those of the others. nepku_xyepku is the state in which the perk list is shown, and USEPERK
	/// and BUYPERK are the panels for one chosen perk.
	/// </summary>
	private enum State {
		Start = 0,
		Play,
		Weapon,
		Results,
		Options,
		ByGold,
		YouDontHave,
		YouDontHaveSilver,
		AllWeapons,
		nepku_xyepku,
		USEPERK,
		BUYPERK,
		HELP
	};
	/// <summary>
	/// Shared input lock. FixedUpdate lowers it by 20 every fixed step, and nearly every tap
	/// handler needs it at 0 or below before raising it again. So 500 blocks taps for 25 fixed
	/// steps, 1000 for 50, and the 50000 set when a run starts for 2500. OnGUI runs several times
	/// per frame and the finger stays down, so this lock is what stops one tap from firing on every
	/// pass or from hitting a button in the same area on the next screen.
	/// </summary>
	private float delay = 1000f;
	private State state = State.Play;
	/// <summary>
	/// Raw touch position, with its origin at the bottom left, recorded by Slide when it arms a
	/// swipe; later positions are compared against it.
	/// </summary>
	private Vector2 sliderVector = Vector2.zero;
	/// <summary>
	/// Index of the weapon shown in the weapon shop, kept within 0–18. weap_in_wb_max is the count,
	/// so the swipe clamp uses weap_in_wb_max − 1 while the arrow buttons compare with 18 directly.
	/// Both must change together with the picture tables if the weapon list changes.
	/// </summary>
	private int weap_in_wb = 0;
	private int weap_in_wb_max = 19;
	/// <summary>
	/// Working copies of the sound and music settings on the options screen. They are reloaded from
	/// Global whenever the options tab opens and are written back only by the apply button, so
	/// toggles that are not applied are dropped.
	/// </summary>
	private bool is_sound_on = true;
	private bool is_music_on = true;
	/// <summary>
	/// Control choice on the options screen. 0 shows the tilt texture and is saved as accelerometer
	/// on; 1 shows the other texture and saves it off. Every change wraps within 0–1.
	/// </summary>
	private int control = 0;
	/// <summary>
	/// Modal flag, raised while a not-enough-gold or not-enough-money panel is open. Every handler
	/// that tests !isPos, including the whole left menu column, ignores taps until the panel is
	/// closed and clears the flag.
	/// </summary>
	private bool isPos = false;
	/// <summary>
	/// Swipe window counter. Slide arms it and FixedUpdate lowers it by 20 per step; see Slide for
	/// the timing.
	/// </summary>
	private float slideTimer = 0f;
	/// <summary>
	/// Index 0–18 browsed on the AllWeapons screen. It is seeded from Global.CURRENT_WEAPON when
	/// the screen opens and copied back only on confirm.
	/// </summary>
	private int weapon_choosen = 0;
	/// <summary>
	/// Which equipped perk slot, 1 or 2, the perk screens will fill. It is set by the two slot
	/// buttons on the play screen.
	/// </summary>
	private int PerkSlot = 1;
	/// <summary>
	/// Perk number 1–7 picked on the perk list and shown on the use or buy panel.
	/// </summary>
	private int ChousenPerk = 0;

	/// <summary>
	/// Prepares the menu once. It grants the starter balance, loads saved choices, hides every
	/// panel, sizes the text to the screen, hooks the billing callbacks and then opens the play
	/// screen.
	/// </summary>
	void Start () {
		// First-run grant, given only when money is 0 and the 'preset' flag is unset (PlayerPrefs
		// returns 0 for a missing key). Setting the flag to 1 stops a later zero balance from
		// being refilled to 3000 money and 50 gold.
		if ((Global.GET_MONEY () == 0) && (PlayerPrefs.GetInt ("preset") < 1))
		{
			Global.ADD_MONEY (3000);
			Global.ADD_GOLD (50);
			PlayerPrefs.SetInt ("preset", 1);
		}

		// Loaded before any screen is drawn, because the play screen reads Global.CURRENT_WEAPON
		// and both perk numbers on its first pass.
		Global.LoadCurrentWeaponchik ();
		Global.LoadPerks ();
		
		// Every panel starts hidden, so only the objects OnGUI enables for the current state
		// appear; the block at the end of Start then turns the play screen back on.
		GameObject.Find("play_back").GetComponent<GUITexture>().enabled = false;
		GameObject.Find("weapon_back").GetComponent<GUITexture>().enabled = false;
		GameObject.Find("bygold_back").GetComponent<GUITexture>().enabled = false;
		GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().enabled = false;
		GameObject.Find("youdonthave").GetComponent<GUITexture>().enabled = false;
		GameObject.Find("youdonthavesilver").GetComponent<GUITexture>().enabled = false;
		GameObject.Find("results_back").GetComponent<GUITexture>().enabled = false;
		GameObject.Find("options_back").GetComponent<GUITexture>().enabled = false;
		GameObject.Find("options_controller").GetComponent<GUITexture>().enabled = false;
		GameObject.Find("sound_on").GetComponent<GUITexture>().enabled = false;
		GameObject.Find("music_on").GetComponent<GUITexture>().enabled = false;
		GameObject.Find("loading").GetComponent<GUITexture>().enabled = false;
		GameObject.Find("weapon_in_play").GetComponent<GUITexture>().enabled = false;
		GameObject.Find("allweapons").GetComponent<GUITexture>().enabled = false;
		GameObject.Find("weapon_in_allweapons").GetComponent<GUITexture>().enabled = false;
		GameObject.Find("lock").GetComponent<GUITexture>().enabled = false;
		GameObject.Find("bought_frame").GetComponent<GUITexture>().enabled = false;
		GameObject.Find("Money1").GetComponent<GUIText>().enabled = false;
		GameObject.Find("CostMoney1").GetComponent<GUIText>().enabled = false;
		GameObject.Find("CostGold1").GetComponent<GUIText>().enabled = false;
		GameObject.Find("Grenades").GetComponent<GUIText>().enabled = false;
		GameObject.Find("Health").GetComponent<GUIText>().enabled = false;
		GameObject.Find("MoneyGold").GetComponent<GUIText>().enabled = false;
		GameObject.Find("WeapAccur").GetComponent<GUIText>().enabled = false;
		GameObject.Find("WeapDamag").GetComponent<GUIText>().enabled = false;
		GameObject.Find("WeapHolder").GetComponent<GUIText>().enabled = false;

		// Font sizes follow the screen height using integer division: on a screen 720 pixels high,
		// height/20 gives 36 and height/26 gives 27. These labels are sized only here.
		GameObject.Find("Money1").GetComponent<GUIText>().fontSize = Screen.height/20;
		GameObject.Find("Gold1").GetComponent<GUIText>().fontSize = Screen.height/20;
		GameObject.Find("CostMoney1").GetComponent<GUIText>().fontSize = Screen.height/20;
		GameObject.Find("CostGold1").GetComponent<GUIText>().fontSize = Screen.height/20;
		GameObject.Find("Grenades").GetComponent<GUIText>().fontSize = Screen.height/20;
		GameObject.Find("Health").GetComponent<GUIText>().fontSize = Screen.height/20;
		GameObject.Find("MoneyGold").GetComponent<GUIText>().fontSize = Screen.height/15;
		GameObject.Find("WeapAccur").GetComponent<GUIText>().fontSize = Screen.height/26;
		GameObject.Find("WeapDamag").GetComponent<GUIText>().fontSize = Screen.height/26;
		GameObject.Find("WeapHolder").GetComponent<GUIText>().fontSize = Screen.height/26;
		GameObject.Find("WeaponName").GetComponent<GUIText>().fontSize = Screen.height/15;

		GameObject.Find("money").GetComponent<GUIText>().fontSize = Screen.height/17;
		GameObject.Find("gold").GetComponent<GUIText>().fontSize = Screen.height/17;

		// Billing is initialised and both callbacks are subscribed before any purchase can start;
		// the gold-shop buttons call init again before each purchase.
		GoogleIAB.init("YOUR_GOOGLE_PLAY_LICENSE_KEY");
		// A purchase is credited in two steps. purchaseSucceededEvent asks for the product to be
		// consumed, and the gold is added only when consumePurchaseSucceededEvent reports that the
		// consume is done.
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		
		// Opens the play screen with a delay of 500, so 25 fixed steps pass before the first tap
		// is accepted. This does the same as the Play tab handler in OnGUI.
		state = State.Play;
		delay = 500f;
		GameObject.Find("play_back").GetComponent<GUITexture>().enabled = true;
		GameObject.Find("weapon_back").GetComponent<GUITexture>().enabled = false;
		GameObject.Find("bygold_back").GetComponent<GUITexture>().enabled = false;
		GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().enabled = false;
		GameObject.Find("results_back").GetComponent<GUITexture>().enabled = false;
		GameObject.Find("options_back").GetComponent<GUITexture>().enabled = false;
		GameObject.Find("options_controller").GetComponent<GUITexture>().enabled = false;
		GameObject.Find("Grenades").GetComponent<GUIText>().enabled = true;
		GameObject.Find("Health").GetComponent<GUIText>().enabled = true;
	}

	/// <summary>
	/// Consumes only products whose id maps to a positive gold amount. Other purchases stay
	/// unconsumed and credit nothing here.
	/// </summary>
	void purchaseSucceededEvent(GooglePurchase purchase) {
		if (GoldAmountOf (purchase) > 0)
			GoogleIAB.consumeProduct (purchase.productId);
	}
	
	/// <summary>
	/// Adds the gold named by the product id itself, not by Global.GOLD_PURCHAISING, so the amount
	/// credited depends on the id the store returns.
	/// </summary>
	void consumePurchaseSucceededEvent(GooglePurchase purchase) {
		int amount = GoldAmountOf (purchase);
		if (amount > 0)
			Global.ADD_GOLD (amount);
	}
	
	/// <summary>
	/// Reads the gold amount from a product id made of 'gold' followed by digits: 'gold1000' gives
	/// Substring(4) = '1000' and so 1000. A null purchase or id, an id not starting with 'gold', or
	/// a remainder that does not parse, such as 'goldpack', gives 0. Both callers also ignore zero
	/// or negative results.
	/// </summary>
	private int GoldAmountOf(GooglePurchase purchase) {
		int amount;
		if (purchase == null || purchase.productId == null || !purchase.productId.StartsWith ("gold"))
			return 0;
		if (!int.TryParse (purchase.productId.Substring (4), out amount))
			return 0;
		return amount;
	}
	
	/// <summary>
	/// Runs at the fixed timestep and is the only place that lowers the two countdowns, each by 20
	/// per step, so their values count fixed steps rather than frames or OnGUI passes.
	/// </summary>
	void FixedUpdate () {
		// After Slide sets slideTimer to 100 it takes only the values 80, 60, 40, 20 and 0, which
		// is what Slide's one-step window relies on.
		if (slideTimer > 0)
			slideTimer-=20f;
		
		if (delay > 0f)
			delay-=20f;
		
		// The balance labels are refreshed every fixed step whatever the state; OnGUI only shows
		// or hides them.
		GameObject.Find("money").GetComponent<GUIText>().text = Global.GET_MONEY().ToString();
		GameObject.Find("gold").GetComponent<GUIText>().text = Global.GET_GOLD().ToString();

		// Writes the 'Ads' preference once gold exceeds 51. The 50 starter gold alone does not
		// reach that, but buying 100 gold, for 150 in total, does. Nothing here clears the value.
		if (Global.GET_GOLD () > 51)
		{
			PlayerPrefs.SetInt("Ads", 1);
		}
		
	}
	
	/// <summary>
	/// Unity calls this several times per frame, once per GUI event, and everything below runs on
	/// each call. The order matters: handlers run top to bottom and most of them set delay, so the
	/// first one that fires locks out the rest in that pass and in the passes that follow.
	/// </summary>
	void OnGUI() {
		// Half-transparent tint for the immediate-mode GUI drawn in this pass, which here is only
		// the loading scrollbar; the GUITexture objects are not affected.
		GUI.color = new Color (1f, 1f, 1f, 0.5f);
		
		// Once a load has started, the preloader and the bar are drawn on every pass, while the
		// rest of the menu keeps running beneath them.
		if (isLoading) {
			GameObject.Find("preloader").GetComponent<GUITexture>().enabled = true;
			
			// The bar's placement is scaled from a 1179 by 664 layout. The products are computed
			// in integer arithmetic before becoming float, so on a screen 1280 wide barX =
			// 1280*256/1179 = 277, truncated from 277.9.
			float barX = Screen.width * 256/1179;
			float barY = Screen.height * 528/664;
			float barWidth = Screen.width * 635/1179;
			float barHeight = Screen.height * 64/664;
			
			// The scrollbar is used as a fill bar: its value stays 0 and its thumb size is
			// progress*100 on a 0–100 range. A half-loaded scene therefore shows a thumb covering
			// half the track.
			GUI.HorizontalScrollbar(new Rect(barX, barY, barWidth, barHeight), 0f, async.progress*100f, 0f, 100f);
		}
		
		
		// pos is the first touch with y measured from the top, or (-1,-1) when there is no touch.
		// That value fails every 'greater than' test below, because all zone bounds are 0 or more.
		Vector2 pos = touch ();
		// Play tab of the left menu column, at 4–30% across and 0–23% down. The tab checks sit
		// outside any state test, so they work from every screen unless a modal panel has set
		// isPos. The Weapon, Results, Options and quit tabs follow further down.
		if (pos.x > Width (4) && pos.x < Width (30) && pos.y > Height (0) && pos.y < Height(23) && delay <= 0f && !isPos) {
			state = State.Play;
			delay = 500f;
			if (Global.IS_SOUND_ON ())
				GameObject.Find ("btn_click").GetComponent<AudioSource> ().Play ();
			GameObject.Find("play_back").GetComponent<GUITexture>().enabled = true;
			GameObject.Find("weapon_back").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("bygold_back").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("results_back").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("options_back").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("options_controller").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("Grenades").GetComponent<GUIText>().enabled = true;
			GameObject.Find("Health").GetComponent<GUIText>().enabled = true;
		}
		
		
		// Play screen: the start button, the weapon-browser and perk-slot buttons, grenade and
		// medkit purchases and help, plus display of the current weapon, the equipped perks and
		// the balances.
		if (state == State.Play) {
			
			// Starts a run on a tap at 60–90% across and 70–95% down, or while space is held, as
			// long as delay has run out. The space key ignores isPos.
			if ((pos.x > Width (60) && pos.x < Width (90) && pos.y > Height (70) && pos.y < Height (95) && delay <= 0f && !isPos) || 
			    (Input.GetKey("space") && delay <= 0f)) {
				
				GameObject.Find("loading").GetComponent<GUITexture>().enabled = true;
				
				// 50000 locks every tap handler for 2500 fixed steps, so the menu cannot be used
				// again while the level loads.
				delay = 50000f;
				
				
				if (Global.IS_SOUND_ON ())
					GameObject.Find ("btn_click").GetComponent<AudioSource> ().Play ();
				
				
				// A run normally starts at level 1 with 0 metres; perk 5, 6 or 7 in either slot
				// starts it further on. The checks run in order, so if several were equipped the
				// last match would win (7 gives level 8 and 5000 metres). The perk list, though,
				// refuses to equip a second perk from 5–7.
				Global.METRES = 0f;
				Global.CUR_LEVEL = 1;
				if ((Global.PERKNUM1 == 5) || (Global.PERKNUM2 == 5))
				{
					Global.METRES = 1000f;
					Global.CUR_LEVEL = 3;
				}
				if ((Global.PERKNUM1 == 6) || (Global.PERKNUM2 == 6))
				{
					Global.METRES = 3000f;
					Global.CUR_LEVEL = 6;
				}
				if ((Global.PERKNUM1 == 7) || (Global.PERKNUM2 == 7))
				{
					Global.METRES = 5000f;
					Global.CUR_LEVEL = 8;
				}
				// Global counters and PlayerMovement.HEALTH are set for a fresh run, and
				// ZombieMovement.RELOAD is called before StartLevel begins the load. Static fields
				// keep their values across scene loads, so these assignments decide what the new
				// run starts with.
				Global.killedMonsters = 0;
				Global.IS_NOT_PAUSED = true;
				
				PlayerMovement.HEALTH = 20;
				
				ZombieMovement.RELOAD();
				// The coroutine is started by name, so this string must match the StartLevel
				// method.
				StartCoroutine("StartLevel");
			} 
			
			// Weapon browser button, at 30–60% across and 50–60% down. The browser opens on the
			// weapon currently equipped.
			if (pos.x > Width (30) && pos.x < Width (60) && pos.y > Height (50) && pos.y < Height (60) && delay <= 0f && !isPos) {
				delay = 500f;
				if (Global.IS_SOUND_ON ())
					GameObject.Find ("btn_click").GetComponent<AudioSource> ().Play ();
				
				weapon_choosen = Global.CURRENT_WEAPON;
				state = State.AllWeapons;
			}
			
			
			// The two perk-slot buttons share one perk list and differ only in PerkSlot, which
			// later decides whether USEPERK writes PERKNUM1 or PERKNUM2.
			if (pos.x > Width (60) && pos.x < Width (80) && pos.y > Height (50) && pos.y < Height (60) && delay <= 0f && !isPos) {
				delay = 500f;
				if (Global.IS_SOUND_ON ())
					GameObject.Find ("btn_click").GetComponent<AudioSource> ().Play ();
				
				PerkSlot = 1;
				state = State.nepku_xyepku;
			}			
			
			
			if (pos.x > Width (80) && pos.x < Width (100) && pos.y > Height (50) && pos.y < Height (60) && delay <= 0f && !isPos) {
				delay = 500f;
				if (Global.IS_SOUND_ON ())
					GameObject.Find ("btn_click").GetComponent<AudioSource> ().Play ();
				
				PerkSlot = 2;
				state = State.nepku_xyepku;
			}			
			
			
			
			
			
			// Refreshed on every pass from CURRENT_WEAPON through GetWeaponPicture, which returns
			// null outside 0–18, so CURRENT_WEAPON must stay within that range while this screen
			// is shown.
			GameObject.Find("weapon_in_play").GetComponent<GUITexture>().enabled = true;
			GameObject.Find("weapon_in_play").GetComponent<GUITexture>().texture = GetWeaponPicture(Global.CURRENT_WEAPON).GetComponent<GUITexture>().texture;
			
			GameObject.Find("Grenades").GetComponent<GUIText>().text = Global.Grenades.ToString();
			GameObject.Find("Health").GetComponent<GUIText>().text = Global.Medkits.ToString();
			
			
			// Grenade purchase. Each costs 500 money, and the tap is refused with the 'wrong'
			// sound once 5 are held or when money is below 500.
			if (pos.x > Width (40) && 
			    pos.x < Width (60) && 
			    pos.y > Height (65) && 
			    pos.y < Height (80) && 
			    delay <= 0f && 
			    !isPos){
				if ((Global.GET_MONEY() >= 500) && (Global.Grenades < 5))
				{
					delay = 500f;
					if (Global.IS_SOUND_ON ())
						GameObject.Find ("btn_click").GetComponent<AudioSource> ().Play ();
					
					Global.Grenades++;
					Global.ADD_MONEY (-500);
				}
				else if(Global.IS_SOUND_ON ())
					GameObject.Find("wrong").GetComponent<AudioSource>().Play();
			}
			
			// Medkit purchase follows the same rule, at 500 money each and at most 5 held; its
			// zone is below the grenade zone, at 80–100% down.
			if (pos.x > Width (40) && 
			    pos.x < Width (60) && 
			    pos.y > Height (80) && 
			    pos.y < Height (100) && 
			    delay <= 0f && 
			    !isPos){
				if ((Global.GET_MONEY() >= 500) && (Global.Medkits < 5))
				{
					delay = 500f;
					if (Global.IS_SOUND_ON ())
						GameObject.Find ("btn_click").GetComponent<AudioSource> ().Play ();
					
					Global.Medkits++;
					Global.ADD_MONEY (-500);
				}
				else if(Global.IS_SOUND_ON ())
					GameObject.Find("wrong").GetComponent<AudioSource>().Play();
			}
			
			// Help button in the top-right corner. The help texture appears at the end of OnGUI,
			// and the screen is left through the left menu tabs.
			if (pos.x > Width (90) && 
			    pos.x < Width (100) && 
			    pos.y > Height (0) && 
			    pos.y < Height (20) && 
			    delay <= 0f && 
			    !isPos){
				delay = 500f;
				if (Global.IS_SOUND_ON ())
					GameObject.Find ("btn_click").GetComponent<AudioSource> ().Play ();
				state = State.HELP;
			}
			
			
			
			// The equipped perk icons are copied from scene objects named 'perk' plus the perk
			// number, so such an object must exist for every value a slot can hold.
			GameObject.Find("UserPerk1").GetComponent<GUITexture>().enabled = true;
			GameObject.Find("UserPerk2").GetComponent<GUITexture>().enabled = true;
			
			
			GameObject.Find("UserPerk1").GetComponent<GUITexture>().texture = 
				GameObject.Find("perk"+Global.PERKNUM1.ToString()).GetComponent<GUITexture>().texture;
			GameObject.Find("UserPerk2").GetComponent<GUITexture>().texture = 
				GameObject.Find("perk"+Global.PERKNUM2.ToString()).GetComponent<GUITexture>().texture;
			
			
			
			
			
			// The balance labels that FixedUpdate fills are shown only on the play screen.
			GameObject.Find("money").GetComponent<GUIText>().enabled = true;
			GameObject.Find("gold").GetComponent<GUIText>().enabled = true;
			
			
		}
		else {
			// Leaving the play screen hides all of its objects, including the loading texture that
			// a start tap enabled.
			GameObject.Find("UserPerk1").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("UserPerk2").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("weapon_in_play").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("loading").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("play_back").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("Grenades").GetComponent<GUIText>().enabled = false;
			GameObject.Find("Health").GetComponent<GUIText>().enabled = false;
			GameObject.Find("money").GetComponent<GUIText>().enabled = false;
			GameObject.Find("gold").GetComponent<GUIText>().enabled = false;
		}
		
		
		// Weapon browser: step through all 19 weapons by swipe or by the arrows, see a lock on
		// weapons not bought, and equip one that is bought.
		if (state == State.AllWeapons){
			GameObject.Find("allweapons").GetComponent<GUITexture>().enabled = true;
			GameObject.Find("weapon_in_allweapons").GetComponent<GUITexture>().enabled = true;
			
			int t;
			t = Slide(0f,0f, Width(100), Height(100));
			
			// Slide reports a swipe only inside its short window, and this step also needs delay
			// at 0 or below. Setting delay to 150 makes the step happen once, so one swipe moves
			// exactly one weapon. A leftward swipe returns 1 and moves to the next weapon.
			if (t != 0 && delay <= 0f)
			{
				delay = 150;
				if(Global.IS_SOUND_ON())
					GameObject.Find("slide").GetComponent<AudioSource>().Play();
				
				weapon_choosen += t;
			}						
			
			// The left arrow (35–40% across) and the right arrow (85–95% across) step by one
			// within 0–18 and lock taps for 15 fixed steps.
			if (pos.x > Width (35) && 
			    pos.x < Width(40) && 
			    pos.y > Height (10) && 
			    pos.y < Height(70) && 
			    delay <= 0f && 
			    !isPos && weapon_choosen > 0){
				weapon_choosen--;
				delay = 300;
				if(Global.IS_SOUND_ON())
					GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
				
			}
			if (pos.x > Width (85) && 
			    pos.x < Width (95) && 
			    pos.y > Height (10) && 
			    pos.y < Height (70)&& 
			    delay <= 0f && 
			    !isPos && weapon_choosen < 18){
				weapon_choosen++;
				delay = 300;
				if(Global.IS_SOUND_ON())
					GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
				
			}
			// Swipe steps are not bounded when added, so the index is clamped to 0–18 here before
			// the pictures and Weapon.SetWeapon read it.
			if (weapon_choosen < 0)
				weapon_choosen = 0;
			
			if (weapon_choosen > 18)
				weapon_choosen = 18;
			
			
			// Table from index to picture. The same order appears in the weapon shop below and in
			// GetWeaponPicture, and all three must match the indices that Global and Weapon use.
			if (weapon_choosen == 0){
				GameObject.Find("weapon_in_allweapons").GetComponent<GUITexture>().texture = GameObject.Find("2Beretta").GetComponent<GUITexture>().texture;
			}
			
			if (weapon_choosen == 1){
				GameObject.Find("weapon_in_allweapons").GetComponent<GUITexture>().texture = GameObject.Find("1Glock").GetComponent<GUITexture>().texture;
			}
			
			if (weapon_choosen == 2){
				GameObject.Find("weapon_in_allweapons").GetComponent<GUITexture>().texture = GameObject.Find("3Colt").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weapon_choosen == 3){
				GameObject.Find("weapon_in_allweapons").GetComponent<GUITexture>().texture = GameObject.Find("5HKUmp").GetComponent<GUITexture>().texture;
				
			}
			
			if (weapon_choosen == 4){
				GameObject.Find("weapon_in_allweapons").GetComponent<GUITexture>().texture = GameObject.Find("7UZI").GetComponent<GUITexture>().texture;
				
			}
			
			if (weapon_choosen == 5){
				GameObject.Find("weapon_in_allweapons").GetComponent<GUITexture>().texture = GameObject.Find("4mp5").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weapon_choosen == 6){
				GameObject.Find("weapon_in_allweapons").GetComponent<GUITexture>().texture = GameObject.Find("14Vintorez").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weapon_choosen == 7){
				GameObject.Find("weapon_in_allweapons").GetComponent<GUITexture>().texture = GameObject.Find("6FNP90").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weapon_choosen == 8){
				GameObject.Find("weapon_in_allweapons").GetComponent<GUITexture>().texture = GameObject.Find("10AK74").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weapon_choosen == 9){
				GameObject.Find("weapon_in_allweapons").GetComponent<GUITexture>().texture = GameObject.Find("12AK47").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weapon_choosen == 10){
				GameObject.Find("weapon_in_allweapons").GetComponent<GUITexture>().texture = GameObject.Find("8Sawed-OffShotgun").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weapon_choosen == 11){
				GameObject.Find("weapon_in_allweapons").GetComponent<GUITexture>().texture = GameObject.Find("9ACMShotgun").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weapon_choosen == 12){
				GameObject.Find("weapon_in_allweapons").GetComponent<GUITexture>().texture = GameObject.Find("11M16").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weapon_choosen == 13){
				GameObject.Find("weapon_in_allweapons").GetComponent<GUITexture>().texture = GameObject.Find("18Rocket").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weapon_choosen == 14){
				GameObject.Find("weapon_in_allweapons").GetComponent<GUITexture>().texture = GameObject.Find("16QBZ95").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weapon_choosen == 15){
				GameObject.Find("weapon_in_allweapons").GetComponent<GUITexture>().texture = GameObject.Find("17RealRifle").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weapon_choosen == 16){
				GameObject.Find("weapon_in_allweapons").GetComponent<GUITexture>().texture = GameObject.Find("13IonRifle").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weapon_choosen == 17){
				GameObject.Find("weapon_in_allweapons").GetComponent<GUITexture>().texture = GameObject.Find("15Plasma").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weapon_choosen == 18){
				GameObject.Find("weapon_in_allweapons").GetComponent<GUITexture>().texture = GameObject.Find("19Gauss").GetComponent<GUITexture>().texture;
				
				
			}
			
			// The lock overlay shows on any weapon not yet bought; only weapons that are bought
			// can be confirmed below.
			if (Global.IS_WEAPON_BOUGHT (weapon_choosen))
				GameObject.Find("lock").GetComponent<GUITexture>().enabled = false;
			else
				GameObject.Find("lock").GetComponent<GUITexture>().enabled = true;
			
			// The equip zone, at 60–100% across and 70–95% down, overlaps the play screen's start
			// button. The 1000 delay set here stops the same held touch from starting a run once
			// the state is back to Play.
			if (pos.x > Width (60) && 
			    pos.x < Width (100) && 
			    pos.y > Height (70) && 
			    pos.y < Height (95) && 
			    delay <= 0f && 
			    !isPos && Global.IS_WEAPON_BOUGHT (weapon_choosen)){
				delay = 1000f;
				if(Global.IS_SOUND_ON())
					GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
				
				Global.CURRENT_WEAPON = weapon_choosen;
				Global.SaveCurrentWeaponchik (weapon_choosen);
				GameObject.Find("weapon_in_play").GetComponent<GUITexture>().texture =
					GameObject.Find("weapon_in_allweapons").GetComponent<GUITexture>().texture;
				state = State.Play;
				GameObject.Find("play_back").GetComponent<GUITexture>().enabled = true;
				
				GameObject.Find("Grenades").GetComponent<GUIText>().enabled = true;
				GameObject.Find("Health").GetComponent<GUIText>().enabled = true;
			} 
			
			// Called on every pass so that the static Weapon fields hold the browsed weapon's
			// stats when the labels just below are filled.
			Weapon.SetWeapon(weapon_choosen);
			
		}
		else{
			// Hidden whenever another screen is active, so the lock from this screen never shows
			// elsewhere.
			GameObject.Find("allweapons").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("weapon_in_allweapons").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("lock").GetComponent<GUITexture>().enabled = false;
		}
		// The stats labels show whichever weapon Weapon.SetWeapon was last called with. In the
		// browser that is the call just above in this pass; in the weapon shop it is the call made
		// at the end of the previous pass.
		if (state == State.AllWeapons || state == State.Weapon)
		{
			GameObject.Find("WeapAccur").GetComponent<GUIText>().enabled = true;
			GameObject.Find("WeapDamag").GetComponent<GUIText>().enabled = true;
			GameObject.Find("WeapHolder").GetComponent<GUIText>().enabled = true;
			GameObject.Find("WeaponName").GetComponent<GUIText>().enabled = true;
			
			// Accuracy is shown as ACCURACY scaled by 10000/130 and truncated to an integer
			// percent. Damage is shown as the minimum and the maximum, each multiplied by 100,
			// with an HP suffix.
			GameObject.Find("WeapAccur").GetComponent<GUIText>().text =  ((int)((Weapon.ACCURACY * 10000)/130)).ToString () + "%";
			GameObject.Find("WeapDamag").GetComponent<GUIText>().text =  (Weapon.DAMAGE_MIN*100.0f).ToString () + "-" +  (Weapon.DAMAGE_MAX*100.0f).ToString () + " HP";
				
			GameObject.Find("WeapHolder").GetComponent<GUIText>().text =  Weapon.HOLDER.ToString () +  " Bullets";
			GameObject.Find("WeaponName").GetComponent<GUIText>().text =  Weapon.KIND.ToString ();
		}
		else
		{
			GameObject.Find("WeapAccur").GetComponent<GUIText>().enabled = false;
			GameObject.Find("WeapDamag").GetComponent<GUIText>().enabled = false;
			GameObject.Find("WeapHolder").GetComponent<GUIText>().enabled = false;
			GameObject.Find("WeaponName").GetComponent<GUIText>().enabled = false;
		}
		
		
		// Perk list: moves the PERKS group on screen, marks each of the 7 perks as opened or not,
		// and maps seven rows, each 12% high from 8% to 92% down, to perks 1–7. Perk n spans
		// 8+12(n−1)% to 20+12(n−1)%, so perk 4 covers 44–56%.
		if (state == State.nepku_xyepku){
			// The group is parked at y 50 while hidden, far outside the 0–1 viewport range of
			// GUITexture positions, and is brought back to 0.07 here.
			GameObject.Find("PERKS").transform.position = new Vector3(0,0.07f,0);
			
			// Perks are numbered 1 to 7; each perk's badge objects are found by name as 'Perk'
			// plus the number plus 'OK' or 'NO'.
			for (int x = 1; x < 8; x++)
			{
				if (Global.IS_PERK_OPENED(x))
					GameObject.Find("Perk"+x.ToString()+"OK").GetComponent<GUITexture>().enabled = true;
				else
					GameObject.Find("Perk"+x.ToString()+"NO").GetComponent<GUITexture>().enabled = true;
			}
			
			// A perk already equipped in the other slot cannot be picked for this one, and the tap
			// is ignored without a sound. A pick leads to USEPERK if the perk is opened and to
			// BUYPERK otherwise.
			if (pos.x > Width (30)  && pos.x < Width (100) && pos.y > Height (8)  && pos.y < Height (20)  && delay <= 0f && !isPos){
				if ((PerkSlot == 1 && Global.PERKNUM2 != 1) || (PerkSlot == 2 && Global.PERKNUM1 != 1))
				{
					delay = 300;
					if(Global.IS_SOUND_ON())
						GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
					ChousenPerk = 1;
					if (Global.IS_PERK_OPENED(ChousenPerk))
						state = State.USEPERK;
					else
						state = State.BUYPERK;
				}
			}
			if (pos.x > Width (30)  && pos.x < Width (100) && pos.y > Height (20)  && pos.y < Height (32)  && delay <= 0f && !isPos){
				if ((PerkSlot == 1 && Global.PERKNUM2 != 2) || (PerkSlot == 2 && Global.PERKNUM1 != 2))
				{
					delay = 300;
					if(Global.IS_SOUND_ON())
						GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
					ChousenPerk = 2;
					if (Global.IS_PERK_OPENED(ChousenPerk))
						state = State.USEPERK;
					else
						state = State.BUYPERK;
				}
			}
			if (pos.x > Width (30)  && pos.x < Width (100) && pos.y > Height (32)  && pos.y < Height (44) && delay <= 0f && !isPos){
				if ((PerkSlot == 1 && Global.PERKNUM2 != 3) || (PerkSlot == 2 && Global.PERKNUM1 != 3))
				{
					delay = 300;
					if(Global.IS_SOUND_ON())
						GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
					ChousenPerk = 3;
					if (Global.IS_PERK_OPENED(ChousenPerk))
						state = State.USEPERK;
					else
						state = State.BUYPERK;
				}
			}
			if (pos.x > Width (30)  && pos.x < Width (100) && pos.y > Height (44)  && pos.y < Height (56) && delay <= 0f && !isPos){
				if ((PerkSlot == 1 && Global.PERKNUM2 != 4) || (PerkSlot == 2 && Global.PERKNUM1 != 4))
				{
					delay = 300;
					if(Global.IS_SOUND_ON())
						GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
					ChousenPerk = 4;
					if (Global.IS_PERK_OPENED(ChousenPerk))
						state = State.USEPERK;
					else
						state = State.BUYPERK;
				}
			}
			// Perks 5, 6 and 7 exclude each other: any of them is refused for this slot while the
			// other slot holds any of the three. For example, with PERKNUM1 = 6 and PerkSlot = 2,
			// rows 5, 6 and 7 are all ignored.
			if (pos.x > Width (30)  && pos.x < Width (100) && pos.y > Height (56)  && pos.y < Height (68) && delay <= 0f && !isPos){
				if ((PerkSlot == 1 && Global.PERKNUM2 != 7) || (PerkSlot == 2 && Global.PERKNUM1 != 7))
				{
					if ((PerkSlot == 1 && Global.PERKNUM2 != 6) || (PerkSlot == 2 && Global.PERKNUM1 != 6))
					{
						if ((PerkSlot == 1 && Global.PERKNUM2 != 5) || (PerkSlot == 2 && Global.PERKNUM1 != 5))
						{
							delay = 300;
							if(Global.IS_SOUND_ON())
								GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
							ChousenPerk = 5;
							if (Global.IS_PERK_OPENED(ChousenPerk))
								state = State.USEPERK;
							else
								state = State.BUYPERK;
						}
					}
				}
			}
			if (pos.x > Width (30)  && pos.x < Width (100) && pos.y > Height (68)  && pos.y < Height (80) && delay <= 0f && !isPos){
				if ((PerkSlot == 1 && Global.PERKNUM2 != 7) || (PerkSlot == 2 && Global.PERKNUM1 != 7))
				{
					if ((PerkSlot == 1 && Global.PERKNUM2 != 6) || (PerkSlot == 2 && Global.PERKNUM1 != 6))
					{
						if ((PerkSlot == 1 && Global.PERKNUM2 != 5) || (PerkSlot == 2 && Global.PERKNUM1 != 5))
						{
							delay = 300;
							if(Global.IS_SOUND_ON())
								GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
							ChousenPerk = 6;
							if (Global.IS_PERK_OPENED(ChousenPerk))
								state = State.USEPERK;
							else
								state = State.BUYPERK;
						}
					}
				}
			}
			if (pos.x > Width (30)  && pos.x < Width (100) && pos.y > Height (80)  && pos.y < Height (92) && delay <= 0f && !isPos){
				if ((PerkSlot == 1 && Global.PERKNUM2 != 7) || (PerkSlot == 2 && Global.PERKNUM1 != 7))
				{
					if ((PerkSlot == 1 && Global.PERKNUM2 != 6) || (PerkSlot == 2 && Global.PERKNUM1 != 6))
					{
						if ((PerkSlot == 1 && Global.PERKNUM2 != 5) || (PerkSlot == 2 && Global.PERKNUM1 != 5))
						{
							delay = 300;
							if(Global.IS_SOUND_ON())
								GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
							ChousenPerk = 7;
							if (Global.IS_PERK_OPENED(ChousenPerk))
								state = State.USEPERK;
							else
								state = State.BUYPERK;
						}
					}
				}
			}
		}
		else
		{
			// Outside the perk list every badge is hidden and the group is parked off screen.
			GameObject.Find("PERKS").transform.position = new Vector3(0,50,0);
			for (int x = 1; x < 8; x++)
			{
				GameObject.Find("Perk"+x.ToString()+"OK").GetComponent<GUITexture>().enabled = false;
				GameObject.Find("Perk"+x.ToString()+"NO").GetComponent<GUITexture>().enabled = false;
				
			}
		}
		
		
		// Use panel: shows the chosen perk's name and description. A tap on the confirm zone
		// writes the perk into the slot chosen on the play screen, saves both perks and returns to
		// Play.
		if (state == State.USEPERK)
		{
			GameObject.Find("UsePerk").GetComponent<GUITexture>().enabled = true;
			GameObject.Find("PerkName").GetComponent<GUIText>().enabled = true;
			GameObject.Find("PerkName").GetComponent<GUIText>().fontSize = Screen.height/15;
			GameObject.Find("PerkName").GetComponent<GUIText>().text =  Perks.GET_NAME(ChousenPerk);
			GameObject.Find("PerkDescription").GetComponent<GUIText>().enabled = true;
			GameObject.Find("PerkDescription").GetComponent<GUIText>().fontSize = Screen.height/25;
			GameObject.Find("PerkDescription").GetComponent<GUIText>().text =  Perks.GET_DISCRIPTION (ChousenPerk);
			
			if (pos.x > Width (50) && pos.x < Width (80) && pos.y > Height (60) && pos.y < Height (80) && delay <= 0f && !isPos)
			{
				delay = 300;
				if (Global.IS_SOUND_ON())
					GameObject.Find ("btn_click").GetComponent<AudioSource>().Play();
				
				// PerkSlot is 1 or 2 here, since it is set by the play-screen buttons that lead to
				// this screen.
				if (PerkSlot == 1)
					Global.PERKNUM1 = ChousenPerk;
				if (PerkSlot == 2)
					Global.PERKNUM2 = ChousenPerk;
				Global.SavePerks();
				
				state = State.Play;
				GameObject.Find("play_back").GetComponent<GUITexture>().enabled = true;
				GameObject.Find("weapon_back").GetComponent<GUITexture>().enabled = false;
				GameObject.Find("bygold_back").GetComponent<GUITexture>().enabled = false;
				GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().enabled = false;
				GameObject.Find("results_back").GetComponent<GUITexture>().enabled = false;
				GameObject.Find("options_back").GetComponent<GUITexture>().enabled = false;
				GameObject.Find("options_controller").GetComponent<GUITexture>().enabled = false;
				
				GameObject.Find("Grenades").GetComponent<GUIText>().enabled = true;
				GameObject.Find("Health").GetComponent<GUIText>().enabled = true;
			}
		}
		else
		{
			GameObject.Find("UsePerk").GetComponent<GUITexture>().enabled = false;
			// Buy panel: both the money price and the gold price are shown. The money button is at
			// 30–60% across and the gold button at 70–100%, and each reacts only when the balance
			// covers its price.
			if (state == State.BUYPERK)
			{
				GameObject.Find("BuyPerk").GetComponent<GUITexture>().enabled = true;
				GameObject.Find("CostGold").GetComponent<GUIText>().enabled = true;
				GameObject.Find("CostSilver").GetComponent<GUIText>().enabled = true;
				GameObject.Find("PerkName").GetComponent<GUIText>().enabled = true;
				GameObject.Find("PerkName").GetComponent<GUIText>().fontSize = Screen.height/15;
				GameObject.Find("CostGold").GetComponent<GUIText>().fontSize = Screen.height/15;
				GameObject.Find("CostSilver").GetComponent<GUIText>().fontSize = Screen.height/15;
				GameObject.Find("PerkName").GetComponent<GUIText>().text =  Perks.GET_NAME(ChousenPerk);
				GameObject.Find("CostGold").GetComponent<GUIText>().text =  Perks.GET_COST_GOLD(ChousenPerk).ToString();
				GameObject.Find("CostSilver").GetComponent<GUIText>().text =  Perks.GET_COST_SILVER(ChousenPerk).ToString();
				GameObject.Find("PerkDescription").GetComponent<GUIText>().enabled = true;
				GameObject.Find("PerkDescription").GetComponent<GUIText>().fontSize = Screen.height/25;
				GameObject.Find("PerkDescription").GetComponent<GUIText>().text =  Perks.GET_DISCRIPTION (ChousenPerk);
				
				if (pos.x > Width (30) && 
				    pos.x < Width (60) && 
				    pos.y > Height (60) && 
				    pos.y < Height (80) && 
				    delay <= 0f && 
				    !isPos && (Global.GET_MONEY() >=  Perks.GET_COST_SILVER(ChousenPerk))){
					delay = 300;
					if(Global.IS_SOUND_ON())
						GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
					
					// Buying opens the perk but does not equip it. The state goes back to the perk
					// list, where this perk now leads to USEPERK.
					Global.ADD_MONEY (-Perks.GET_COST_SILVER(ChousenPerk));
					
					Global.PERK_OPEN(ChousenPerk);
					state = State.nepku_xyepku;
				}
				
				if (pos.x > Width (70)  && 
				    pos.x < Width (100) && 
				    pos.y > Height (60)  && 
				    pos.y < Height (80)  && 
				    delay <= 0f && 
				    !isPos && (Global.GET_GOLD() >= Perks.GET_COST_GOLD(ChousenPerk))){
					delay = 300;
					if(Global.IS_SOUND_ON())
						GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
					
					Global.ADD_GOLD (-Perks.GET_COST_GOLD(ChousenPerk));
					Global.PERK_OPEN(ChousenPerk);
					state = State.nepku_xyepku;
				}
			}
			else
			{
				GameObject.Find("CostGold").GetComponent<GUIText>().enabled = false;
				GameObject.Find("CostSilver").GetComponent<GUIText>().enabled = false;
				GameObject.Find("PerkName").GetComponent<GUIText>().enabled = false;
				GameObject.Find("PerkDescription").GetComponent<GUIText>().enabled = false;
				GameObject.Find("BuyPerk").GetComponent<GUITexture>().enabled = false;
			}
			
		}
		
		// Weapon tab, at 4–30% across and 23–43% down. It opens the weapon shop on the index last
		// shown there.
		if (pos.x > Width (4) && 
		    pos.x < Width(30) && 
		    pos.y > Height (23) && 
		    pos.y < Height(43) && 
		    delay <= 0f && 
		    !isPos){
			state = State.Weapon;
			delay = 1000f;
			if (Global.IS_SOUND_ON ())
				GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
			GameObject.Find("play_back").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("weapon_back").GetComponent<GUITexture>().enabled = true;
			GameObject.Find("bygold_back").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().enabled = true;
			GameObject.Find("results_back").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("options_back").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("options_controller").GetComponent<GUITexture>().enabled = false;
			
			
		}
		
		// Gold shop toggle. The same zone, 70–95% across and 4–20% down, leads from the weapon
		// shop to the gold shop and, further down, back again. This check runs first, and the 1000
		// delay it sets stops the return check from undoing it in the same pass.
		if (state == State.Weapon && 
		    pos.x > Width (70) && 
		    pos.x < Width(95) && 
		    pos.y > Height (4) && 
		    pos.y < Height(20) && 
		    delay <= 0f){
			state = State.ByGold;
			delay = 1000f;
			if (Global.IS_SOUND_ON ())
				GameObject.Find ("btn_click").GetComponent<AudioSource> ().Play ();
			
			GameObject.Find("play_back").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("weapon_back").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("bygold_back").GetComponent<GUITexture>().enabled = true;
			GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().enabled = false;
			
		}
		
		
		// Weapon shop purchase buttons. Weapon.SetWeapon must be called before COST_GOLD or
		// COST_MONEY is read, so that the prices are those of weap_in_wb.
		if (state == State.Weapon){
			
			
			// Buy with gold, at 75–95% across and 80–96% down. A weapon already bought does
			// nothing. If the gold cannot cover the price, the YouDontHave panel opens and isPos
			// is set. A gold purchase marks the weapon bought but leaves the equipped weapon
			// unchanged.
			if (state == State.Weapon && 
			    pos.x > Width (75) && 
			    pos.x < Width (95) && 
			    pos.y > Height (80) && 
			    pos.y < Height (96) && 
			    delay <= 0f)
			{
				Weapon.SetWeapon (weap_in_wb);
				
				if (Weapon.COST_GOLD <= Global.GET_GOLD ())
				{
					if(!Global.IS_WEAPON_BOUGHT (weap_in_wb))
					{
						Global.ADD_GOLD (-1*Weapon.COST_GOLD);
						Global.BUY_WEAPON (weap_in_wb);
						delay = 1000f;
					}
				}
				else
				{
					if(!Global.IS_WEAPON_BOUGHT (weap_in_wb))
					{
						state = State.YouDontHave;
						delay = 1000f;
						if (Global.IS_SOUND_ON ())
							GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
						GameObject.Find("youdonthave").GetComponent<GUITexture>().enabled = true;
						isPos = true;
					}
				}
			}
			
			
			
			// Buy with money, at 64–80% down just above the gold button. Unlike the gold path, a
			// successful buy also equips the weapon and saves it as current. Not enough money
			// opens the YouDontHaveSilver panel.
			if (state == State.Weapon && 
			    pos.x > Width (75) && 
			    pos.x < Width (95) && 
			    pos.y > Height (64) && 
			    pos.y < Height (80) && 
			    delay <= 0f)
			{
				Weapon.SetWeapon (weap_in_wb);
				if (Weapon.COST_MONEY <= Global.GET_MONEY ())
				{
					if(!Global.IS_WEAPON_BOUGHT (weap_in_wb))
					{
						Global.SET_MONEY (Global.GET_MONEY () - Weapon.COST_MONEY);
						Global.BUY_WEAPON (weap_in_wb);
						Global.CURRENT_WEAPON = weap_in_wb;
						Global.SaveCurrentWeaponchik (weap_in_wb);
						delay = 1000f;
					}
				}
				else if(!Global.IS_WEAPON_BOUGHT (weap_in_wb))
				{
					state = State.YouDontHaveSilver;
					delay = 1000f;
					if (Global.IS_SOUND_ON ())
						GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
					GameObject.Find("youdonthavesilver").GetComponent<GUITexture>().enabled = true;
					isPos = true;
				}
				
			}			
		}
		
		// Not-enough-gold panel. The left button goes to the gold shop, and the right button or
		// Escape returns to the weapon shop; both clear isPos. The panel shows the gold balance.
		if (state == State.YouDontHave){
			
			if (pos.x > Width (20) && 
			    pos.x < Width (50) && 
			    pos.y > Height (50) && 
			    pos.y < Height (80) && 
			    delay <= 0f)
			{
				state = State.ByGold;
				delay = 1000f;
				if (Global.IS_SOUND_ON ())
					GameObject.Find ("btn_click").GetComponent<AudioSource>().Play();
				
				GameObject.Find("play_back").GetComponent<GUITexture>().enabled = false;
				GameObject.Find("weapon_back").GetComponent<GUITexture>().enabled = false;
				GameObject.Find("bygold_back").GetComponent<GUITexture>().enabled = true;
				GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().enabled = false;
				
				
				isPos = false;
				GameObject.Find("youdonthave").GetComponent<GUITexture>().enabled = false;
			}
			
			// Escape is outside the delay test, so it closes the panel even while taps are still
			// locked.
			if ((pos.x > Width (50) && 
			     pos.x < Width (80) && 
			     pos.y > Height (50) && 
			     pos.y < Height (80) && 
			     delay <= 0f) ||
			    Input.GetKeyDown(KeyCode.Escape)){
				state = State.Weapon;
				delay = 1000f;
				if (Global.IS_SOUND_ON ())
					GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
				
				GameObject.Find("play_back").GetComponent<GUITexture>().enabled = false;
				GameObject.Find("weapon_back").GetComponent<GUITexture>().enabled = true;
				GameObject.Find("bygold_back").GetComponent<GUITexture>().enabled = false;
				GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().enabled = true;
				
				
				isPos = false;
				GameObject.Find("youdonthave").GetComponent<GUITexture>().enabled = false;
			}
			
			
			
			GameObject.Find("MoneyGold").GetComponent<GUIText>().enabled = true;
			GameObject.Find("MoneyGold").GetComponent<GUIText>().text = Global.GET_GOLD ().ToString ();
		}
		else
		{
			GameObject.Find("MoneyGold").GetComponent<GUIText>().enabled = false;
			// Not-enough-money panel. One button at 35–65% across, or Escape, returns to the
			// weapon shop. Because && binds tighter than ||, Escape here also works whatever the
			// delay. The money balance goes in the same label the gold panel uses.
			if (state == State.YouDontHaveSilver){
				
				if ((pos.x > Width (35) && 
				     pos.x < Width (65) && 
				     pos.y > Height (50) && 
				     pos.y < Height (80) && 
				     delay <= 0f || Input.GetKeyDown(KeyCode.Escape))){
					state = State.Weapon;
					delay = 1000f;
					if (Global.IS_SOUND_ON ())
						GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
					
					GameObject.Find("play_back").GetComponent<GUITexture>().enabled = false;
					GameObject.Find("weapon_back").GetComponent<GUITexture>().enabled = true;
					GameObject.Find("bygold_back").GetComponent<GUITexture>().enabled = false;
					GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().enabled = true;
					
					
					isPos = false;
					
					GameObject.Find("youdonthavesilver").GetComponent<GUITexture>().enabled = false;
				}
				
				
				GameObject.Find("MoneyGold").GetComponent<GUIText>().enabled = true;
				GameObject.Find("MoneyGold").GetComponent<GUIText>().text = Global.GET_MONEY ().ToString ();
			}
			else
			{
				
				GameObject.Find("MoneyGold").GetComponent<GUIText>().enabled = false;
			}
		}
		
		
		
		
		
		// Returns from the gold shop to the weapon shop through the same toggle zone used to enter
		// it.
		if (state == State.ByGold && 
		    pos.x > Width (70) && 
		    pos.x < Width(95) && 
		    pos.y > Height (4) && 
		    pos.y < Height(20) && 
		    delay <= 0f){
			state = State.Weapon;
			delay = 1000f;
			if (Global.IS_SOUND_ON ())
				GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
			
			GameObject.Find("play_back").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("weapon_back").GetComponent<GUITexture>().enabled = true;
			GameObject.Find("bygold_back").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().enabled = true;
			
		}
		
		// Gold packs sit in four rows 18% high, from 20% to 92% down. Each row sets
		// GOLD_PURCHAISING and starts a purchase of 'gold' plus the amount; the gold itself is
		// credited later by the billing callbacks, from the product id.
		if (state == State.ByGold && 
		    pos.x > Width (70) && 
		    pos.x < Width (95) && 
		    pos.y > Height (20) && 
		    pos.y < Height(38) && 
		    delay <= 0f){
			delay = 1000f;
			if (Global.IS_SOUND_ON ())
				GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
			
			Global.GOLD_PURCHAISING = 100;
			GoogleIAB.init("YOUR_GOOGLE_PLAY_LICENSE_KEY");
			GoogleIAB.purchaseProduct("gold100");
		}
		
		if (state == State.ByGold && 
		    pos.x > Width (70) && 
		    pos.x < Width (95) && 
		    pos.y > Height (38) && 
		    pos.y < Height(56) && 
		    delay <= 0f){
			delay = 1000f;
			if (Global.IS_SOUND_ON ())
				GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
			
			Global.GOLD_PURCHAISING = 1000;
			GoogleIAB.init("YOUR_GOOGLE_PLAY_LICENSE_KEY");
			GoogleIAB.purchaseProduct("gold1000");
		}
		
		if (state == State.ByGold && 
		    pos.x > Width (70) && 
		    pos.x < Width (95) && 
		    pos.y > Height (56) && 
		    pos.y < Height(74) && 
		    delay <= 0f){
			delay = 1000f;
			if (Global.IS_SOUND_ON ())
				GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
			
			Global.GOLD_PURCHAISING = 20000;
			GoogleIAB.init("YOUR_GOOGLE_PLAY_LICENSE_KEY");
			GoogleIAB.purchaseProduct("gold20000");
		}
		
		if (state == State.ByGold && 
		    pos.x > Width (70) && 
		    pos.x < Width (95) && 
		    pos.y > Height (74) && 
		    pos.y < Height(92) && 
		    delay <= 0f){
			delay = 1000f;
			if (Global.IS_SOUND_ON ())
				GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
			
			Global.GOLD_PURCHAISING = 99999;
			GoogleIAB.init("YOUR_GOOGLE_PLAY_LICENSE_KEY");
			GoogleIAB.purchaseProduct("gold99999");
		}
		
		
		
		// Weapon shop browsing uses the same swipe and arrow stepping as the browser, but each
		// swipe step is clamped at once to 0 through weap_in_wb_max − 1.
		if (state == State.Weapon){
			
			int t;
			t = Slide(0f,0f,Width(100), Height(100));
			
			if (t != 0 && delay <= 0f)
			{
				delay = 150;
				if(Global.IS_SOUND_ON())
					GameObject.Find("slide").GetComponent<AudioSource>().Play();
				
				weap_in_wb += t;
				if (weap_in_wb < 0)
					weap_in_wb = 0;
				if (weap_in_wb > weap_in_wb_max - 1)
					weap_in_wb = weap_in_wb_max - 1;
			}						
			
			if (pos.x > Width (35) && 
			    pos.x < Width(40) && 
			    pos.y > Height (10) && 
			    pos.y < Height(70) && 
			    delay <= 0f && 
			    !isPos && weap_in_wb > 0){
				weap_in_wb--;
				delay = 300;
				if(Global.IS_SOUND_ON())
					GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
				
			}
			if (pos.x > Width (85) && 
			    pos.x < Width (95) && 
			    pos.y > Height (10) && 
			    pos.y < Height (70)&& 
			    delay <= 0f && 
			    !isPos && weap_in_wb < 18){
				weap_in_wb++;
				delay = 300;
				if(Global.IS_SOUND_ON())
					GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
				
			}
			
			
			
			// Same table from index to picture as in the browser above and in GetWeaponPicture.
			if (weap_in_wb == 0){
				GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().texture = GameObject.Find("2Beretta").GetComponent<GUITexture>().texture;
				
				
				
			}
			
			if (weap_in_wb == 1){
				GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().texture = GameObject.Find("1Glock").GetComponent<GUITexture>().texture;
				
			}
			
			if (weap_in_wb == 2){
				GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().texture = GameObject.Find("3Colt").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weap_in_wb == 3){
				GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().texture = GameObject.Find("5HKUmp").GetComponent<GUITexture>().texture;
				
			}
			
			if (weap_in_wb == 4){
				GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().texture = GameObject.Find("7UZI").GetComponent<GUITexture>().texture;
				
			}
			
			if (weap_in_wb == 5){
				GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().texture = GameObject.Find("4mp5").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weap_in_wb == 6){
				GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().texture = GameObject.Find("14Vintorez").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weap_in_wb == 7){
				GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().texture = GameObject.Find("6FNP90").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weap_in_wb == 8){
				GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().texture = GameObject.Find("10AK74").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weap_in_wb == 9){
				GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().texture = GameObject.Find("12AK47").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weap_in_wb == 10){
				GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().texture = GameObject.Find("8Sawed-OffShotgun").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weap_in_wb == 11){
				GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().texture = GameObject.Find("9ACMShotgun").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weap_in_wb == 12){
				GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().texture = GameObject.Find("11M16").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weap_in_wb == 13){
				GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().texture = GameObject.Find("18Rocket").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weap_in_wb == 14){
				GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().texture = GameObject.Find("16QBZ95").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weap_in_wb == 15){
				GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().texture = GameObject.Find("17RealRifle").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weap_in_wb == 16){
				GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().texture = GameObject.Find("13IonRifle").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weap_in_wb == 17){
				GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().texture = GameObject.Find("15Plasma").GetComponent<GUITexture>().texture;
				
				
			}
			
			if (weap_in_wb == 18){
				GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().texture = GameObject.Find("19Gauss").GetComponent<GUITexture>().texture;
				
				
			}
			// The price labels and the bought frame follow weap_in_wb. SetWeapon is called again
			// at the end, so the stats labels on the next pass describe this weapon.
			GameObject.Find("CostMoney1").GetComponent<GUIText>().enabled = true;
			GameObject.Find("CostGold1").GetComponent<GUIText>().enabled = true;
			Weapon.SetWeapon (weap_in_wb);
			GameObject.Find("CostMoney1").GetComponent<GUIText>().text = Weapon.COST_MONEY.ToString ();
			GameObject.Find("CostGold1").GetComponent<GUIText>().text = Weapon.COST_GOLD.ToString ();
			
			if (Global.IS_WEAPON_BOUGHT (weap_in_wb))
				GameObject.Find("bought_frame").GetComponent<GUITexture>().enabled = true;
			else
				GameObject.Find("bought_frame").GetComponent<GUITexture>().enabled = false;
			Weapon.SetWeapon (weap_in_wb);
		}
		else
		{
			GameObject.Find("CostMoney1").GetComponent<GUIText>().enabled = false;
			GameObject.Find("CostGold1").GetComponent<GUIText>().enabled = false;
			GameObject.Find("bought_frame").GetComponent<GUITexture>().enabled = false;
		}
		
		// Both balances are shown on the weapon shop and the gold shop and are refilled on every
		// pass.
		if (state == State.Weapon || state == State.ByGold){
			
			GameObject.Find("Money1").GetComponent<GUIText>().enabled = true;
			GameObject.Find("Gold1").GetComponent<GUIText>().enabled = true;
			
			GameObject.Find("Money1").GetComponent<GUIText>().text =  Global.GET_MONEY().ToString ();
			GameObject.Find("Gold1").GetComponent<GUIText>().text =  Global.GET_GOLD().ToString ();
		}
		else
		{
			GameObject.Find("Money1").GetComponent<GUIText>().enabled = false;
			GameObject.Find("Gold1").GetComponent<GUIText>().enabled = false;
		}
		
		// Results tab. The four result labels are filled once, when the tab is tapped, and not on
		// later passes.
		if (pos.x > Width (4) && 
		    pos.x < Width(30) && 
		    pos.y > Height (43) && 
		    pos.y < Height(63) && 
		    delay <= 0f && 
		    !isPos){
			state = State.Results;
			delay = 1000f;
			if (Global.IS_SOUND_ON ())
				GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
			
			GameObject.Find("play_back").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("weapon_back").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("bygold_back").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("results_back").GetComponent<GUITexture>().enabled = true;
			GameObject.Find("options_back").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("options_controller").GetComponent<GUITexture>().enabled = false;
			
			GameObject.Find("ResLastKills").GetComponent<GUIText>().enabled = true;
			GameObject.Find("ResLastRan").GetComponent<GUIText>().enabled = true;
			GameObject.Find("ResTotalKill").GetComponent<GUIText>().enabled = true;
			GameObject.Find("ResTotalRan").GetComponent<GUIText>().enabled = true;
			
			GameObject.Find("ResLastKills").GetComponent<GUIText>().fontSize = Screen.height/15;
			GameObject.Find("ResLastRan").GetComponent<GUIText>().fontSize = Screen.height/15;
			GameObject.Find("ResTotalKill").GetComponent<GUIText>().fontSize = Screen.height/15;
			GameObject.Find("ResTotalRan").GetComponent<GUIText>().fontSize = Screen.height/15;
			
			
			GameObject.Find("ResLastKills").GetComponent<GUIText>().text = Global.GET_LAST_KILL().ToString();
			GameObject.Find("ResLastRan").GetComponent<GUIText>().text = Global.GET_LAST_RAN().ToString();
			GameObject.Find("ResTotalKill").GetComponent<GUIText>().text = Global.GET_TOTAL_KILL().ToString();
			GameObject.Find("ResTotalRan").GetComponent<GUIText>().text = Global.GET_TOTAL_RAN().ToString();
		}
		
		// The result labels are hidden on every other screen.
		if (state != State.Results)
		{
			GameObject.Find("ResLastKills").GetComponent<GUIText>().enabled = false;
			GameObject.Find("ResLastRan").GetComponent<GUIText>().enabled = false;
			GameObject.Find("ResTotalKill").GetComponent<GUIText>().enabled = false;
			GameObject.Find("ResTotalRan").GetComponent<GUIText>().enabled = false;
		}
		// Options tab: loads the current settings into the working copies and shows them. Nothing
		// is saved until the apply button is tapped.
		if (pos.x > Width (4) && 
		    pos.x < Width(30) && 
		    pos.y > Height (63) && 
		    pos.y < Height(83) && 
		    delay <= 0f && 
		    !isPos){
			is_sound_on = Global.IS_SOUND_ON();
			is_music_on = Global.IS_MUSIC_ON();
			
			
			// control comes from the accelerometer setting: on gives 0 and the tilt texture, off
			// gives 1.
			if (Global.IS_ACCELER_ON())
				control = 0;
			else
				control = 1;
			if (control == 0)
				GameObject.Find("options_controller").GetComponent<GUITexture>().texture = GameObject.Find("option_tilt").GetComponent<GUITexture>().texture;
			if (control == 1)
				GameObject.Find("options_controller").GetComponent<GUITexture>().texture = GameObject.Find("option_lr").GetComponent<GUITexture>().texture;
			state = State.Options;
			delay = 1000f;
			if (Global.IS_SOUND_ON ())
				GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
			
			GameObject.Find("play_back").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("weapon_back").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("bygold_back").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("weapon_in_weaponback").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("results_back").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("options_back").GetComponent<GUITexture>().enabled = true;
			GameObject.Find("options_controller").GetComponent<GUITexture>().enabled = true;
			if (is_sound_on)
				GameObject.Find("sound_on").GetComponent<GUITexture>().enabled = true;
			else
				GameObject.Find("sound_on").GetComponent<GUITexture>().enabled = false;
			if (is_music_on)
				GameObject.Find("music_on").GetComponent<GUITexture>().enabled = true;
			else
				GameObject.Find("music_on").GetComponent<GUITexture>().enabled = false;
		}
		
		if (state == State.Options){
			// A swipe flips control between 0 and 1. The gate is delay < 20 rather than ≤ 0, and
			// every non-zero Slide result sets delay to 200. So the first OnGUI pass in the swipe
			// window does the toggle, and later passes in that window only renew the delay.
			if (Slide(0f,0f,Width(100), Height(100)) != 0)
			{
				if (delay < 20f)
				{
					if (Global.IS_SOUND_ON ())
						GameObject.Find ("slide").GetComponent<AudioSource>().Play(); 
					
					control++;
					if (control == 2)
						control = 0;
					if (control == 0)
						GameObject.Find("options_controller").GetComponent<GUITexture>().texture = GameObject.Find("option_tilt").GetComponent<GUITexture>().texture;
					if (control == 1)
						GameObject.Find("options_controller").GetComponent<GUITexture>().texture = GameObject.Find("option_lr").GetComponent<GUITexture>().texture;
				}
				delay = 200f;
			}						
			
			// The arrows step control down or up with wrap-around; with only two values, both
			// arrows simply flip it.
			if (pos.x > Width (35) && 
			    pos.x < Width(40) && 
			    pos.y > Height (10) && 
			    pos.y < Height(70) && 
			    delay <= 0f && 
			    !isPos){
				
				delay = 200f;
				if (Global.IS_SOUND_ON ())
					GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
				
				control--;
				if (control < 0)
					control = 1;
				if (control == 0)
					GameObject.Find("options_controller").GetComponent<GUITexture>().texture = GameObject.Find("option_tilt").GetComponent<GUITexture>().texture;
				if (control == 1)
					GameObject.Find("options_controller").GetComponent<GUITexture>().texture = GameObject.Find("option_lr").GetComponent<GUITexture>().texture;
			}
			if (pos.x > Width (85) && 
			    pos.x < Width (95) && 
			    pos.y > Height (10) && 
			    pos.y < Height (70)&& 
			    delay <= 0f && 
			    !isPos){
				
				delay = 200f;
				if (Global.IS_SOUND_ON ())
					GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
				
				control++;
				if (control == 2)
					control = 0;
				if (control == 0)
					GameObject.Find("options_controller").GetComponent<GUITexture>().texture = GameObject.Find("option_tilt").GetComponent<GUITexture>().texture;
				if (control == 1)
					GameObject.Find("options_controller").GetComponent<GUITexture>().texture = GameObject.Find("option_lr").GetComponent<GUITexture>().texture;
			}
			// The sound and music toggles change only the working copies and their icons; the
			// click sound still follows the saved sound setting.
			if (pos.x > Width (30) && 
			    pos.x < Width(45) && 
			    pos.y > Height (70) && 
			    pos.y < Height(95) && 
			    delay <= 0f && 
			    !isPos){
				if (Global.IS_SOUND_ON ())
					GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
				
				delay = 1000f;
				is_sound_on = !is_sound_on;
				if (is_sound_on)
					GameObject.Find("sound_on").GetComponent<GUITexture>().enabled = true;
				else
					GameObject.Find("sound_on").GetComponent<GUITexture>().enabled = false;
			}
			
			if (pos.x > Width (45) && 
			    pos.x < Width(60) && 
			    pos.y > Height (70) && 
			    pos.y < Height(95) && 
			    delay <= 0f && 
			    !isPos){
				if (Global.IS_SOUND_ON ())
					GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
				
				delay = 1000f;
				is_music_on = !is_music_on;
				if (is_music_on)
					GameObject.Find("music_on").GetComponent<GUITexture>().enabled = true;
				else
					GameObject.Find("music_on").GetComponent<GUITexture>().enabled = false;
			}
			// Apply writes sound, music and the control mode to Global. Changes made without it
			// are lost when the tab is next opened and reloads the saved values.
			if (pos.x > Width (60) && 
			    pos.x < Width (90) && 
			    pos.y > Height (70) && 
			    pos.y < Height (95) && 
			    delay <= 0f && 
			    !isPos){
				if (Global.IS_SOUND_ON ())
					GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
				
				delay = 1000f;
				
				Global.SET_SOUND (is_sound_on);
				Global.SET_MUSIC (is_music_on);
				
				if (control == 0)
					Global.SET_ACCELER (true);
				else
					Global.SET_ACCELER (false);
			}
		} else {
			// The option icons are hidden on every other screen; the options background is hidden
			// by the tab handlers instead.
			GameObject.Find("music_on").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("sound_on").GetComponent<GUITexture>().enabled = false;
		}
		
		// The quit tab at the bottom of the left column calls Application.Quit directly, with no
		// confirmation step.
		if (pos.x > Width (4) && 
		    pos.x < Width(30) && 
		    pos.y > Height (83) && 
		    pos.y < Height(100) && 
		    delay <= 0f && 
		    !isPos){
			if (Global.IS_SOUND_ON ())
				GameObject.Find("btn_click").GetComponent<AudioSource>().Play();
			
			Application.Quit();
		}
		
		
		
		
		
		// The help texture shows only in the HELP state, which is entered from the play screen.
		if (state == State.HELP)
			GameObject.Find("help_text").GetComponent<GUITexture>().enabled = true;
		else
			GameObject.Find("help_text").GetComponent<GUITexture>().enabled = false;
	}
	
	/// <summary>
	/// Returns the first touch with y measured from the top: on a screen 720 high, a touch at raw y
	/// 700 gives 20. With no touch it returns (-1,-1). Mouse input is not read, so without touch
	/// only the space and Escape keys reach the menu.
	/// </summary>
	Vector2	touch() {
		if (Input.touches.Length > 0)
			return new Vector2 (Input.touches[0].position.x, Height (100) - Input.touches[0].position.y);
		return new Vector2 (-1, -1);
	}
	
	/// <summary>
	/// Detects a horizontal swipe of the first touch: it returns 1 for a move left, -1 for a move
	/// right and 0 otherwise. While idle, a touch inside the given rectangle (y from the top) arms
	/// slideTimer at 100. FixedUpdate lowers it by 20, so the check runs only while it equals 20,
	/// for one fixed step four steps after arming. A move beyond 5% of the width then counts: at
	/// width 1000, a start at x 600 and a current x of 540 give -60 &lt; -50, so it returns 1.
	/// </summary>
	int Slide(float minX, float minY, float maxX, float maxY) {
		
		
		if (slideTimer <= 0f)
		{
			if (Input.touches.Length > 0){
				if (Input.touches[0].position.x > minX) {
					if (Input.touches[0].position.x < maxX) {
						if (Height (100) - Input.touches[0].position.y > minY) {
							if (Height (100) - Input.touches[0].position.y < maxY) {
								slideTimer = 100f;
							}
						}
					}
				}
				// The start position is taken on each idle call that sees a touch. Once the timer
				// is armed it is no longer updated, so the swipe is measured from the position at
				// the moment of arming.
				sliderVector = Input.touches[0].position;
			}
		}
		else if (slideTimer > 0 && slideTimer< 30f){
			if (Input.touches.Length > 0)
			{
				if (Input.touches[0].position.x - sliderVector.x < -1f*Width(5))
					return 1;
				if (Input.touches[0].position.x - sliderVector.x > Width(5))
					return -1;
			}
		}
		
		return 0;
	}
	
	/// <summary>
	/// Converts a percentage of the screen width to pixels; for example Width(30) on a screen 1280
	/// wide is 384. Height does the same for the height, and all the tap zones in OnGUI are written
	/// this way.
	/// </summary>
	float Width(int percent){
		return ((float)Screen.width * percent)/100.0f;
	}
	
	float Height(int percent){
		return ((float)Screen.height * percent)/100.0f;
	}
	
	/// <summary>
	/// Starts loading the scene named by CUR_LEVEL plus 'lvl' (level 3 loads '3lvl') and sets
	/// isLoading so that OnGUI draws the progress bar. The operation is yielded only if it has
	/// already finished; otherwise the coroutine waits one frame and ends while the load goes on by
	/// itself.
	/// </summary>
	private IEnumerator StartLevel()
	{
		async = Application.LoadLevelAsync (Global.CUR_LEVEL.ToString() + "lvl");
		isLoading = true;
		
		if (async.isDone){
			yield return async;
		}
		yield return null;
	}
	
	/// <summary>
	/// Maps a weapon index 0–18 to its picture object by name, in the same order as the two
	/// if-chains in OnGUI; any other index gives null.
	/// </summary>
	GameObject GetWeaponPicture (int NUMBER)
	{
		if (NUMBER == 0)
			return GameObject.Find("2Beretta");
		if (NUMBER == 1)
			return GameObject.Find("1Glock");
		if (NUMBER == 2)
			return GameObject.Find("3Colt");
		if (NUMBER == 3)
			return GameObject.Find("5HKUmp");
		if (NUMBER == 4)
			return GameObject.Find("7UZI");
		if (NUMBER == 5)
			return GameObject.Find("4mp5");
		if (NUMBER == 6)
			return GameObject.Find("14Vintorez");
		if (NUMBER == 7)
			return GameObject.Find("6FNP90");
		if (NUMBER == 8)
			return GameObject.Find("10AK74");
		if (NUMBER == 9)
			return GameObject.Find("12AK47");
		if (NUMBER == 10)
			return GameObject.Find("8Sawed-OffShotgun");
		if (NUMBER == 11)
			return GameObject.Find("9ACMShotgun");
		if (NUMBER == 12)
			return GameObject.Find("11M16");
		if (NUMBER == 13)
			return GameObject.Find("18Rocket");
		if (NUMBER == 14)
			return GameObject.Find("16QBZ95");
		if (NUMBER == 15)
			return GameObject.Find("17RealRifle");
		if (NUMBER == 16)
			return GameObject.Find("13IonRifle");
		if (NUMBER == 17)
			return GameObject.Find("15Plasma");
		if (NUMBER == 18)
			return GameObject.Find("19Gauss");
		return null;
	}
}

/*
 * Runs one play session of the level. Start resets the scores, health and chosen gun, clears
 * leftover enemies, starts the spawn coroutines for the level number saved in PlayerPrefs, applies
 * that level's fog and skybox, and drops the player at one of six points. During play, each
 * collision tagged AIBullet drains health, which is kept both in the health-bar fill and in
 * PlayerPrefs, and Update ends the run when the fill reaches zero. Check compares Kill with Total,
 * the number of enemies the level spawned; a match starts the completion coroutine, which rates
 * stars and advances the saved level. The button handlers pause, resume, restart, leave or go to
 * the next level by switching Time.timeScale, and every timed coroutine here depends on that
 * value.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Play_Area : MonoBehaviour {

	/// <summary>
	/// Pause, level-complete and game-over overlays. Start hides all three, and the handlers and
	/// coroutines below switch them on.
	/// </summary>
	public Canvas Paush_Alert;
	public Canvas Level_Complet_Alert;
	public Canvas Game_Over_Alert;

	public GameObject Joy_Stick;
	/// <summary>
	/// Health bar whose fillAmount is the live health value. Update reads it to detect death, and
	/// the completion coroutine reads it to choose the star rating.
	/// </summary>
	public Image Player_Blood_Image;
	int Blood;

	/// <summary>
	/// Hand-held weapons, with one active at a time. Start enables the entry at the saved
	/// Player_Gun index, which it first sets to 0, so the array needs at least one element.
	/// </summary>
	public GameObject[] OnlyHandGun;

	/// <summary>
	/// Prefabs for the six fixed ground spawns, each placed by its own Character_N_Corotine.
	/// </summary>
	public GameObject Charecter_1;
	public GameObject Charecter_2;
	public GameObject Charecter_3;
	public GameObject Charecter_4;
	public GameObject Charecter_5;
	public GameObject Charecter_6;

	/// <summary>
	/// Prefabs placed at raised points by the Flour_Charecter_* coroutines: the first by the 1_*
	/// variants and the second by the 2_* variants.
	/// </summary>
	public GameObject Flour_Charecter_1;
	public GameObject Flour_Charecter_2;

	/// <summary>
	/// Follower prefabs, spawned once each by Follow_Terrorist_Corotine and again in rotation by
	/// New_Follow_Charecter.
	/// </summary>
	public GameObject Follow_Charecter_1;
	public GameObject Follow_Charecter_2;
	public GameObject Follow_Charecter_3;
	public GameObject Follow_Charecter_4;
	public GameObject Follow_Charecter_5;

	/// <summary>
	/// Vehicle prefabs started after a delay by Helicopter_Corotine and Helicopter_1_Corotine; none
	/// of them is counted in Total.
	/// </summary>
	public GameObject Helicopter_1;
	public GameObject Helicopter_2;

	/// <summary>
	/// Plane prefabs created by Plan_Corotine and Plan_1_Corotine after 30 and 100 seconds of game
	/// time.
	/// </summary>
	public GameObject Plan_1;
	public GameObject Plan_2;

	/// <summary>
	/// Tank prefabs placed at once by the tank coroutines; Start later finds their instances by
	/// clone name and removes them.
	/// </summary>
	public GameObject Tank_1;
	public GameObject Tank_2;

	/// <summary>
	/// Pickup prefab that RPG_Ammo_Corotine drops again every 20 seconds.
	/// </summary>
	public GameObject RPG_Ammo;

	/// <summary>
	/// Health pickup prefab that Player_Blood_Corotine drops on the same 20-second cycle.
	/// </summary>
	public GameObject Player_Blood_Model;
	
	private NavMeshAgent agent;
	
	/// <summary>
	/// How many copies each Character_N_Corotine creates. First_Time_Call sets each used count to 1
	/// before it starts the matching loop.
	/// </summary>
	int Charecter_1_Span;
	int Charecter_2_Span;
	int Charecter_3_Span;
	int Charecter_4_Span;
	int Charecter_5_Span;
	int Charecter_6_Span;
	
	int Ch1;
	int Ch2;
	int Ch3;
	int Ch4;
	int Ch5;
	int Ch6;
	/// <summary>
	/// Which follower New_Follow_Charecter spawns next, cycling from 1 to 5. Start does not reset
	/// it, so the rotation carries over into the next level.
	/// </summary>
	int NewFollowCharecter;
	
	int Flor;
	
	/// <summary>
	/// Kills so far in this level. Count adds one, and Check treats Kill == Total as level
	/// complete.
	/// </summary>
	public int Kill;
	public Text KillCount_Text;
	
	/// <summary>
	/// Separate tally of head kills, shown on its own text. It plays no part in completion.
	/// </summary>
	public int Head_Kill;
	public Text Head_Kill_Text;
	/// <summary>
	/// Raised by Ground. New_Follow_Charecter_Span stops adding followers once this reaches 5.
	/// </summary>
	public int Ground_Character;
	public Text Geound_Character_Text;
	
	/// <summary>
	/// Kill target for the level. First_Time_Call sets it to the level's spawn count, and each
	/// extra follower raises it by one.
	/// </summary>
	public int Total;
	/// <summary>
	/// Extra followers added so far; New_Follow_Charecter_Span caps it at 25.
	/// </summary>
	public int FollowCount;
	
	/// <summary>
	/// Star image on the completion overlay. StarTexture is indexed by the star count from 0 to 3,
	/// so it needs four entries.
	/// </summary>
	public RawImage Level_Complet_Star;
	public Texture[] StarTexture;
	
	/// <summary>
	/// Both buttons are made non-interactive on death, so the player can no longer switch weapon or
	/// use the scope.
	/// </summary>
	public Button Change_Gun_Button;
	public Button big_Scope_Button;
	
	/// <summary>
	/// On-screen joystick, shown in Start and hidden on death.
	/// </summary>
	public GameObject JoyStick_Button;
	/// <summary>
	/// Skyboxes chosen by Check. The levels use indexes 0 to 6, so seven entries are required.
	/// </summary>
	public Material[] mymaterial;

	/// <summary>
	/// Runs when the scene loads and again when BT_Next_Level_Click calls it directly, so every
	/// step here must put the scene back in a fresh state and not assume one.
	/// </summary>
	void Start () {
		// Time may still be frozen at 0 when Start is called after the completion coroutine, so it
		// is restored before anything is timed.
		Time.timeScale = 1f;
		Paush_Alert.enabled = false;
		Level_Complet_Alert.enabled = false;
		Game_Over_Alert.enabled = false;
		// Switches from the start-menu music to the play-area track on the shared ForSound object.
		// If no object with that name exists, Find returns null and the next line throws.
		GameObject Go = GameObject.Find ("ForSound");
		BGSound Script = Go.GetComponent<BGSound>();
		Script.StartBKStop();
		Script.PlayareaStop();
		Script.PlayareaPlay();
		// Score counters and their texts are zeroed. Total is zeroed too, and First_Time_Call must
		// set it before Check runs.
		Kill = 0;
		KillCount_Text.text = Kill.ToString();
		
		Head_Kill = 0;
		Head_Kill_Text.text = Head_Kill.ToString();
		Ground_Character = 0;
		Geound_Character_Text.text = Ground_Character.ToString();
		Total = 0;
		FollowCount = 0;
		
		// OnCollisionEnter reads and writes this key, so resetting it gives each level 1.0 health
		// to drain from. Forcing the gun key to 0 means the next lines always enable
		// OnlyHandGun[0].
		PlayerPrefs.SetFloat ("Player_Blood",1f);
		PlayerPrefs.SetInt ("Player_Gun",0);
		
		// Every weapon is switched off before one is enabled, so a gun left active earlier is not
		// shown next to the chosen one.
		foreach (GameObject go in OnlyHandGun) {
			go.SetActive(false);
		}
		OnlyHandGun[PlayerPrefs.GetInt("Player_Gun")].SetActive(true);
		
		// The scope overlay is switched off so that no level starts with it showing.
		GameObject Go1 = GameObject.Find ("Main Player/Main Camera");
		ZoomInScope_Prileren Script1 = Go1.GetComponent<ZoomInScope_Prileren>();
		Script1.ScopeCanvas.enabled = false;
		
		// The joystick is shown again because Update hides it on death.
		JoyStick_Button.SetActive (true);
		
		// Enemies left from a previous level are removed. This matters when BT_Next_Level_Click
		// reruns Start in the same scene.
		GameObject[] respawnInstance = GameObject.FindGameObjectsWithTag ("ENEMY");
    	foreach(GameObject respawn in respawnInstance)
   		{
            DestroyObject(respawn);
      	}
		
		// Tanks are found by their instance name, not by tag, and each Find removes at most one
		// tank of each kind.
		GameObject Tank = GameObject.Find("Tank_1(Clone)");
		DestroyObject(Tank);
		
		GameObject Tank2 = GameObject.Find("Tank_2(Clone)");
		DestroyObject(Tank2);

		agent = GetComponent<NavMeshAgent>();
		
		// First_Time_Call must come before Check. Until it runs, Total is still 0 from above, so
		// Check would find Kill == Total (0 == 0) and start the completion coroutine at once.
		First_Time_Call ();
		Check ();

		// Integer Random.Range excludes its upper bound, so GoToo is 1 to 6, and each value picks
		// one fixed start point. For example, 3 puts the player at (33.08, -3.42, -2.08). All
		// points share the same height.
		int GoToo = Random.Range(1,7);
		GameObject MainPlayer = GameObject.Find("Main Player");
		if(GoToo == 1)
        {
            MainPlayer.transform.position = new Vector3 (48.59f, -3.42f, 26.62f);
        }
        else if (GoToo == 2)
        {
            MainPlayer.transform.position = new Vector3 (-1.29f, -3.42f, 18.0f);
        }
        else if (GoToo == 3)
        {
            MainPlayer.transform.position = new Vector3 (33.08f, -3.42f, -2.08f);
        }
        else if (GoToo == 4)
        {
            MainPlayer.transform.position = new Vector3 (-21.0f, -3.42f, -15.68f);
        }
        else if (GoToo == 5)
        {
            MainPlayer.transform.position = new Vector3 (14.68f, -3.42f, -39.37f);
        }
        else if (GoToo == 6 || GoToo == 7)
        {
            MainPlayer.transform.position = new Vector3 (45.37f, -3.42f, -28.10f);
        }
		}

	void Update () {

		// Game over starts once the fill reaches zero, which takes about 100 AIBullet hits from
		// full health at 0.01 each. Every looping vehicle and gun sound is stopped and the
		// controls are disabled before the overlay coroutine runs.
		if(Player_Blood_Image.fillAmount <= 0)
		{
			GameObject Go = GameObject.Find ("ForSound");
			BGSound Script = Go.GetComponent<BGSound>();
			Script.HeliSoundStop();
			Script.Plan_Run_Stop();
			Script.Tank_Moving_Sound_Stop();
			
			Script.AK_47_Gun_Sound_Stop();
			Script.Sniper_Gun_Sound_Stop();
			Script.Machine_Gun_Sound_Stop();
			
			JoyStick_Button.SetActive (false);
			Change_Gun_Button.GetComponent<Button>().interactable = false;
			big_Scope_Button.GetComponent<Button>().interactable = false;
			
			// The coroutine is started by name, so it can be stopped by name, as StopAllCoroutines
			// in BT_Next_Level_Click also does.
			StartCoroutine ("Game_Over_Corotine");
		}
		
		
	}

	/// <summary>
	/// Stops every looping sound, shows the pause overlay and sets timeScale to 0. This also
	/// freezes every WaitForSeconds timer in the spawn and pickup coroutines until BT_Play_Click
	/// restores it.
	/// </summary>
	public void BT_Paush_Click () 
	{
		BT_Click_Sound ();

		GameObject Go = GameObject.Find ("ForSound");
		BGSound Script = Go.GetComponent<BGSound>();
		Script.PlayareaStop();
		Script.HeliSoundStop();
		Script.Plan_Run_Stop();
		Script.Tank_Moving_Sound_Stop();
		
		Script.AK_47_Gun_Sound_Stop();
		Script.Sniper_Gun_Sound_Stop();
		Script.Machine_Gun_Sound_Stop();

		Paush_Alert.enabled = true;
		Time.timeScale = 0f;
	}

	/// <summary>
	/// Resumes time and the play-area track only. The vehicle and gun sounds stopped by
	/// BT_Paush_Click are not restarted here.
	/// </summary>
	public void BT_Play_Click () 
	{
		Time.timeScale = 1f;
		BT_Click_Sound ();

		GameObject Go = GameObject.Find ("ForSound");
		BGSound Script = Go.GetComponent<BGSound>();
		Script.PlayareaPlay();

		Paush_Alert.enabled = false;
	}
	
	/// <summary>
	/// timeScale is global and carries over a scene load, so it is reset here as well as in the
	/// reloaded scene's Start.
	/// </summary>
	public void BT_Restart_Click () 
	{
		Time.timeScale = 1f;
		BT_Click_Sound ();
		Application.LoadLevel ("Play Area");
	}

	/// <summary>
	/// Unfreezes time and stops the vehicle and gun loops on ForSound before loading the Level_0
	/// scene. The play-area track is not stopped here.
	/// </summary>
	public void BT_Home_Click () 
	{	
		Time.timeScale = 1f;
		BT_Click_Sound ();

		GameObject Go = GameObject.Find ("ForSound");
		BGSound Script = Go.GetComponent<BGSound>();
		Script.HeliSoundStop();
		Script.Tank_Moving_Sound_Stop();
		Script.Plan_Run_Stop();
		
		Script.AK_47_Gun_Sound_Stop();
		Script.Sniper_Gun_Sound_Stop();
		Script.Machine_Gun_Sound_Stop();

		Application.LoadLevel ("Level_0");
	}
	
	/// <summary>
	/// Hands the rate-us action to the script on the object named Ads; the link handling lives
	/// there.
	/// </summary>
	public void BT_RateUs_Click () 
	{
		BT_Click_Sound ();
		
		GameObject go = GameObject.Find ("Ads");
		GoogleMobileAdsDemoScript script = go.GetComponent<GoogleMobileAdsDemoScript>();
		script.RateUsLink();
	}
	
	/// <summary>
	/// Hands the more-games action to the same ads script.
	/// </summary>
	public void BT_More_Game_Click () 
	{
		BT_Click_Sound ();
		
		GameObject go = GameObject.Find ("Ads");
		GoogleMobileAdsDemoScript script = go.GetComponent<GoogleMobileAdsDemoScript>();
		script.MoreGamesLink();
	}
	
	/// <summary>
	/// Each collision with an object tagged AIBullet costs 0.01 health. The saved value is read,
	/// reduced, shown in the fill and written back, so from 1.0 about 100 hits reach the zero that
	/// Update checks. Other tags leave health unchanged.
	/// </summary>
	void OnCollisionEnter(Collision other)
	{
        if(other.gameObject.tag == "AIBullet")
        {
			float Blood = PlayerPrefs.GetFloat("Player_Blood");
			Blood = Blood - 0.01f;		
			Player_Blood_Image.fillAmount = Blood;
			PlayerPrefs.SetFloat("Player_Blood", Blood);
        }
	}

	/// <summary>
	/// Started from Update after death. It yields once, then shows the game-over overlay, removes
	/// all ENEMY-tagged objects and freezes time.
	/// </summary>
	IEnumerator Game_Over_Corotine () 
	{
		yield return new WaitForSeconds(0f);
		Game_Over_Alert.enabled = true;
		GameObject[] Enemy = GameObject.FindGameObjectsWithTag ("ENEMY");
    	foreach(GameObject respawn in Enemy)
   		{
      		DestroyObject(respawn);
   		}
		Time.timeScale = 0f;
	}
	
	/// <summary>
	/// Adds one kill and refreshes the text. Kill is the value that Check compares with Total.
	/// </summary>
	public void Count () 
	{
		Kill = Kill + 1;
		KillCount_Text.text = Kill.ToString();
	}

	/// <summary>
	/// Adds one head kill to its own tally and text.
	/// </summary>
	public void Head_Count () 
	{
		Head_Kill = Head_Kill + 1;
		Head_Kill_Text.text = Head_Kill.ToString();
	}
	
	/// <summary>
	/// Adds one to the count that gates New_Follow_Charecter_Span.
	/// </summary>
	public void Ground () 
	{
		Ground_Character = Ground_Character + 1;
		Geound_Character_Text.text = Ground_Character.ToString();
	}

	/// <summary>
	/// Applies the saved level's fog and skybox, then starts the completion coroutine if Kill
	/// equals Total. Each level from 1 to 30 has a branch; any other value changes nothing. Within
	/// this class Check is called only from Start, where Kill is 0 and Total is at least 10, so the
	/// test passes only on a later call. Skybox indexes cycle through 0 to 6; for example, level 8
	/// reuses index 0 and level 16 index 1.
	/// </summary>
	public void Check () 
	{
		if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 1) 
		{
			RenderSettings.fog = false;
			RenderSettings.skybox = mymaterial[0];
			
			// The test uses equality, so completion is seen only when Check runs while the two
			// match exactly, for example Kill 10 with Total 10 on level 1.
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 2) 
		{
			// Fog levels start the fog at 1 unit and reach full fog at 25, each with its own
			// colour.
			RenderSettings.fog = true;
			RenderSettings.fogStartDistance = 1f;
			RenderSettings.fogEndDistance = 25f;
			RenderSettings.fogColor = new Color(0.20784f, 0.16078f, 0.145098f, 1f);
			RenderSettings.skybox = mymaterial[1];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 3) 
		{
			RenderSettings.fog = true;
			RenderSettings.fogStartDistance = 1f;
			RenderSettings.fogEndDistance = 25f;
			RenderSettings.fogColor = new Color(0.23921f, 0.43921f, 0.57254f, 1f);
			RenderSettings.skybox = mymaterial[2];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 4) 
		{
			RenderSettings.fog = false;
			RenderSettings.skybox = mymaterial[3];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 5) 
		{
			RenderSettings.fog = true;
			RenderSettings.fogStartDistance = 1f;
			RenderSettings.fogEndDistance = 25f;
			// From here the colours are written as byte values over 255, which gives the same 0 to
			// 1 range as the decimal colours above.
			RenderSettings.fogColor = new Color(66f/255f, 76f/255f, 88f/255f, 255f/255f);
			RenderSettings.skybox = mymaterial[4];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 6) 
		{
			RenderSettings.fog = true;
			RenderSettings.fogStartDistance = 1f;
			RenderSettings.fogEndDistance = 25f;
			RenderSettings.fogColor = new Color(126f/255f, 118f/255f, 116f/255f, 255f/255f);
			RenderSettings.skybox = mymaterial[5];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 7) 
		{
			RenderSettings.fog = false;
			RenderSettings.skybox = mymaterial[6];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 8) 
		{
			// Level 8 starts a second pass through the skyboxes from index 0, with no fog.
			RenderSettings.fog = false;
			RenderSettings.skybox = mymaterial[0];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 9) 
		{
			RenderSettings.fog = false;
			RenderSettings.skybox = mymaterial[1];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 10) 
		{
			RenderSettings.fog = false;
			RenderSettings.skybox = mymaterial[2];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 11) 
		{
			RenderSettings.fog = true;
			RenderSettings.fogStartDistance = 1f;
			RenderSettings.fogEndDistance = 25f;
			RenderSettings.fogColor = new Color(158f/255f, 184f/255f, 204f/255f, 255f/255f);
			RenderSettings.skybox = mymaterial[3];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 12) 
		{
			RenderSettings.fog = false;
			RenderSettings.skybox = mymaterial[4];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 13) 
		{
			RenderSettings.fog = false;
			RenderSettings.skybox = mymaterial[5];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 14) 
		{
			RenderSettings.fog = true;
			RenderSettings.fogStartDistance = 1f;
			RenderSettings.fogEndDistance = 25f;
			RenderSettings.fogColor = new Color(7f/255f, 2f/255f, 2f/255f, 255f/255f);
			RenderSettings.skybox = mymaterial[6];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 15) 
		{
			RenderSettings.fog = false;
			RenderSettings.skybox = mymaterial[0];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 16) 
		{
			RenderSettings.fog = true;
			RenderSettings.fogStartDistance = 1f;
			RenderSettings.fogEndDistance = 25f;
			RenderSettings.fogColor = new Color(53f/255f, 41f/255f, 37f/255f, 255f/255f);
			RenderSettings.skybox = mymaterial[1];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 17) 
		{
			RenderSettings.fog = false;
			RenderSettings.skybox = mymaterial[2];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 18) 
		{
			RenderSettings.fog = true;
			RenderSettings.fogStartDistance = 1f;
			RenderSettings.fogEndDistance = 25f;
			RenderSettings.fogColor = new Color(158f/255f, 184f/255f, 204f/255f, 255f/255f);
			RenderSettings.skybox = mymaterial[3];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 19) 
		{
			RenderSettings.fog = false;
			RenderSettings.skybox = mymaterial[4];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 20) 
		{
			RenderSettings.fog = true;
			RenderSettings.fogStartDistance = 1f;
			RenderSettings.fogEndDistance = 25f;
			RenderSettings.fogColor = new Color(126f/255f, 118f/255f, 116f/255f, 255f/255f);
			RenderSettings.skybox = mymaterial[5];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 21) 
		{
			RenderSettings.fog = false;
			RenderSettings.skybox = mymaterial[6];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 22) 
		{
			RenderSettings.fog = false;
			RenderSettings.skybox = mymaterial[0];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 23) 
		{
			RenderSettings.fog = false;
			RenderSettings.skybox = mymaterial[1];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 24) 
		{
			RenderSettings.fog = true;
			RenderSettings.fogStartDistance = 1f;
			RenderSettings.fogEndDistance = 25f;
			RenderSettings.fogColor = new Color(61f/255f, 112f/255f, 146f/255f, 255f/255f);
			RenderSettings.skybox = mymaterial[2];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 25) 
		{
			RenderSettings.fog = false;
			RenderSettings.skybox = mymaterial[3];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 26) 
		{
			RenderSettings.fog = true;
			RenderSettings.fogStartDistance = 1f;
			RenderSettings.fogEndDistance = 25f;
			RenderSettings.fogColor = new Color(66f/255f, 76f/255f, 88f/255f, 255f/255f);
			RenderSettings.skybox = mymaterial[4];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 27) 
		{
			RenderSettings.fog = false;
			RenderSettings.skybox = mymaterial[5];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 28) 
		{
			RenderSettings.fog = true;
			RenderSettings.fogStartDistance = 1f;
			RenderSettings.fogEndDistance = 25f;
			RenderSettings.fogColor = new Color(7f/255f, 2f/255f, 2f/255f, 255f/255f);
			RenderSettings.skybox = mymaterial[6];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 29) 
		{
			RenderSettings.fog = false;
			RenderSettings.skybox = mymaterial[0];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
		
		else if(PlayerPrefs.GetInt ("Furious_Combat_Level") == 30) 
		{
			RenderSettings.fog = true;
			RenderSettings.fogStartDistance = 1f;
			RenderSettings.fogEndDistance = 25f;
			RenderSettings.fogColor = new Color(53f/255f, 41f/255f, 37f/255f, 255f/255f);
			RenderSettings.skybox = mymaterial[1];
			
			if (Kill == Total) 
			{
				StartCoroutine ("LevelComplate_Corotine");
			}
		}
	}

	/// <summary>
	/// Ends a won level in stages. It first leaves the scope view and stops the machine-gun and
	/// AK-47 firing coroutines on the Bullet_Pos object. After a 2-second wait it clears the
	/// remaining enemies and rates the run from remaining health, then shows the overlay and
	/// freezes time.
	/// </summary>
	IEnumerator LevelComplate_Corotine () 
	{
		GameObject Go = GameObject.Find ("Main Player/Main Camera");
		ZoomInScope_Prileren Script = Go.GetComponent<ZoomInScope_Prileren>();
		// Scope_Terrorist_Level is called only while the scope is zoomed.
		if (Script.IsZoomed) {
			Script.Scope_Terrorist_Level ();
		}

		GameObject Stop = GameObject.Find ("Main Player/Main Camera/Bullet_Pos");
		Run_Bullet_Terrorist_Part StopFire = Stop.GetComponent<Run_Bullet_Terrorist_Part>();
		// StopCoroutine with a name stops only the coroutines that component started under that
		// same name.
		StopFire.StopCoroutine ("GoNormalBullet_MachineGun");
		StopFire.StopCoroutine ("GoNormalBullet_Ak_47");

		// WaitForSeconds runs on scaled time, so this 2-second pause passes only while timeScale
		// is above 0. A pause during it delays completion.
		yield return new WaitForSeconds(2f);
		GameObject[] respawnInstance = GameObject.FindGameObjectsWithTag ("ENEMY");
    	foreach(GameObject respawn in respawnInstance)
   		{
      		DestroyObject(respawn);
   		}
		
		
		// The level is read before LevelComplet advances it, so the stars are stored under the
		// level just played, for example Star7 after level 7.
		int Level = PlayerPrefs.GetInt ("Furious_Combat_Level");

		// The thresholds are strict. A fill of 0.85 gives 3 stars, exactly 0.8 gives 2, 0.6 gives
		// 2, 0.4 gives 1, and 0.3 or less gives 0. Each rating overwrites the stored value, so
		// replaying with less health can lower it.
		if(Player_Blood_Image.fillAmount > 0.8f)
		{
			PlayerPrefs.SetInt ("Star" + Level, 3);
			Level_Complet_Star.texture = StarTexture[3];
		}
		
		else if(Player_Blood_Image.fillAmount > 0.5f)
		{
			PlayerPrefs.SetInt ("Star" + Level, 2);
			Level_Complet_Star.texture = StarTexture[2];
		}
		
		else if(Player_Blood_Image.fillAmount > 0.3f)
		{
			PlayerPrefs.SetInt ("Star" + Level, 1);
			Level_Complet_Star.texture = StarTexture[1];
		}
		
		else
		{
			PlayerPrefs.SetInt ("Star" + Level, 0);
			Level_Complet_Star.texture = StarTexture[0];
		}
		
		// The overlay and saved progress are set before time stops.
		LevelComplet ();
		
		Time.timeScale = 0f;
	}
	
	/// <summary>
	/// Shows the completion overlay and advances progress. At level 30 it returns before saving, so
	/// the last level stays current. Otherwise the saved level becomes Level + 1, and the unlock
	/// counter rises by one only when that new level exceeds it. Finishing level 5 with unlock 5
	/// gives level 6 and unlock 6; replaying level 3 with unlock 8 gives level 4 and leaves unlock
	/// at 8.
	/// </summary>
	public void LevelComplet () 
	{
		Level_Complet_Alert.enabled = true;

		int Level = PlayerPrefs.GetInt ("Furious_Combat_Level");
		if(Level == 30)
		{
			return;
		}
		// BT_Next_Level_Click depends on this saved value, because the Start it calls reads the
		// level from PlayerPrefs.
		PlayerPrefs.SetInt ("Furious_Combat_Level", Level + 1);

		int LockLevel = PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock");
		if(Level +1 > LockLevel)
		{
			PlayerPrefs.SetInt ("Furious_Combat_Level_UnLock", LockLevel + 1);
		}


	}

	/// <summary>
	/// Starts the next level in the same scene rather than reloading it. LevelComplet has already
	/// stored the next level number, which Start reads. The health bar is refilled first, because
	/// Update would otherwise see the old empty or low fill, and the last level's spawn and pickup
	/// loops are stopped, because Start begins the new level's own.
	/// </summary>
	public void BT_Next_Level_Click () 
	{
		// The completion coroutine left time frozen, so time is restored before the click sound
		// and the restart steps.
		Time.timeScale = 1f;
		BT_Click_Sound ();

		Player_Blood_Image.fillAmount = 1f;
		StopAllCoroutines ();
		Start ();
	}

	/// <summary>
	/// Sets Total and starts the spawn coroutines for the saved level. Total equals the number of
	/// Character, Follow and Flour enemies started in the branch; helicopters, planes and tanks are
	/// not counted. For example, level 7 starts six Character, five Follow and two Flour spawns, 6
	/// + 5 + 2 = 13. Every level also starts the endless RPG and health pickup loops. A level
	/// outside 1 to 30 starts nothing and leaves Total at 0.
	/// </summary>
	public void First_Time_Call () 
	{
		if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 1) 
		{
			// Levels 1 to 4 use five Character spawns plus five followers: 5 + 5 = 10.
			Total = 10;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			StartCoroutine ("Follow_Terrorist_Corotine");
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 2) 
		{
			Total = 10;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			StartCoroutine ("Follow_Terrorist_Corotine");
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 3) 
		{
			Total = 10;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			StartCoroutine ("Follow_Terrorist_Corotine");
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 4) 
		{
			Total = 10;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			StartCoroutine ("Follow_Terrorist_Corotine");
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 5) 
		{
			// Level 5 adds one raised spawn: 5 + 5 + 1 = 11.
			Total = 11;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			StartCoroutine ("Follow_Terrorist_Corotine");
			StartCoroutine ("Flour_Charecter_1_Corotine");
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		

		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 6) 
		{
			Total = 11;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			StartCoroutine ("Follow_Terrorist_Corotine");
			StartCoroutine ("Flour_Charecter_1_Corotine");
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 7) 
		{
			// From level 7 a sixth Character spawn is added, and here a tank as well; the tank is
			// not part of Total.
			Total = 13;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			Charecter_6_Span = 1;
			StartCoroutine ("Character_6_Corotine");
			
			StartCoroutine ("Follow_Terrorist_Corotine");
			
			StartCoroutine ("Flour_Charecter_1_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_3_Corotine");
			
			StartCoroutine ("Tank_1_Corotine");
			
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 8) 
		{
			Total = 13;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			Charecter_6_Span = 1;
			StartCoroutine ("Character_6_Corotine");
			
			StartCoroutine ("Follow_Terrorist_Corotine");
			
			StartCoroutine ("Flour_Charecter_1_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_3_Corotine");
			
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 9) 
		{
			Total = 14;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			Charecter_6_Span = 1;
			StartCoroutine ("Character_6_Corotine");
			
			StartCoroutine ("Follow_Terrorist_Corotine");
			
			StartCoroutine ("Flour_Charecter_1_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_2_Corotine");
			StartCoroutine ("Flour_Charecter_1_3_Corotine");
			
			// The helicopter appears after a delay and is not counted, so Total stays 6 + 5 + 3 =
			// 14.
			StartCoroutine ("Helicopter_Corotine");
			
			StartCoroutine ("Tank_1_Corotine");
			
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 10) 
		{
			Total = 14;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			Charecter_6_Span = 1;
			StartCoroutine ("Character_6_Corotine");
			
			StartCoroutine ("Follow_Terrorist_Corotine");
			
			StartCoroutine ("Flour_Charecter_1_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_2_Corotine");
			StartCoroutine ("Flour_Charecter_1_3_Corotine");
			
			StartCoroutine ("Helicopter_Corotine");
			
			StartCoroutine ("Tank_1_Corotine");
			
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 11) 
		{
			// Total drops back to 13 because only two raised spawns start here: 6 + 5 + 2.
			Total = 13;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			Charecter_6_Span = 1;
			StartCoroutine ("Character_6_Corotine");
			
			StartCoroutine ("Follow_Terrorist_Corotine");
			
			StartCoroutine ("Flour_Charecter_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_2_Corotine");
			
			StartCoroutine ("Helicopter_Corotine");
			StartCoroutine ("Plan_Corotine");
			
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 12) 
		{
			Total = 13;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			Charecter_6_Span = 1;
			StartCoroutine ("Character_6_Corotine");
			
			StartCoroutine ("Follow_Terrorist_Corotine");
			
			StartCoroutine ("Flour_Charecter_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_2_Corotine");
			
			StartCoroutine ("Helicopter_Corotine");
			StartCoroutine ("Plan_Corotine");
			
			StartCoroutine ("Tank_1_Corotine");
			
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 13) 
		{
			Total = 13;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			Charecter_6_Span = 1;
			StartCoroutine ("Character_6_Corotine");
			
			StartCoroutine ("Follow_Terrorist_Corotine");
			
			StartCoroutine ("Flour_Charecter_1_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_3_Corotine");
			StartCoroutine ("Helicopter_Corotine");
			StartCoroutine ("Plan_Corotine");
			
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 14) 
		{
			Total = 13;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			Charecter_6_Span = 1;
			StartCoroutine ("Character_6_Corotine");
			
			StartCoroutine ("Follow_Terrorist_Corotine");
			
			StartCoroutine ("Flour_Charecter_1_2_Corotine");
			StartCoroutine ("Flour_Charecter_1_3_Corotine");
			StartCoroutine ("Helicopter_Corotine");
			StartCoroutine ("Plan_Corotine");
			
			StartCoroutine ("Tank_1_Corotine");
			
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 15) 
		{
			// Four raised spawns give 6 + 5 + 4 = 15; the two planes and the tank are extra.
			Total = 15;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			Charecter_6_Span = 1;
			StartCoroutine ("Character_6_Corotine");
			
			StartCoroutine ("Follow_Terrorist_Corotine");
			
			StartCoroutine ("Flour_Charecter_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_2_Corotine");
			StartCoroutine ("Flour_Charecter_1_3_Corotine");
			StartCoroutine ("Helicopter_Corotine");
			StartCoroutine ("Plan_Corotine");
			StartCoroutine ("Plan_1_Corotine");
			
			StartCoroutine ("Tank_2_Corotine");
			
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 16) 
		{
			Total = 15;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			Charecter_6_Span = 1;
			StartCoroutine ("Character_6_Corotine");
			
			StartCoroutine ("Follow_Terrorist_Corotine");
			
			StartCoroutine ("Flour_Charecter_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_2_Corotine");
			StartCoroutine ("Flour_Charecter_1_3_Corotine");
			StartCoroutine ("Helicopter_Corotine");
			StartCoroutine ("Plan_Corotine");
			StartCoroutine ("Plan_1_Corotine");
			
			StartCoroutine ("Tank_2_Corotine");
			
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 17) 
		{
			Total = 15;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			Charecter_6_Span = 1;
			StartCoroutine ("Character_6_Corotine");
			
			StartCoroutine ("Follow_Terrorist_Corotine");
			
			StartCoroutine ("Flour_Charecter_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_2_Corotine");
			StartCoroutine ("Flour_Charecter_1_3_Corotine");
			StartCoroutine ("Plan_Corotine");
			StartCoroutine ("Plan_1_Corotine");
			
			StartCoroutine ("Tank_1_Corotine");
			
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 18) 
		{
			Total = 15;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			Charecter_6_Span = 1;
			StartCoroutine ("Character_6_Corotine");
			
			StartCoroutine ("Follow_Terrorist_Corotine");
			
			StartCoroutine ("Flour_Charecter_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_2_Corotine");
			StartCoroutine ("Flour_Charecter_1_3_Corotine");
			StartCoroutine ("Plan_Corotine");
			StartCoroutine ("Plan_1_Corotine");
			
			StartCoroutine ("Tank_1_Corotine");
			
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 19) 
		{
			Total = 15;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			Charecter_6_Span = 1;
			StartCoroutine ("Character_6_Corotine");

			StartCoroutine ("Follow_Terrorist_Corotine");

			StartCoroutine ("Flour_Charecter_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_2_Corotine");
			StartCoroutine ("Flour_Charecter_1_3_Corotine");
			StartCoroutine ("Helicopter_Corotine");
			StartCoroutine ("Helicopter_1_Corotine");
			StartCoroutine ("Plan_Corotine");
			
			StartCoroutine ("Tank_1_Corotine");
			StartCoroutine ("Tank_2_Corotine");
			
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 20) 
		{
			Total = 15;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			Charecter_6_Span = 1;
			StartCoroutine ("Character_6_Corotine");

			StartCoroutine ("Follow_Terrorist_Corotine");

			StartCoroutine ("Flour_Charecter_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_2_Corotine");
			StartCoroutine ("Flour_Charecter_1_3_Corotine");
			StartCoroutine ("Helicopter_Corotine");
			StartCoroutine ("Helicopter_1_Corotine");
			StartCoroutine ("Plan_Corotine");
			
			StartCoroutine ("Tank_1_Corotine");
			StartCoroutine ("Tank_2_Corotine");
			
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 21) 
		{
			// Flour_Charecter_2 enters from level 21, which takes Total to 6 + 5 + 5 = 16.
			Total = 16;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			Charecter_6_Span = 1;
			StartCoroutine ("Character_6_Corotine");

			StartCoroutine ("Follow_Terrorist_Corotine");

			StartCoroutine ("Flour_Charecter_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_2_Corotine");
			StartCoroutine ("Flour_Charecter_1_3_Corotine");
			StartCoroutine ("Flour_Charecter_2_Corotine");
			StartCoroutine ("Helicopter_Corotine");
			StartCoroutine ("Helicopter_1_Corotine");
			StartCoroutine ("Plan_Corotine");
			
			StartCoroutine ("Tank_1_Corotine");
			StartCoroutine ("Tank_2_Corotine");
			
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 22) 
		{
			Total = 16;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			Charecter_6_Span = 1;
			StartCoroutine ("Character_6_Corotine");

			StartCoroutine ("Follow_Terrorist_Corotine");

			StartCoroutine ("Flour_Charecter_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_2_Corotine");
			StartCoroutine ("Flour_Charecter_1_3_Corotine");
			StartCoroutine ("Flour_Charecter_2_Corotine");
			StartCoroutine ("Helicopter_Corotine");
			StartCoroutine ("Helicopter_1_Corotine");
			StartCoroutine ("Plan_Corotine");
			
			StartCoroutine ("Tank_1_Corotine");
			StartCoroutine ("Tank_2_Corotine");
			
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 23) 
		{
			Total = 17;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			Charecter_6_Span = 1;
			StartCoroutine ("Character_6_Corotine");

			StartCoroutine ("Follow_Terrorist_Corotine");

			StartCoroutine ("Flour_Charecter_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_2_Corotine");
			StartCoroutine ("Flour_Charecter_1_3_Corotine");
			StartCoroutine ("Flour_Charecter_2_Corotine");
			StartCoroutine ("Flour_Charecter_2_1_Corotine");
			StartCoroutine ("Helicopter_Corotine");
			StartCoroutine ("Plan_Corotine");
			StartCoroutine ("Plan_1_Corotine");
			
			StartCoroutine ("Tank_1_Corotine");
			StartCoroutine ("Tank_2_Corotine");
			
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 24) 
		{
			Total = 17;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			Charecter_6_Span = 1;
			StartCoroutine ("Character_6_Corotine");

			StartCoroutine ("Follow_Terrorist_Corotine");

			StartCoroutine ("Flour_Charecter_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_2_Corotine");
			StartCoroutine ("Flour_Charecter_1_3_Corotine");
			StartCoroutine ("Flour_Charecter_2_Corotine");
			StartCoroutine ("Flour_Charecter_2_1_Corotine");
			StartCoroutine ("Helicopter_Corotine");
			StartCoroutine ("Plan_Corotine");
			StartCoroutine ("Plan_1_Corotine");
			
			StartCoroutine ("Tank_1_Corotine");
			StartCoroutine ("Tank_2_Corotine");
			
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 25) 
		{
			// Seven raised spawns give 6 + 5 + 7 = 18.
			Total = 18;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			Charecter_6_Span = 1;
			StartCoroutine ("Character_6_Corotine");

			StartCoroutine ("Follow_Terrorist_Corotine");

			StartCoroutine ("Flour_Charecter_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_2_Corotine");
			StartCoroutine ("Flour_Charecter_1_3_Corotine");
			StartCoroutine ("Flour_Charecter_2_Corotine");
			StartCoroutine ("Flour_Charecter_2_1_Corotine");
			StartCoroutine ("Flour_Charecter_2_2_Corotine");
			StartCoroutine ("Helicopter_Corotine");
			StartCoroutine ("Helicopter_1_Corotine");
			StartCoroutine ("Plan_Corotine");
			StartCoroutine ("Plan_1_Corotine");
			
			StartCoroutine ("Tank_1_Corotine");
			StartCoroutine ("Tank_2_Corotine");
			
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 26) 
		{
			Total = 18;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			Charecter_6_Span = 1;
			StartCoroutine ("Character_6_Corotine");

			StartCoroutine ("Follow_Terrorist_Corotine");

			StartCoroutine ("Flour_Charecter_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_2_Corotine");
			StartCoroutine ("Flour_Charecter_1_3_Corotine");
			StartCoroutine ("Flour_Charecter_2_Corotine");
			StartCoroutine ("Flour_Charecter_2_1_Corotine");
			StartCoroutine ("Flour_Charecter_2_2_Corotine");
			StartCoroutine ("Helicopter_Corotine");
			StartCoroutine ("Helicopter_1_Corotine");
			StartCoroutine ("Plan_Corotine");
			StartCoroutine ("Plan_1_Corotine");
			
			StartCoroutine ("Tank_1_Corotine");
			StartCoroutine ("Tank_2_Corotine");
			
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 27) 
		{
			// All eight raised spawns start here: 6 + 5 + 8 = 19, the largest Total set in this
			// method.
			Total = 19;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			Charecter_6_Span = 1;
			StartCoroutine ("Character_6_Corotine");

			StartCoroutine ("Follow_Terrorist_Corotine");

			StartCoroutine ("Flour_Charecter_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_2_Corotine");
			StartCoroutine ("Flour_Charecter_1_3_Corotine");
			StartCoroutine ("Flour_Charecter_2_Corotine");
			StartCoroutine ("Flour_Charecter_2_1_Corotine");
			StartCoroutine ("Flour_Charecter_2_2_Corotine");
			StartCoroutine ("Flour_Charecter_2_3_Corotine");
			StartCoroutine ("Helicopter_Corotine");
			StartCoroutine ("Helicopter_1_Corotine");
			StartCoroutine ("Plan_Corotine");
			StartCoroutine ("Plan_1_Corotine");
			
			StartCoroutine ("Tank_1_Corotine");
			StartCoroutine ("Tank_2_Corotine");
			
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 28) 
		{
			Total = 19;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			Charecter_6_Span = 1;
			StartCoroutine ("Character_6_Corotine");

			StartCoroutine ("Follow_Terrorist_Corotine");

			StartCoroutine ("Flour_Charecter_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_2_Corotine");
			StartCoroutine ("Flour_Charecter_1_3_Corotine");
			StartCoroutine ("Flour_Charecter_2_Corotine");
			StartCoroutine ("Flour_Charecter_2_1_Corotine");
			StartCoroutine ("Flour_Charecter_2_2_Corotine");
			StartCoroutine ("Flour_Charecter_2_3_Corotine");
			StartCoroutine ("Helicopter_Corotine");
			StartCoroutine ("Helicopter_1_Corotine");
			StartCoroutine ("Plan_Corotine");
			StartCoroutine ("Plan_1_Corotine");
			
			StartCoroutine ("Tank_1_Corotine");
			StartCoroutine ("Tank_2_Corotine");
			
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 29) 
		{
			Total = 19;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			Charecter_6_Span = 1;
			StartCoroutine ("Character_6_Corotine");

			StartCoroutine ("Follow_Terrorist_Corotine");

			StartCoroutine ("Flour_Charecter_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_2_Corotine");
			StartCoroutine ("Flour_Charecter_1_3_Corotine");
			StartCoroutine ("Flour_Charecter_2_Corotine");
			StartCoroutine ("Flour_Charecter_2_1_Corotine");
			StartCoroutine ("Flour_Charecter_2_2_Corotine");
			StartCoroutine ("Flour_Charecter_2_3_Corotine");
			StartCoroutine ("Helicopter_Corotine");
			StartCoroutine ("Helicopter_1_Corotine");
			StartCoroutine ("Plan_Corotine");
			StartCoroutine ("Plan_1_Corotine");
			
			StartCoroutine ("Tank_1_Corotine");
			StartCoroutine ("Tank_2_Corotine");
			
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}
		
		else if (PlayerPrefs.GetInt ("Furious_Combat_Level") == 30) 
		{
			Total = 19;
			
			Charecter_1_Span = 1;
			StartCoroutine ("Character_1_Corotine");
			
			Charecter_2_Span = 1;
			StartCoroutine ("Character_2_Corotine");
			
			Charecter_3_Span = 1;
			StartCoroutine ("Character_3_Corotine");
			
			Charecter_4_Span = 1;
			StartCoroutine ("Character_4_Corotine");
			
			Charecter_5_Span = 1;
			StartCoroutine ("Character_5_Corotine");
			
			Charecter_6_Span = 1;
			StartCoroutine ("Character_6_Corotine");

			StartCoroutine ("Follow_Terrorist_Corotine");

			StartCoroutine ("Flour_Charecter_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_1_Corotine");
			StartCoroutine ("Flour_Charecter_1_2_Corotine");
			StartCoroutine ("Flour_Charecter_1_3_Corotine");
			StartCoroutine ("Flour_Charecter_2_Corotine");
			StartCoroutine ("Flour_Charecter_2_1_Corotine");
			StartCoroutine ("Flour_Charecter_2_2_Corotine");
			StartCoroutine ("Flour_Charecter_2_3_Corotine");
			StartCoroutine ("Helicopter_Corotine");
			StartCoroutine ("Helicopter_1_Corotine");
			StartCoroutine ("Plan_Corotine");
			StartCoroutine ("Plan_1_Corotine");
			
			StartCoroutine ("Tank_1_Corotine");
			StartCoroutine ("Tank_2_Corotine");
			
			StartCoroutine ("RPG_Ammo_Corotine");
			StartCoroutine ("Player_Blood_Corotine");
		}

	}

	/// <summary>
	/// Adds one follower while fewer than 5 ground kills have been counted and fewer than 25 extra
	/// followers have been added. Total rises with each spawn so the Kill == Total target includes
	/// the newcomer. For example, three calls on level 1 move Total from 10 to 13 and FollowCount
	/// to 3.
	/// </summary>
	public void New_Follow_Charecter_Span () 
	{
		if (Ground_Character < 5 && FollowCount < 25) 
		{
			Total = Total + 1;		
			StartCoroutine ("New_Follow_Charecter");

			FollowCount = FollowCount + 1;
		}	
	}
	
	/// <summary>
	/// Instantiates Charecter_1 Charecter_1_Span times at one fixed point, yielding between copies.
	/// With the span of 1 set by First_Time_Call, it spawns once and ends.
	/// </summary>
	IEnumerator Character_1_Corotine () 
	{
		for (int i=0 ; i<Charecter_1_Span ; i = i + 1 ) {
			Instantiate(Charecter_1, new Vector3(41.83926f, -3.421946f, -28.52f), Quaternion.identity);
			yield return new WaitForSeconds(0f);
		}
	}
	
	IEnumerator Character_2_Corotine () 
	{
		for (int i=0 ; i<Charecter_2_Span ; i = i + 1 ) {
			Instantiate(Charecter_2, new Vector3(-12.52f, -3.421946f, -17.19f), Quaternion.identity);
			yield return new WaitForSeconds(0f);
		}
	}
	
	IEnumerator Character_3_Corotine () 
	{
		for (int i=0 ; i<Charecter_3_Span ; i = i + 1 ) {
			Instantiate(Charecter_3, new Vector3(-28.79f, -3.421946f, 5.4f), Quaternion.identity);
			yield return new WaitForSeconds(0f);
		}
	}

	IEnumerator Character_4_Corotine () 
	{
		for (int i=0 ; i<Charecter_4_Span ; i = i + 1 ) {
			Instantiate(Charecter_4, new Vector3(44.12f, -3.421946f, 11.18f), Quaternion.identity);
			yield return new WaitForSeconds(0f);
		}
	}

	IEnumerator Character_5_Corotine () 
	{
		for (int i=0 ; i<Charecter_5_Span ; i = i + 1 ) {
			Instantiate(Charecter_5, new Vector3(60.10f, -3.421946f, 42.83f), Quaternion.identity);
			yield return new WaitForSeconds(0f);
		}
	}
	
	/// <summary>
	/// Charecter_6_Span is set only in the branches for level 7 and above, just before this
	/// coroutine is started.
	/// </summary>
	IEnumerator Character_6_Corotine () 
	{
		for (int i=0 ; i<Charecter_6_Span ; i = i + 1 ) {
			Instantiate(Charecter_6, new Vector3(-20.94f, -3.421946f, 32.84f), Quaternion.identity);
			yield return new WaitForSeconds(0f);
		}
	}

	/// <summary>
	/// Spawns before its yield, during the StartCoroutine call. The Flour variants below yield
	/// first, so they spawn on a later frame.
	/// </summary>
	IEnumerator Flour_Charecter_1_Corotine ()
	{
		Instantiate(Flour_Charecter_1, new Vector3(40.838f, -0.08504272f, 42.79f), Quaternion.identity);
		yield return new WaitForSeconds(0f);
	}
	
	/// <summary>
	/// Reuses the Flour_Charecter_1 prefab at another raised point. The _1_1 to _1_3 suffixes
	/// choose positions, not prefabs.
	/// </summary>
	IEnumerator Flour_Charecter_1_1_Corotine ()
	{
		yield return new WaitForSeconds(0f);
		Instantiate(Flour_Charecter_1, new Vector3(-23.667f, -0.6437396f, 26.151f), Quaternion.identity);
	}
	
	IEnumerator Flour_Charecter_1_2_Corotine ()
	{
		yield return new WaitForSeconds(0f);
		Instantiate(Flour_Charecter_1, new Vector3(-18.54337f, -0.5940589f, -46.581f), Quaternion.identity);
	}

	IEnumerator Flour_Charecter_1_3_Corotine ()
	{
		yield return new WaitForSeconds(0f);
		Instantiate(Flour_Charecter_1, new Vector3(55.25218f, 0.102619f, -24.83446f), Quaternion.identity);
	}
	
	/// <summary>
	/// The _2 family spawns the Flour_Charecter_2 prefab at four different raised points.
	/// </summary>
	IEnumerator Flour_Charecter_2_Corotine ()
	{
		yield return new WaitForSeconds(0f);
		Instantiate(Flour_Charecter_2, new Vector3(19.08663f, 0.1069412f, 41.59654f), Quaternion.identity);
	}
	
	IEnumerator Flour_Charecter_2_1_Corotine ()
	{
		yield return new WaitForSeconds(0f);
		Instantiate(Flour_Charecter_2, new Vector3(-21.19f, -0.08504272f, -4.048f), Quaternion.identity);
	}
	
	IEnumerator Flour_Charecter_2_2_Corotine ()
	{
		yield return new WaitForSeconds(0f);
		Instantiate(Flour_Charecter_2, new Vector3(37.426f, -0.3661515f, -46.053f), Quaternion.identity);
	}
	
	IEnumerator Flour_Charecter_2_3_Corotine ()
	{
		yield return new WaitForSeconds(0f);
		Instantiate(Flour_Charecter_2, new Vector3(53.57435f, -0.6437396f, 27.46721f), Quaternion.identity);
	}

	
	/// <summary>
	/// Places each of the five followers once at a fixed point. These five make up the +5 counted
	/// in every level's Total.
	/// </summary>
	IEnumerator Follow_Terrorist_Corotine ()
	{
		yield return new WaitForSeconds(0f);
		
		Instantiate(Follow_Charecter_1, new Vector3(-9.22f, -3.421946f, 29.78f), Quaternion.identity);
		Instantiate(Follow_Charecter_2, new Vector3(48.81f, -3.421946f, 16.17f), Quaternion.identity);
		Instantiate(Follow_Charecter_3, new Vector3(-29.844f, -3.421946f, -17.08f), Quaternion.identity);
		Instantiate(Follow_Charecter_4, new Vector3(-21.70f, -3.421946f, -40.30f), Quaternion.identity);
		Instantiate(Follow_Charecter_5, new Vector3(55.41f, -3.421946f, -48.85f), Quaternion.identity);
	}
	
	/// <summary>
	/// Advances the rotation before spawning. From 0 the first call spawns follower 1, and after
	/// follower 5 the counter wraps back to 1. These spawn points differ from those in
	/// Follow_Terrorist_Corotine.
	/// </summary>
	IEnumerator New_Follow_Charecter ()
	{
		NewFollowCharecter = NewFollowCharecter + 1;
		if (NewFollowCharecter > 5) {
			NewFollowCharecter = 1;
		}
		if (NewFollowCharecter == 1) {
			Instantiate(Follow_Charecter_1, new Vector3(-26.19572f, -3.421946f, 45.42493f), Quaternion.identity);
		}
		else if (NewFollowCharecter == 2) {
			Instantiate(Follow_Charecter_2, new Vector3(19.707f, -3.421946f, 44.82954f), Quaternion.identity);
		}
		else if (NewFollowCharecter == 3) {
			Instantiate(Follow_Charecter_3, new Vector3(-26.90408f, -3.421946f, -48.17438f), Quaternion.identity);
		}
		else if (NewFollowCharecter == 4) {
			Instantiate(Follow_Charecter_4, new Vector3(39.14396f, -3.421946f, -50.18409f), Quaternion.identity);
		}
		else if (NewFollowCharecter == 5) {
			Instantiate(Follow_Charecter_5, new Vector3(-3.22294f, -3.421946f, -50.21013f), Quaternion.identity);
		}
		yield return new WaitForSeconds(0f);
	}

	/// <summary>
	/// Waits 60 seconds of scaled game time, so paused time does not count, then sends in one
	/// helicopter at height 8 from z 100.
	/// </summary>
	IEnumerator Helicopter_Corotine ()
	{
		yield return new WaitForSeconds(60f);
		Instantiate(Helicopter_1, new Vector3(Random.Range(60f,-35f), 8f, 100.0f), Quaternion.identity);
	}
	
	/// <summary>
	/// The second helicopter comes after 180 seconds and enters from the other end, at z -80.
	/// </summary>
	IEnumerator Helicopter_1_Corotine ()
	{
		yield return new WaitForSeconds(180f);
		Instantiate(Helicopter_2, new Vector3(Random.Range(60f,-35f), 8f, -80.0f), Quaternion.identity);
	}
	
	/// <summary>
	/// After 30 seconds a plane is created at height 10 and z 70, then turned 180 degrees about the
	/// vertical axis.
	/// </summary>
	IEnumerator Plan_Corotine ()
	{
		yield return new WaitForSeconds(30f);
		GameObject TT = Instantiate(Plan_1, new Vector3(Random.Range(60,-35) , 10f, 70.0f), Quaternion.identity) as GameObject;
		TT.transform.Rotate(0, 180.0f, 0);
	}
	
	/// <summary>
	/// After 100 seconds, Plan_2 enters at x 100 with a random z and is turned -90 degrees. The
	/// next line sets the rotation of this component's own transform, not the plane's.
	/// </summary>
	IEnumerator Plan_1_Corotine ()
	{
		yield return new WaitForSeconds(100f);
		GameObject TT = Instantiate(Plan_2, new Vector3(100f , 10f, Random.Range(-50,50)), Quaternion.identity) as GameObject;
		TT.transform.Rotate(0, -90.0f, 0);
		
		transform.rotation = Quaternion.Euler(0,180.0f,0);
	}

	/// <summary>
	/// Tanks spawn at once at fixed points. Start removes them by clone name when a level begins.
	/// </summary>
	IEnumerator Tank_1_Corotine ()
	{
		Instantiate(Tank_1, new Vector3(-15.69161f, -2.755f, 38.62141f), Quaternion.identity);
		yield return new WaitForSeconds(0f);
	}
	
	IEnumerator Tank_2_Corotine ()
	{
		Instantiate(Tank_2, new Vector3(38.69612f, -2.755f, -29.36f), Quaternion.identity);
		yield return new WaitForSeconds(0f);
	}

	/// <summary>
	/// Shows the game-over overlay after a 2-second wait, stops the vehicle sounds and freezes
	/// time.
	/// </summary>
	IEnumerator GameOver () 
	{
		yield return new WaitForSeconds(2f);
		Game_Over_Alert.enabled = true;
		
		GameObject Go = GameObject.Find ("ForSound");
		BGSound Script = Go.GetComponent<BGSound>();
		Script.HeliSoundStop();
		Script.Tank_Moving_Sound_Stop();
		Script.Plan_Run_Stop();
		
		Time.timeScale = 0f;
	}

	/// <summary>
	/// Endless pickup loop. It drops one RPG pickup at a random point, waits 20 seconds, then
	/// removes every RPG-tagged object before dropping the next, so uncollected pickups do not pile
	/// up. Integer Range excludes its maximum, so x runs from -35 to 61 and z from -50 to 49. The
	/// loop ends only when the coroutine is stopped, as StopAllCoroutines in BT_Next_Level_Click
	/// does.
	/// </summary>
	IEnumerator RPG_Ammo_Corotine ()
	{
        while(true)
		{
			Instantiate(RPG_Ammo, new Vector3(Random.Range(-35,62), -2.5f, Random.Range(-50,50)), Quaternion.identity);
			yield return new WaitForSeconds(20f);
	        
			GameObject[] respawnInstance = GameObject.FindGameObjectsWithTag ("RPG");
	    	foreach(GameObject respawn in respawnInstance)
	   		{
	            DestroyObject(respawn);
	      	}
		}
	}
	
	/// <summary>
	/// Same 20-second cycle and random ranges for health pickups, which are cleared by their
	/// Player_Blood tag.
	/// </summary>
	IEnumerator Player_Blood_Corotine ()
	{
        while(true)
		{
			Instantiate(Player_Blood_Model, new Vector3(Random.Range(-35,62), -2.5f, Random.Range(-50,50)), Quaternion.identity);
			yield return new WaitForSeconds(20f);
	        
			GameObject[] respawnInstance = GameObject.FindGameObjectsWithTag ("Player_Blood");
	    	foreach(GameObject respawn in respawnInstance)
	   		{
	            DestroyObject(respawn);
	      	}
		}
	}
	
	/// <summary>
	/// Shared click sound for the button handlers, played through the ForSound object.
	/// </summary>
	public void BT_Click_Sound () 
	{
		GameObject Go = GameObject.Find ("ForSound");
		BGSound Script = Go.GetComponent<BGSound>();
		Script.Button_Click_Sound ();
	}
}

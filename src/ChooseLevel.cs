/*
 * Runs the level-select screen. Start seeds first-run progress in PlayerPrefs, then hides lock
 * images and sets star images for each unlocked level. The button handlers either start a level or
 * slide among three panels. Progress lives in PlayerPrefs: Furious_Combat_Level_UnLock holds how
 * many levels are open, and Star1, Star2 and so on hold each level's star count. Every button
 * plays the click sound through the BGSound on the object named ForSound, so that object must
 * exist when a button is pressed.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChooseLevel : MonoBehaviour {
	public RawImage[] locks;
	public RawImage[] Stars;
	public Texture[] StarTexture;
	public Animation panel1;
	public Animation panel2;
	public Animation panel3;
	/// <summary>
	/// Index of the visible panel, 0 to 2, kept in step with the Play calls in LeftBT and RightBT.
	/// </summary>
	public int panels;
	public Button right;
	public Button left;
	/// <summary>
	/// Starts at 0 and advances once per unlocked level in SetStar, so on the first call it equals
	/// the loop index i.
	/// </summary>
	private int L;

	// Use this for initialization
	void Start () {

		// GetInt returns 0 for an absent key, so this block runs only while the marker key is
		// unset or 0. Setting it to 100 afterwards stops the block from running on later visits.
		if (PlayerPrefs.GetInt("123456")==0) {
			// Level 1 always starts open, and the default starting RPG_Ammo is written here.
			PlayerPrefs.SetInt("Furious_Combat_Level_UnLock",1);
			PlayerPrefs.SetInt("RPG_Ammo",3);
			PlayerPrefs.SetInt("123456",100);
		}
		setLockTexture ();
		SetStar ();
	}

	void setLockTexture()
	{
		// With N unlocked levels, the first N lock images (indices 0 to N-1) are hidden. locks
		// must therefore hold at least N entries.
		int no_of_portal_unlocked = PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock");

		for(int i=0;i<no_of_portal_unlocked;i++)
		{
			locks[i].enabled=false;
		}
	}

	void SetStar()
	{	
		// Star keys are one-based: index i reads "Star"+(i+1), so Stars[0] shows the count stored
		// under Star1.
		int no_of_portal_unlocked = PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock");
		for (int i = 0; i <no_of_portal_unlocked ; i++) {
			// Counts 0 to 3 map to StarTexture[0..3]. Any other stored value leaves that image's
			// texture unchanged, but L still advances.
			if(PlayerPrefs.GetInt("Star"+(i+1))==0)
			{
				Stars[L].texture=StarTexture[0];
			}
			else if(PlayerPrefs.GetInt("Star"+(i+1))==1)
			{
				Stars[L].texture=StarTexture[1];
			}
			else if(PlayerPrefs.GetInt("Star"+(i+1))==2)
			{
				Stars[L].texture=StarTexture[2];
			}
			else if(PlayerPrefs.GetInt("Star"+(i+1))==3)
			{
				Stars[L].texture=StarTexture[3];
			}
			// L is a field, not a local, so it keeps its value after the loop ends instead of
			// resetting to 0.
			L=L+1;
		}
	}

	public void BT_Back_Click()
	{
		BT_Click_Sound ();
		Application.LoadLevel ("Level_0");
	}

	/// <summary>
	/// The only level handler with no unlock check, since Start guarantees at least one level is
	/// open.
	/// </summary>
	public void Level_1()
	{
		BT_Click_Sound ();
		// Stores the chosen level number and then switches to the Loading scene, so the level has
		// to be written before LoadLevel.
		PlayerPrefs.SetInt ("Furious_Combat_Level",1);
		Application.LoadLevel ("Loading");
	}
	
	public void Level_2()
	{
		BT_Click_Sound ();
		// Pattern shared by levels 2 to 30: with the unlock count at, say, 4, Level_5 only plays
		// the click sound and stays on this screen, while Level_4 loads.
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 2) {

			PlayerPrefs.SetInt ("Furious_Combat_Level", 2);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_3()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 3) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 3);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_4()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 4) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 4);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_5()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 5) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 5);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_6()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 6) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 6);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_7()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 7) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 7);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_8()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 8) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 8);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_9()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 9) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 9);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_10()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 10) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 10);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_11()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 11) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 11);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_12()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 12) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 12);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_13()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 13) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 13);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_14()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 14) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 14);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_15()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 15) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 15);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_16()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 16) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 16);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_17()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 17) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 17);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_18()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 18) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 18);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_19()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 19) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 19);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_20()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 20) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 20);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_21()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 21) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 21);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_22()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 22) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 22);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_23()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 23) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 23);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_24()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 24) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 24);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_25()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 25) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 25);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_26()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 26) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 26);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_27()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 27) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 27);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_28()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 28) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 28);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_29()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 29) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 29);
			Application.LoadLevel ("Loading");
		}
	}

	public void Level_30()
	{
		BT_Click_Sound ();
		if (PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock") >= 30) {
			
			PlayerPrefs.SetInt ("Furious_Combat_Level", 30);
			Application.LoadLevel ("Loading");
		}
	}

	/// <summary>
	/// Slides one panel forward: from panel 0 to 1, or from 1 to 2. On panel 2 neither branch
	/// matches, so only the click sound plays.
	/// </summary>
	public void LeftBT()
	{
		BT_Click_Sound ();
		if (panels == 0) {
			// The closing and opening clips are started together so the outgoing and incoming
			// panels animate at the same time.
			panel1.Play("P_1_Close");
			panel2.Play("P_2_Open");
			panels=1;
		}
		else if(panels==1)
		{
			panel2.Play("P_2_Close_Left");
			panel3.Play("P_3Open");
			panels=2;
		}
	}
	
	/// <summary>
	/// Mirror of LeftBT, stepping back from 2 to 1 or from 1 to 0, and using the _Right clip
	/// variants for panel 2. On panel 0 nothing moves.
	/// </summary>
	public void RightBT()
	{
		BT_Click_Sound ();
		if (panels == 2) {
			panel3.Play("P_3_Close");
			panel2.Play("P_2_Open_Right");
			panels=1;
		}
		else if(panels==1)
		{
			panel2.Play("P_2_Close_Right");
			panel1.Play("P_1_Open");
			panels=0;
		}
	}

	public void BT_Click_Sound()
	{
		// The ForSound object is looked up by name on every click. If it is missing, Find returns
		// null and the following GetComponent call throws.
		GameObject bb=GameObject.Find("ForSound");
		BGSound s = bb.GetComponent<BGSound> ();
		s.Button_Click_Sound ();
	}
}

/*
 * Checks the menu and mission flow from the level select through completion, game over, pause,
 * store links and sound. Most steps go through the host's tap, hit, hold and wait commands and are
 * checked against the driver's output lines for scenes, links and sounds. Prefs files seed stored
 * progress or are read back from disk, and PlayerPrefs is queried for unlocks, stars and health.
 * Some cases build a bare scene with EngineDriver.Build, or call Play_Area's methods directly to
 * reach a state quickly.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs 1 to 7: level select, mission start, completion, game over, pause, links and sound.
public class MenuTests : GameTest
{
	[Fact]
	public void LevelSelectUnlocksLevelOneOnFirstRunAndIgnoresLockedLevels ()
	{
		ChooseLevel choose = null;
		// No prefs file is named, so prefs start empty, which is a first run. The 30 lock images
		// are reused as the star images.
		EngineDriver.Build (() => {
			new GameObject ("ForSound").AddComponent<BGSound> ().BTSound = new GameObject ("BTSound").AddComponent<AudioSource> ();
			choose = new GameObject ("Level Select").AddComponent<ChooseLevel> ();
			choose.locks = new RawImage[30];
			for (int i = 0; i < 30; i++)
				choose.locks [i] = new GameObject ("Lock").AddComponent<RawImage> ();
			choose.Stars = choose.locks;
			choose.StarTexture = new Texture[4];
		});
		EngineDriver.Step (EngineDriver.FrameTime);

		// One frame in, the unlock is stored as 1 and RPG_Ammo as 3, and only level one is
		// unlocked. Tapping the locked level 2 leaves Furious_Combat_Level at 0.
		Assert.Equal (1, PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock"));
		Assert.Equal (3, PlayerPrefs.GetInt ("RPG_Ammo"));
		Assert.False (choose.locks [0].enabled);
		Assert.True (choose.locks [1].enabled);
		choose.Level_2 ();
		EngineDriver.Step (EngineDriver.FrameTime);
		Assert.Equal (0, PlayerPrefs.GetInt ("Furious_Combat_Level"));
	}

	[Fact]
	public void LevelSelectShowsStoredStarsPagesItsPanelsAndGoesBack ()
	{
		// With two levels unlocked and stars 2 and 1 stored, the first two entries show those star
		// textures and the third lock stays on.
		string prefs = Prefs ("123456=100", "Furious_Combat_Level_UnLock=2", "Star1=2", "Star2=1");
		StartGame (prefs);
		ChooseLevel choose = Find<ChooseLevel> ("Level Canvas/Level Select");

		Assert.Equal ("Star_2", choose.Stars [0].texture.name);
		Assert.Equal ("Star_1", choose.Stars [1].texture.name);
		Assert.False (choose.locks [1].enabled);
		Assert.True (choose.locks [2].enabled);
		// Three LeftBT taps end at panel 2 rather than 3, and one RightBT tap goes back to panel
		// 1, each playing its own animation.
		Do ("tap LeftBT", "tap LeftBT", "tap LeftBT");
		Assert.Equal (2, choose.panels);
		Assert.True (choose.panel3.IsPlaying ("P_3Open"));
		Do ("tap RightBT");
		Assert.Equal (1, choose.panels);
		Assert.True (choose.panel2.IsPlaying ("P_2_Open_Right"));
		// Level 3 is locked, so no Loading scene follows its tap. Back then loads Level_0 a second
		// time, the first having come at start.
		Do ("tap Level_3", "wait 0.1");
		Assert.DoesNotContain ("scene: Loading", EngineDriver.Output);
		Do ("tap BT_Back_Click", "wait 0.1");
		Assert.Equal (2, Lines ("scene: Level_0").Count);
	}

	[Fact]
	public void MissionStartsFromTheLevelSelectWithItsTargetAndSoldiers ()
	{
		StartGame ();
		Do ("tap Level_1", "wait 1");

		// The scene lines show the path: Level_0, then Loading, then Play Area. Level one's target
		// of 10 matches its five Charecter and five Follow_Charecter clones.
		Assert.Equal (new[] { "scene: Level_0", "scene: Loading", "scene: Play Area" }, Lines ("scene: ").ToArray ());
		Play_Area area = Find<Play_Area> ("Main Player");
		Assert.Equal (10, area.Total);
		for (int i = 1; i <= 5; i++) {
			Assert.Single (Named ("Charecter_" + i + "(Clone)"));
			Assert.Single (Named ("Follow_Charecter_" + i + "(Clone)"));
		}
		Assert.Equal (1f, area.Player_Blood_Image.fillAmount);
		Assert.Equal ("0", area.KillCount_Text.text);
		Assert.True (GameObject.Find ("Bullet_Pos/Hand_Ak_47") != null);
		Assert.Null (GameObject.Find ("Bullet_Pos/Hand_Sniper"));
		Assert.Equal (-3.42f, area.transform.position.y, 2);
	}

	[Theory]
	[InlineData (2, 10, true, "Skybox_2")]
	[InlineData (5, 11, true, "Skybox_5")]
	[InlineData (7, 13, false, "Skybox_7")]
	[InlineData (27, 19, false, "Skybox_6")]
	[InlineData (30, 19, true, "Skybox_2")]
	public void EachLevelSetsItsKillTargetFogAndSkybox (int level, int total, bool fog, string skybox)
	{
		Play_Area area = Mission (level);

		// Levels 27 and 30 show that skyboxes are reused, 6 and 2.
		Assert.Equal (total, area.Total);
		Assert.Equal (fog, RenderSettings.fog);
		Assert.Equal (skybox, RenderSettings.skybox.name);
	}

	[Fact]
	public void KillingEveryEnemyCompletesTheLevelWithStarsAndUnlocksTheNext ()
	{
		// An empty prefs file lets the stored progress be read back from disk after completion.
		string prefs = Prefs ();
		StartGame (prefs);
		// Three Change_Gun taps pick a weapon that kills with one hit, so one hit per enemy ends
		// all ten.
		Do ("tap Level_1", "wait 1", "touch Ak_47_Gun", "tap Change_Gun", "tap Change_Gun", "tap Change_Gun");
		for (int i = 1; i <= 5; i++)
			Do ("hit Charecter_" + i + "(Clone)");
		for (int i = 1; i <= 5; i++)
			Do ("hit Follow_Charecter_" + i + "(Clone)");
		Do ("wait 3");

		Play_Area area = Find<Play_Area> ("Main Player");
		Assert.True (area.Level_Complet_Alert.enabled);
		Assert.Equal ("Star_3", area.Level_Complet_Star.texture.name);
		Assert.Equal ("10", area.KillCount_Text.text);
		Assert.Empty (GameObject.FindGameObjectsWithTag ("ENEMY"));
		Assert.Equal (0f, Time.timeScale);
		// Home returns to the level select with level two unlocked. The file holds Star1=3 and the
		// unlock of 2, because PlayerPrefs writes it on each change.
		Do ("tap BT_Home_Click", "wait 1");
		ChooseLevel choose = Find<ChooseLevel> ("Level Canvas/Level Select");
		Assert.False (choose.locks [1].enabled);
		Assert.Equal ("Star_3", choose.Stars [0].texture.name);
		string[] stored = File.ReadAllLines (prefs);
		Assert.Contains ("Star1=3", stored);
		Assert.Contains ("Furious_Combat_Level_UnLock=2", stored);
	}

	[Fact]
	public void NextLevelRestartsInTheSameSceneAtFullHealthUnscoped ()
	{
		Play_Area area = Mission (1);
		// One AIBullet hit and the scope are applied before completion, so the checks below show
		// that Next Level undoes both.
		Do ("hit \"Main Player\" AIBullet", "touch Ak_47_Gun", "tap Change_Gun", "tap Scope_Terrorist_Level");
		// Kill is set one below Total before Count and Check are called. The 2.1-second wait then
		// lets the complete alert come up before its Next Level button is tapped.
		area.Kill = area.Total - 1;
		area.Count ();
		area.Check ();
		Do ("wait 2.1", "tap BT_Next_Level_Click", "wait 0.1");

		Assert.Equal (2, PlayerPrefs.GetInt ("Furious_Combat_Level"));
		// A single Play Area line means the next level starts without loading the scene again.
		Assert.Single (Lines ("scene: Play Area"));
		Assert.Equal (1f, area.Player_Blood_Image.fillAmount);
		Assert.Equal (1f, PlayerPrefs.GetFloat ("Player_Blood"));
		Assert.False (area.Level_Complet_Alert.enabled);
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal ("0", area.KillCount_Text.text);
		Assert.NotEmpty (Named ("Charecter_1(Clone)"));
		Assert.True (GameObject.Find ("Small Scope Canvas").GetComponent<Canvas> ().enabled);
		Assert.Equal (60f, Camera.main.fieldOfView, 0);
		GameObject rounds = Named ("RPG_Ammo(Clone)").FindLast (go => true);
		Vector3 start = area.transform.position;
		// Holding Vertical at 1 moves the player 3 units in a second.
		Do ("hold Vertical 1", "wait 1");
		Assert.Equal (3f, Vector3.Distance (start, area.transform.position), 1);
		Do ("wait 18");
		Assert.True (rounds != null);
	}

	[Theory]
	[InlineData (0.81f, 3)]
	[InlineData (0.8f, 2)]
	[InlineData (0.51f, 2)]
	[InlineData (0.5f, 1)]
	[InlineData (0.31f, 1)]
	[InlineData (0.3f, 0)]
	public void StarsComeFromTheHealthLeftAtCompletion (float health, int stars)
	{
		// Star thresholds on health left: above 0.8 gives three, above 0.5 two, above 0.3 one, and
		// 0.3 or less none. Each boundary is tried exactly at its value and just above it.
		Play_Area area = Mission (1);
		area.Player_Blood_Image.fillAmount = health;
		area.Kill = area.Total - 1;
		area.Count ();
		area.Check ();
		Do ("wait 2.1");

		Assert.Equal (stars, PlayerPrefs.GetInt ("Star1"));
		Assert.Equal ("Star_" + stars, area.Level_Complet_Star.texture.name);
	}

	[Fact]
	public void LevelThirtyStaysAndAReplayedLevelKeepsTheUnlockCount ()
	{
		// At level 30, completion keeps both the level and the unlock at 30.
		Play_Area area = Mission (30);
		area.LevelComplet ();
		Assert.Equal (30, PlayerPrefs.GetInt ("Furious_Combat_Level"));
		Assert.Equal (30, PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock"));
		Assert.True (area.Level_Complet_Alert.enabled);

		PlayerPrefs.SetInt ("Furious_Combat_Level", 3);
		PlayerPrefs.SetInt ("Furious_Combat_Level_UnLock", 7);
		// Replaying level 3 with unlock 7 moves the level on to 4 and leaves the unlock alone. The
		// next four completions take the level from 4 to 8, and the unlock rises only on
		// completing level 7, to 8.
		area.LevelComplet ();
		Assert.Equal (4, PlayerPrefs.GetInt ("Furious_Combat_Level"));
		Assert.Equal (7, PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock"));
		area.LevelComplet ();
		area.LevelComplet ();
		area.LevelComplet ();
		area.LevelComplet ();
		Assert.Equal (8, PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock"));
	}

	[Fact]
	public void NewFollowersComeOnlyWhileFewerThanFiveGroundKillsAndTwentyFiveAdded ()
	{
		Play_Area area = Mission (1);
		area.FollowCount = 24;
		// With FollowCount at 24, one more follower is added, bringing the count to 25 and Total
		// to 11. At 25 no more come. After the count is reset, Ground_Character at 5 also blocks
		// new followers.
		area.New_Follow_Charecter_Span ();
		Do ("wait 0.1");
		Assert.Equal (11, area.Total);
		Assert.Equal (25, area.FollowCount);
		Assert.Equal (6, EngineDriver.SceneObjects ().FindAll (go => go.name.StartsWith ("Follow_Charecter_")).Count);

		area.New_Follow_Charecter_Span ();
		area.FollowCount = 0;
		area.Ground_Character = 5;
		area.New_Follow_Charecter_Span ();
		Do ("wait 0.1");
		Assert.Equal (11, area.Total);
		Assert.Equal (6, EngineDriver.SceneObjects ().FindAll (go => go.name.StartsWith ("Follow_Charecter_")).Count);
	}

	[Fact]
	public void AnEmptyHealthBarEndsTheGame ()
	{
		Play_Area area = Mission (1);
		// 101 AIBullet hits empty the bar. The game over then turns off Change Gun and the big
		// scope, hides the joystick, removes every ENEMY object and stops time.
		for (int i = 0; i < 101; i++)
			Do ("hit \"Main Player\" AIBullet");
		Do ("wait 1");

		Assert.True (area.Game_Over_Alert.enabled);
		Assert.False (area.Change_Gun_Button.interactable);
		Assert.False (area.big_Scope_Button.interactable);
		Assert.False (area.JoyStick_Button.activeSelf);
		Assert.Empty (GameObject.FindGameObjectsWithTag ("ENEMY"));
		Assert.Equal (0f, Time.timeScale);
	}

	[Fact]
	public void PauseFreezesTheMissionUntilPlayAndRestartOrHomeLoadsAScene ()
	{
		Play_Area area = Mission (1);
		// While paused, 5 seconds of frames neither add objects nor move the soldier. Play resumes
		// movement, Restart loads Play Area again (two lines), and Home loads Level_0.
		Do ("tap BT_Paush_Click");
		int count = EngineDriver.SceneObjects ().Count;
		Vector3 soldier = Named ("Charecter_1(Clone)") [0].transform.position;
		Do ("wait 5");

		Assert.True (area.Paush_Alert.enabled);
		Assert.Equal (count, EngineDriver.SceneObjects ().Count);
		Assert.Equal (soldier, Named ("Charecter_1(Clone)") [0].transform.position);
		Do ("tap BT_Play_Click", "wait 0.5");
		Assert.False (area.Paush_Alert.enabled);
		Assert.NotEqual (soldier, Named ("Charecter_1(Clone)") [0].transform.position);
		Do ("tap BT_Restart_Click", "wait 0.1");
		Assert.Equal (2, Lines ("scene: Play Area").Count);
		Do ("tap BT_Home_Click", "wait 0.1");
		Assert.Equal ("Level_0", EngineDriver.SceneName);
	}

	[Fact]
	public void RateUsAndMoreGamesOpenTheirStoreAddresses ()
	{
		Mission (1);
		Do ("tap BT_RateUs_Click", "tap BT_More_Game_Click");

		GoogleMobileAdsDemoScript ads = Find<GoogleMobileAdsDemoScript> ("Ads");
		// The two links open in tap order and match the Ads object's RateUsURL and MoreGamesURL.
		Assert.Equal (new[] { "open: " + ads.RateUsURL, "open: " + ads.MoreGamesURL }, Lines ("open: ").ToArray ());
	}

	[Theory]
	[InlineData (1, true)]
	[InlineData (0, false)]
	public void MusicAndEffectsPlayOnlyWhenSwitchedOnAndTheSoundObjectStaysOne (int on, bool heard)
	{
		// Both switches take the same value. When on, one shot brings each of the music, button
		// and gun sounds once; when off, none of them plays. ForSound stays single even after
		// going home, where the level select is loaded.
		string prefs = Prefs ("Music=" + on, "Sound=" + on);
		Mission (1, prefs);
		Do ("tap OnPointerDown", "tap OnPointerUp");

		Assert.Equal (heard, Lines ("sound: PlayAreaSound_").Count == 1);
		Assert.Equal (heard, Lines ("sound: BTSound").Count == 1);
		Assert.Equal (heard, Lines ("sound: Ak_47_2_GunSound").Count == 1);
		Assert.Single (Named ("ForSound"));
		Do ("tap BT_Home_Click", "wait 0.1");
		Assert.Single (Named ("ForSound"));
	}

	[Fact]
	public void TheHelicopterLoopIsNotRestartedAndStopsWorkWithSoundOff ()
	{
		// No prefs file is given, so sound starts off until it is set to 1 here. A second
		// HeliSoundPlay does not restart the loop, so there is one line. With sound off,
		// HeliSoundStop halts the loop, and neither a new play call nor the coin effect adds a
		// sound line.
		Mission (1);
		BGSound sound = Find<BGSound> ("ForSound");
		PlayerPrefs.SetInt ("Sound", 1);
		sound.HeliSoundPlay ();
		sound.HeliSoundPlay ();
		Assert.Single (Lines ("sound: HeliSound"));

		PlayerPrefs.SetInt ("Sound", 0);
		sound.HeliSoundStop ();
		Assert.False (sound.HeliSound.isPlaying);
		sound.HeliSoundPlay ();
		sound.Coin_Get_SoundEffect ();
		Assert.False (sound.HeliSound.isPlaying);
		Assert.Single (Lines ("sound: "));
	}
}

/*
 * Drives the player scene through a scripted input helper and checks weapons, the sniper scope,
 * movement, turning, the air strike, pickups, and a second weapon rig with a flying enemy. Each
 * fact starts a mission with Mission, sometimes seeded by Prefs, then sends text commands through
 * Do and inspects clones via Named, logged lines via Lines, PlayerPrefs and UI components.
 * FlyingEnemy, Drag and Shoot skip the scene and build objects or raw touches through EngineDriver
 * directly. Several checks read back PlayerPrefs keys such as "Player_Gun", "RPG_Ammo" and "gun",
 * so the order of taps and settings matters.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs 8 to 14: weapons, scope, movement, looking around, air strike, pickups and the second rig.
public class PlayerTests : GameTest
{
	/// <summary>
	/// Looks the bullet-spawning component up under the main camera on each call instead of caching
	/// it.
	/// </summary>
	static Run_Bullet_Terrorist_Part Hand ()
	{
		return Find<Run_Bullet_Terrorist_Part> ("Main Player/Main Camera/Bullet_Pos");
	}

	[Fact]
	public void TheRocketLauncherAndRifleFireFromTheHand ()
	{
		// Sound=1 is set in the two tests that count sound lines; RPG_Ammo=3 is why the launcher
		// shows "3".
		string prefs = Prefs ("123456=100", "Furious_Combat_Level_UnLock=1", "RPG_Ammo=3", "Sound=1");
		Mission (1, prefs);
		Text count = Hand ().RPG_Ammo_Text;
		// Gun index is taps modulo four, so three taps after the pickup land on gun 3, the only
		// one showing the rocket count.
		Do ("touch Ak_47_Gun", "tap Change_Gun", "tap Change_Gun", "tap Change_Gun");
		Assert.True (count.enabled);
		Assert.Equal ("3", count.text);
		// Two presses 0.3 s apart yield one rocket, so the launcher's rest is longer than 0.3 s;
		// the count drops from 3 to 2.
		Do ("tap OnPointerDown", "tap OnPointerUp", "wait 0.3", "tap OnPointerDown", "tap OnPointerUp");
		Assert.Single (Named ("RPG_Rocket(Clone)"));
		Assert.Equal ("2", count.text);

		// A fourth tap wraps to gun 0 (4 % 4), which hides the rocket count.
		Do ("tap Change_Gun");
		Assert.False (count.enabled);
		// Holding fire for one second fires repeatedly: three bullets and three sound lines.
		Do ("tap OnPointerDown", "wait 1", "tap OnPointerUp", "wait 1");
		Assert.Equal (3, Named ("Player_Bullet(Clone)").Count);
		Assert.Equal (3, Lines ("sound: Ak_47_2_GunSound").Count);
		// Pressing fires at once (sound count 4), and the gun change or release ends the held
		// fire, so no further shots follow.
		Do ("tap OnPointerDown", "tap Change_Gun", "tap OnPointerUp", "wait 1");
		Assert.Equal (4, Lines ("sound: Ak_47_2_GunSound").Count);
	}

	[Fact]
	public void ChangeGunCyclesWithOneHandGunShownAndTheRocketCountOnlyOnTheLauncher ()
	{
		Mission (1);
		GameObject[] guns = Hand ().OnlyHand_Player_Gun;
		Do ("touch Ak_47_Gun");
		for (int step = 1; step <= 4; step++) {
			Do ("tap Change_Gun");
			// Step 4 wraps back to gun 0, checking the cycle closes.
			int gun = step % 4;
			Assert.Equal (gun, PlayerPrefs.GetInt ("Player_Gun"));
			for (int i = 0; i < 4; i++)
				Assert.Equal (i == gun, guns [i].activeSelf);
			Assert.Equal (gun == 3, Hand ().RPG_Ammo_Text.enabled);
		}
	}

	[Fact]
	public void EachWeaponKeepsItsFireRate ()
	{
		Mission (1);
		// One tap selects gun 1; the two instant presses and the one at 0.3 s give one bullet,
		// while the press at 0.6 s gives a second.
		Do ("touch Ak_47_Gun", "tap Change_Gun", "tap OnPointerDown", "tap OnPointerDown", "wait 0.3", "tap OnPointerDown");
		Assert.Single (Named ("Player_Bullet(Clone)"));
		Do ("wait 0.3", "tap OnPointerDown");
		Assert.Equal (2, Named ("Player_Bullet(Clone)").Count);

		// Gun 2 spawns one round per press but two muzzle and two smoke effects.
		Do ("tap Change_Gun", "tap OnPointerDown");
		Assert.Single (Named ("Machine_Gun_Ammo(Clone)"));
		Assert.Equal (2, Named ("MachineGun_Mozzel_Effect(Clone)").Count);
		Assert.Equal (2, Named ("Smoking_Effect(Clone)").Count);
		// Eleven rounds means the first plus about ten during the held second and none after
		// release.
		Do ("wait 1", "tap OnPointerUp", "wait 1");
		Assert.Equal (11, Named ("Machine_Gun_Ammo(Clone)").Count);
	}

	[Fact]
	public void TheRocketCountNeverGoesBelowZero ()
	{
		Mission (1);
		Do ("touch Ak_47_Gun", "tap Change_Gun", "tap Change_Gun", "tap Change_Gun");
		// Waits of 1.1 s outlast the launcher's rest, so each press can fire until the stock runs
		// out.
		for (int i = 0; i < 3; i++)
			Do ("tap OnPointerDown", "tap OnPointerUp", "wait 1.1");
		// Snapshot before the extra press, which must add no rocket once the stock is zero.
		int rockets = Named ("RPG_Rocket(Clone)").Count;
		Do ("tap OnPointerDown", "tap OnPointerUp");

		Assert.Equal (rockets, Named ("RPG_Rocket(Clone)").Count);
		Assert.Equal (0, PlayerPrefs.GetInt ("RPG_Ammo"));
		Assert.Equal ("0", Hand ().RPG_Ammo_Text.text);
	}

	[Fact]
	public void TheSniperScopeZoomsFreezesMovementAndRestores ()
	{
		Play_Area area = Mission (1);
		ZoomInScope_Prileren scope = Find<ZoomInScope_Prileren> ("Main Player/Main Camera");
		Camera camera = Camera.main;
		Vector3 start = area.transform.position;
		// Gun 1 is the sniper; Vertical stays held through the scoped check so the unchanged
		// position proves movement is frozen.
		Do ("touch Ak_47_Gun", "tap Change_Gun", "tap Scope_Terrorist_Level", "hold Vertical 1", "wait 1");

		Assert.True (scope.ScopeCanvas.enabled);
		Assert.False (scope.Small_ScopeCanvas.enabled);
		Assert.False (scope.BT_ChangeGun.interactable);
		Assert.False (scope.Hand_Sniper_Gun.activeSelf);
		// Precision 0 compares to whole degrees.
		Assert.Equal (40f, camera.fieldOfView, 0);
		Assert.Equal (start, area.transform.position);
		Do ("slide \"Zoom Slider\" 25", "tap Terrorist_Level_AdjustCamera");
		Assert.Equal (25f, camera.fieldOfView);
		Do ("tap OnPointerDown");
		Assert.Single (Named ("Player_Bullet(Clone)"));
		// While scoped no muzzle flash appears within two units of the player.
		Assert.Empty (Named ("Mozzel(Clone)").FindAll (m => Vector3.Distance (m.transform.position, area.transform.position) < 2));

		// Vertical is still held, so unscoping lets the player move about 3 units in one second,
		// matching the joystick speed below.
		Do ("tap Scope_Terrorist_Level", "wait 1");
		Assert.False (scope.ScopeCanvas.enabled);
		Assert.True (scope.Small_ScopeCanvas.enabled);
		Assert.True (scope.BT_ChangeGun.interactable);
		Assert.True (scope.Hand_Sniper_Gun.activeSelf);
		Assert.Equal (3f, Vector3.Distance (start, area.transform.position), 1);
		// Out of scope the slider has no effect and the field of view returns to 60.
		Do ("slide \"Zoom Slider\" 15", "tap Terrorist_Level_AdjustCamera");
		Assert.Equal (60f, camera.fieldOfView, 0);
	}

	[Fact]
	public void TheScopeWorksOnlyWithTheSniperAndNormalCameraToggles ()
	{
		Mission (1);
		ZoomInScope_Prileren scope = Find<ZoomInScope_Prileren> ("Main Player/Main Camera");
		// With the default gun 0 the scope button does nothing.
		Do ("tap Scope_Terrorist_Level");
		Assert.False (scope.IsZoomed);
		Assert.False (scope.ScopeCanvas.enabled);
		Do ("touch Ak_47_Gun", "tap Change_Gun", "tap Change_Gun", "tap Scope_Terrorist_Level");
		Assert.False (scope.IsZoomed);

		// A bare camera with the other zoom script checks that NormalCamera alternates between 40
		// and 60 degrees.
		GameObject second = new GameObject ("Second Camera");
		Camera camera = second.AddComponent<Camera> ();
		Terrorist_Level_Zoom_Scope_Script zoom = second.AddComponent<Terrorist_Level_Zoom_Scope_Script> ();
		zoom.NormalCamera ();
		Assert.True (zoom.IsZoomed);
		Assert.Equal (40f, camera.fieldOfView, 0);
		zoom.NormalCamera ();
		Assert.False (zoom.IsZoomed);
		Assert.Equal (60f, camera.fieldOfView, 0);
	}

	[Fact]
	public void TheJoystickMovesThePlayerAtItsSpeedAlongTheGround ()
	{
		Play_Area area = Mission (1);
		Vector3 start = area.transform.position;
		// One second of full Horizontal moves x by 3 and leaves z unchanged to three decimals.
		Do ("hold Horizontal 1", "wait 1");

		Assert.Equal (start.x + 3, area.transform.position.x, 1);
		Assert.Equal (start.z, area.transform.position.z, 3);
		// The vertical drag only pitches the view; moving forward afterwards keeps y, so movement
		// follows the ground, and z gains 3.
		Do ("hold Horizontal 0", "drag 0 60", "hold Vertical 1", "wait 1");
		Assert.Equal (start.y, area.transform.position.y, 3);
		Assert.Equal (start.z + 3, area.transform.position.z, 1);
	}

	[Fact]
	public void KeysAndDragsTurnTheView ()
	{
		Play_Area area = Mission (1);
		// One second of the left key yaws by -30 degrees, reported as 330.
		Do ("hold left 1", "wait 1", "hold left 0");
		Assert.Equal (330f, EngineDriver.EulerAngles (area.transform.rotation).y, 0);
		// The 100-pixel drag adds 83.3 degrees, wrapping 330 to 53.3.
		Do ("drag 100 0");
		Assert.Equal (53.3f, EngineDriver.EulerAngles (area.transform.rotation).y, 0);

		Quaternion before = area.transform.rotation;
		// A touch at (100, 100) lies in a dead zone and must not turn the view.
		Drag (new Vector2 (100, 100));
		Assert.Equal (before, area.transform.rotation);
		// A stationary touch in the dead zone plus a moving one elsewhere: the -12 pixel delta
		// turns by -10 degrees (the same ratio as 100 to 83.3), giving 43.3.
		EngineDriver.SetTouches (new Touch { phase = TouchPhase.Stationary, position = new Vector2 (100, 100) },
			new Touch { phase = TouchPhase.Moved, position = new Vector2 (900, 500), deltaPosition = new Vector2 (-12, 0) });
		EngineDriver.Step (EngineDriver.FrameTime);
		Assert.Equal (43.3f, EngineDriver.EulerAngles (area.transform.rotation).y, 0);
	}

	/// <summary>
	/// Feeds one frame of a single moved touch with a 30-pixel rightward delta at the given point,
	/// then clears touches so later frames see none.
	/// </summary>
	static void Drag (Vector2 at)
	{
		EngineDriver.SetTouches (new Touch { phase = TouchPhase.Moved, position = at, deltaPosition = new Vector2 (30, 0) });
		EngineDriver.Step (EngineDriver.FrameTime);
		EngineDriver.SetTouches ();
	}

	[Fact]
	public void TheDeadZonesGrowWhileScopedAndCoverTheFireButton ()
	{
		Play_Area area = Mission (1);
		// The fire button point never turns the view; the high-left point turns it normally but
		// not once scoped.
		Vector2 leftHigh = new Vector2 (100, 700), fireButton = new Vector2 (1800, 300);
		Quaternion before = area.transform.rotation;
		Drag (fireButton);
		Assert.Equal (before, area.transform.rotation);
		Drag (leftHigh);
		Assert.NotEqual (before, area.transform.rotation);

		before = area.transform.rotation;
		Do ("touch Ak_47_Gun", "tap Change_Gun", "tap Scope_Terrorist_Level");
		Drag (leftHigh);
		Assert.Equal (before, area.transform.rotation);
	}

	[Fact]
	public void TheAirStrikeFiresUpToThreeRocketsAndRestsTenSeconds ()
	{
		Mission (1);
		Button button = GameObject.Find ("PlayArea Canvas/BT_Air_Strick").GetComponent<Button> ();
		// A second tap 0.1 s later adds no rocket.
		Do ("tap BT_Fire_Air_Strick", "wait 0.1", "tap BT_Fire_Air_Strick");
		Assert.Single (Named ("Air_Rocket(Clone)"));
		// Timeline from the first tap: 6.5 s and 9.5 s still resting, 10.1 s ready again.
		Do ("wait 6.4");

		int rockets = Named ("Air_Rocket(Clone)").Count;
		Assert.InRange (rockets, 1, 3);
		Assert.False (button.interactable);
		Do ("wait 3");
		Assert.False (button.interactable);
		Do ("wait 0.6");
		Assert.True (button.interactable);
		// No rockets are fired during the rest.
		Assert.Equal (rockets, Named ("Air_Rocket(Clone)").Count);
	}

	[Fact]
	public void PickupsRestoreRocketsAndHealthAndUnlockGuns ()
	{
		string prefs = Prefs ("123456=100", "Furious_Combat_Level_UnLock=1", "RPG_Ammo=1", "Sound=1");
		Play_Area area = Mission (1, prefs);
		// From one rocket, a shot then the ammo pickup leave three.
		Do ("touch Ak_47_Gun", "tap Change_Gun", "tap Change_Gun", "tap Change_Gun", "tap OnPointerDown", "touch RPG_Ammo(Clone)");
		Assert.Equal (3, PlayerPrefs.GetInt ("RPG_Ammo"));
		Assert.Equal ("3", Hand ().RPG_Ammo_Text.text);

		// Twenty hits leave 0.8 in the next test, so each hit costs 0.01; thirty leave 0.7 and the
		// pickup adds 0.25 to reach 0.95.
		for (int i = 0; i < 30; i++)
			Do ("hit \"Main Player\" AIBullet");
		Do ("touch Player_Blood(Clone)", "wait 0.1");
		Assert.Equal (0.95f, area.Player_Blood_Image.fillAmount, 3);
		Assert.True (area.Change_Gun_Button.interactable);
		Assert.Equal (1, PlayerPrefs.GetInt ("Ak_47_Unlock"));
		Assert.Empty (Named ("Ak_47_Gun"));
		Assert.Empty (Named ("RPG_Ammo(Clone)"));
		// One coin sound per pickup: the gun, the rockets and the health.
		Assert.Equal (3, Lines ("sound: Coin_Get_Sound").Count);

		// Both used pickups reappear within twenty seconds.
		Do ("wait 20");
		Assert.Single (Named ("RPG_Ammo(Clone)"));
		Assert.Single (Named ("Player_Blood(Clone)"));
	}

	[Fact]
	public void HealthPickupsHealOnlyAtThreeQuartersOrLessButAreAlwaysUsed ()
	{
		Play_Area area = Mission (1);
		for (int i = 0; i < 20; i++)
			Do ("hit \"Main Player\" AIBullet");
		Do ("touch Player_Blood(Clone)", "wait 0.1");

		Assert.Equal (0.8f, area.Player_Blood_Image.fillAmount, 3);
		Assert.Empty (Named ("Player_Blood(Clone)"));
	}

	[Fact]
	public void GunPickupsMoveEveryTwentySecondsOnlyWhileLocked ()
	{
		// Sniper_Unlock=1 makes the sniper pickup the unlocked one that must stay put.
		string prefs = Prefs ("123456=100", "Furious_Combat_Level_UnLock=1", "Sniper_Unlock=1");
		Mission (1, prefs);
		Vector3 ak = Named ("Ak_47_Gun") [0].transform.position, machine = Named ("Machine_Gun") [0].transform.position;
		Vector3 sniper = Named ("Sniper_Gun") [0].transform.position;
		// At 18 s nothing has moved; by 19.5 s the locked pickups have.
		Do ("wait 18");
		Assert.Equal (ak, Named ("Ak_47_Gun") [0].transform.position);
		Do ("wait 1.5");

		Assert.NotEqual (ak, Named ("Ak_47_Gun") [0].transform.position);
		Assert.NotEqual (machine, Named ("Machine_Gun") [0].transform.position);
		Assert.Equal (sniper, Named ("Sniper_Gun") [0].transform.position);
	}

	// The second weapon rig and the flying enemy, placed by no scene: built as a scene would hold
	// them, with the enemy's Play_Area on "Main Camera".
	static plane_run FlyingEnemy (out Play_Area area)
	{
		// The Play_Area is disabled so only its kill count is used, and the enemy has a trigger
		// collider without gravity.
		Play_Area counter = null;
		plane_run fly = null;
		EngineDriver.Build (() => {
			GameObject player = new GameObject ("Main Player");
			player.tag = "Player";
			GameObject camera = new GameObject ("Main Camera");
			counter = camera.AddComponent<Play_Area> ();
			counter.enabled = false;
			counter.KillCount_Text = camera.AddComponent<Text> ();
			camera.AddComponent<ZoomInScope_Prileren> ().enabled = false;
			GameObject enemy = new GameObject ("fly");
			enemy.transform.position = new Vector3 (0, 0, 10);
			enemy.AddComponent<Rigidbody> ().useGravity = false;
			enemy.AddComponent<BoxCollider> ().isTrigger = true;
			fly = enemy.AddComponent<plane_run> ();
			fly.efectpart = EngineDriver.Prefab ("Zombie Blood");
			// One Animation component fills every animation slot.
			fly.FlyingZombi_Animation = fly.FlyingZombi_Attack_Animation = enemy.AddComponent<Animation> ();
			fly.FlyingZombi_Death_Animation_4 = fly.FlyingZombi_Death_Animation_5 = fly.FlyingZombi_Animation;
		});
		area = counter;
		return fly;
	}

	/// <summary>
	/// Each shot is a fresh collider tagged Bullet triggered against the target and destroyed, so
	/// each iteration counts as one hit; which gun dealt it comes from the "gun" preference.
	/// </summary>
	static void Shoot (GameObject target, int times)
	{
		for (int i = 0; i < times; i++) {
			GameObject shot = new GameObject ("Shot");
			shot.tag = "Bullet";
			shot.AddComponent<BoxCollider> ();
			EngineDriver.Trigger (target, shot);
			Object.Destroy (shot);
		}
	}

	[Fact]
	public void TheSecondRigCyclesFiresAndBringsDownTheFlyingEnemy ()
	{
		Play_Area area;
		plane_run fly = FlyingEnemy (out area);
		RunBullet rig = null;
		EngineDriver.Build (() => {
			BGSound sound = new GameObject ("ForSound").AddComponent<BGSound> ();
			sound.Ak_47_2_GunSound = new GameObject ("Ak_47_2_GunSound").AddComponent<AudioSource> ();
			GameObject hand = GameObject.Find ("Main Camera");
			rig = hand.AddComponent<RunBullet> ();
			rig.Gun = new GameObject[5];
			for (int i = 0; i < 5; i++)
				rig.Gun [i] = new GameObject ("Gun_" + i);
			rig.BT_Scope = new GameObject ("BT_Scope").AddComponent<RawImage> ();
			rig.BT_Normal_Scope = new GameObject ("BT_Normal_Scope").AddComponent<RawImage> ();
			rig.Pistol_0_Fire_Animation = rig.Ak_47_Fire_Animation = hand.AddComponent<Animation> ();
			rig.Bullet_Pos = rig.Pistol_0_Mozzel_Pos = rig.Ak_47_Mozzel_Pos = hand.transform;
			rig.Bullet = EngineDriver.Prefab ("Bullet");
			rig.Bullet.AddComponent<Rigidbody> ();
			rig.Mozzel = EngineDriver.Prefab ("Mozzel");
			rig.Mozzel.AddComponent<Renderer> ();
			rig.materials = new Material[1];
		});
		// One frame lets the rig start: gun 0 shown, scope button hidden.
		EngineDriver.Step (EngineDriver.FrameTime);

		Assert.True (rig.Gun [0].activeSelf);
		Assert.False (rig.BT_Scope.enabled);
		// The scope button shows only for guns 2 and 3, the normal button for the rest.
		bool[] scope = { false, false, true, true, false }, normal = { true, true, false, false, true };
		for (int step = 1; step <= 5; step++) {
			rig.Change_Gun ();
			int gun = step % 5;
			Assert.Equal (gun, PlayerPrefs.GetInt ("gun"));
			Assert.Single (System.Array.FindAll (rig.Gun, g => g.activeSelf));
			Assert.True (rig.Gun [gun].activeSelf);
			Assert.Equal (scope [gun], rig.BT_Scope.enabled);
			Assert.Equal (normal [gun], rig.BT_Normal_Scope.enabled);
		}
		// Calls with no wait between them fire once; another fires 0.9 s later.
		rig.Run_Bullet ();
		rig.Run_Bullet ();
		Assert.Single (Named ("Bullet(Clone)"));
		EngineDriver.Run (0.9f);
		rig.Run_Bullet ();
		Assert.Equal (2, Named ("Bullet(Clone)").Count);
		EngineDriver.Run (0.9f);
		// After the loop the gun is 0, so two changes select gun 2, whose one-second hold adds
		// three bullets for five in all.
		rig.Change_Gun ();
		rig.Change_Gun ();
		rig.OnPointerDown ();
		EngineDriver.Run (1);
		rig.OnPointerUp ();
		EngineDriver.Run (1);
		Assert.Equal (5, Named ("Bullet(Clone)").Count);

		// About 3.8 s have passed, so the enemy closed from z 10 to 6.2 at about one unit per
		// second.
		Assert.Equal (6.2f, fly.transform.position.z, 1);
		// Four gun-0 hits plus three gun-1 hits are not enough; the eighth hit kills.
		PlayerPrefs.SetInt ("gun", 0);
		Shoot (fly.gameObject, 4);
		PlayerPrefs.SetInt ("gun", 1);
		Shoot (fly.gameObject, 3);
		Assert.Equal (0, area.Kill);
		Shoot (fly.gameObject, 1);
		Assert.Equal (1, area.Kill);
		// The dead enemy falls and is removed between 2.9 and 3.1 s.
		Assert.True (fly.GetComponent<Rigidbody> ().useGravity);
		EngineDriver.Run (2.9f);
		Assert.True (fly != null);
		EngineDriver.Run (0.2f);
		Assert.True (fly == null);
	}

	[Theory]
	[InlineData (2, 6)]
	[InlineData (3, 2)]
	[InlineData (4, 15)]
	public void TheFlyingEnemyTakesEachGunsHitsAndAttacksWithinOneUnit (int gun, int hits)
	{
		Play_Area area;
		plane_run fly = FlyingEnemy (out area);
		EngineDriver.Step (EngineDriver.FrameTime);
		PlayerPrefs.SetInt ("gun", gun);
		// One hit short of the per-gun count must not kill.
		Shoot (fly.gameObject, hits - 1);
		Assert.Equal (0, area.Kill);
		Shoot (fly.gameObject, 1);
		Assert.Equal (1, area.Kill);

		plane_run other = FlyingEnemy (out area);
		// A second enemy within one unit of the origin attacks and stays put instead of advancing.
		other.transform.position = new Vector3 (0, 0, 0.5f);
		EngineDriver.Step (EngineDriver.FrameTime);
		float z = other.transform.position.z;
		EngineDriver.Run (0.5f);
		Assert.True (other.FlyingZombi_Attack_Animation.IsPlaying ("attack"));
		Assert.Equal (z, other.transform.position.z);
	}
}

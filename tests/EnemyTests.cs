/*
 * Runs whole missions through the host's commands and the engine driver, then checks how enemies
 * behave by looking at scene objects, UI text, prefs and the output lines that record sounds. Each
 * case starts from GameTest's Mission, which unlocks every level and runs one second of frames.
 * Alone then moves the player aside, so only the enemy under study reacts, and Spawn adds extra
 * copies of Play_Area's prefabs next to the player. Timings are checked by waiting to just before
 * and just after an expected moment. Ranges are checked by placing the player with PlayerNear at a
 * known distance along x.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs 15 to 23: soldiers, head shots, helicopters, planes, tanks, projectiles and screen fitting.
public class EnemyTests : GameTest
{
	/// <summary>
	/// The Sound=1 line lets sound calls reach the driver output as "sound: " lines, which the
	/// Lines checks count. Furious_Combat_Level_UnLock=30 unlocks every level.
	/// </summary>
	string SoundOn ()
	{
		return Prefs ("123456=100", "Furious_Combat_Level_UnLock=30", "Sound=1");
	}

	// A copy of one of Play_Area's prefabs, spawned as the program spawns them.
	static GameObject Spawn (Play_Area area, string prefab, Vector3 at)
	{
		// The prefab is read by reflection from the public Play_Area field whose name equals
		// prefab, so callers must pass a field name such as Charecter_2 or Helicopter_1. A name
		// with no matching field makes GetField return null, and the GetValue call then throws.
		GameObject original = (GameObject)typeof (Play_Area).GetField (prefab).GetValue (area);
		// The copy is placed unrotated. The plane case turns its copies itself after spawning
		// them.
		return (GameObject)Object.Instantiate (original, at, Quaternion.identity);
	}

	// The player alone, far from the soldiers that the mission spawned.
	static Vector3 Alone ()
	{
		Transform player = GameObject.Find ("Main Player").transform;
		// The y of -3.42 is the height a mission gives the player, as the mission-start case in
		// MenuTests checks. The z of 300 moves the player well away from the mission's own
		// soldiers.
		player.position = new Vector3 (0, -3.42f, 300);
		return player.position;
	}

	/// <summary>
	/// Counts as fired when any clone of the named bullet lies within 4 units of the enemy. A
	/// bullet from another enemy close by would count as well, so callers first move the player off
	/// with Alone.
	/// </summary>
	static bool FiredFrom (GameObject enemy, string bullet)
	{
		return Named (bullet + "(Clone)").Exists (b => Vector3.Distance (b.transform.position, enemy.transform.position) < 4);
	}

	[Fact]
	public void GroundSoldiersFaceFireAndDieAfterTheRiflesHits ()
	{
		// The first 2.1 seconds pass before the output is cleared, so the sound counts below cover
		// only what happens once the player stands 10 away. A further 0.1 seconds is then enough
		// for the soldier to stop, face the player and fire once.
		Play_Area area = Mission (1, SoundOn ());
		GameObject soldier = Named ("Charecter_1(Clone)") [0];
		Alone ();
		Do ("wait 2.1");
		EngineDriver.Output.Clear ();
		PlayerNear (soldier, 10);
		Do ("wait 0.1");

		Assert.Equal (0f, soldier.GetComponent<NavMeshAgent> ().speed);
		Assert.True (soldier.GetComponent<Animation> ().IsPlaying ("Fire_Animation"));
		Assert.True (FiredFrom (soldier, "Terrorist_Bullet"));
		Assert.Single (Lines ("sound: Terrorist_1_GunSound"));
		// A value of 1 means the soldier's forward points straight at the player, since Toward
		// returns the cosine of the angle between them. The last argument compares to 2 decimal
		// places.
		Assert.Equal (1f, Toward (soldier.transform.forward, soldier.transform.position, area.transform.position), 2);
		// Three rifle hits leave the kill count at 0. The fourth kills, and 2.9 seconds later both
		// the kill text and the ground-kill text read 1.
		Do ("hit Charecter_1(Clone)", "hit Charecter_1(Clone)", "hit Charecter_1(Clone)");
		Assert.Equal ("0", area.KillCount_Text.text);
		Do ("hit Charecter_1(Clone)", "wait 2.9");
		Assert.Equal ("1", area.KillCount_Text.text);
		Assert.Equal ("1", area.Geound_Character_Text.text);
		Assert.Single (Lines ("sound: Terrorist_1_DeathSound"));
		// The body is still present 2.9 seconds after the killing hit and is gone by 3.1 seconds.
		// The == null check turns true once the object has been destroyed.
		Assert.True (soldier != null);
		Do ("wait 0.2");
		Assert.True (soldier == null);
	}

	[Fact]
	public void FloorSoldiersChaseFireAndCountTheirDeath ()
	{
		// At 15 the player is inside a floor soldier's range of 20, so within half a second it
		// both fires and closes in. The distance of 14.5, checked to 1 decimal place, means it
		// advances about one unit a second.
		Play_Area area = Mission (5);
		GameObject soldier = Named ("Flour_Charecter_1(Clone)") [0];
		Alone ();
		PlayerNear (soldier, 15);
		Vector3 start = soldier.transform.position;
		Do ("wait 0.5");

		Assert.True (FiredFrom (soldier, "Terrorist_Bullet"));
		Assert.Equal (15 - 0.5f, Vector3.Distance (area.transform.position, soldier.transform.position), 1);
		// Four rifle hits kill it. Ground_Character stays 0, so a floor soldier's death counts as
		// a kill but not as a ground kill.
		for (int i = 0; i < 4; i++)
			Do ("hit Flour_Charecter_1(Clone)");
		Assert.Equal (1, area.Kill);
		Assert.Equal (0, area.Ground_Character);
		Assert.True (soldier.GetComponent<Animation> ().IsPlaying ("Death_Animation"));
	}

	[Fact]
	public void PatrolSoldiersWalkToTargetsAndADeathBringsANewFollower ()
	{
		Play_Area area = Mission (1);
		GameObject soldier = Named ("Follow_Charecter_3(Clone)") [0];
		Transform[] targets = soldier.GetComponent<Follow_Terrorist_Script> ().TargetPoint;
		Alone ();
		Vector3 start = soldier.transform.position;
		Do ("wait 1");
		Vector3 step = soldier.transform.position - start;
		// A Toward value above 0.999 means the one-second step points almost exactly at one of the
		// soldier's TargetPoint transforms.
		Assert.Contains (targets, t => Toward (step, start, t.position) > 0.999f);

		// Killing a follower raises Total from the mission's 10 to 11. It also leaves six objects
		// whose names start with Follow_Charecter_, one more than the five the mission started
		// with.
		for (int i = 0; i < 4; i++)
			Do ("hit Follow_Charecter_3(Clone)");
		Do ("wait 0.1");
		Assert.Equal (11, area.Total);
		Assert.Equal (1, area.Kill);
		Assert.Equal (6, EngineDriver.SceneObjects ().FindAll (go => go.name.StartsWith ("Follow_Charecter_")).Count);
	}

	[Fact]
	public void SoldiersKeepTheirHeightWhileTheyWander ()
	{
		Mission (5);
		Alone ();
		// Heights are recorded in list order and compared in the same order after 60 seconds, to 3
		// decimal places. The Contains check makes sure the list includes at least one floor
		// soldier, so that kind is covered.
		List<GameObject> soldiers = EngineDriver.SceneObjects ().FindAll (go => go.tag == "ENEMY");
		List<float> heights = soldiers.ConvertAll (s => s.transform.position.y);
		Do ("wait 60");

		Assert.Contains (soldiers, s => s.GetComponent<Terrorist_Floar> () != null);
		for (int i = 0; i < soldiers.Count; i++)
			Assert.Equal (heights [i], soldiers [i].transform.position.y, 3);
	}

	// Unity starts a new object's scripts before its first contact.
	[Fact]
	public void AFollowerSpawnedThisFrameTakesAHit ()
	{
		// Three Change_Gun taps after touching the rifle pick the weapon that fires RPG_Rocket in
		// the blast cases. It kills with one hit here.
		Play_Area area = Mission (1);
		Do ("touch Ak_47_Gun", "tap Change_Gun", "tap Change_Gun", "tap Change_Gun");
		// Three kills are expected although Follow_Charecter_1 is struck twice. The second strike
		// has to land on a follower spawned by an earlier kill within the same frame, so its
		// scripts must already be running when the contact arrives.
		Do ("hit Follow_Charecter_3(Clone)", "hit Follow_Charecter_1(Clone)", "hit Follow_Charecter_1(Clone)");

		Assert.Equal (3, area.Kill);
	}

	// However a soldier dies (a head shot, the rifle's hits on its body, a rocket's blast), its body
	// and head take no more hits and no more blasts.
	[Theory]
	[InlineData ("Charecter_2")]
	[InlineData ("Flour_Charecter_1")]
	[InlineData ("Follow_Charecter_2")]
	public void ADeadSoldierIsCountedOnce (string prefab)
	{
		Play_Area area = Mission (1);
		Vector3 player = Alone ();
		// Three copies die three ways. The one 60 ahead dies by a head hit on child 1, the one 70
		// ahead by four Bullet-tagged hits, and the one 3 ahead by the first of two RPG blasts.
		// The second blast falls in the same spot, on the dead third copy.
		GameObject[] dead = { Spawn (area, prefab, player + new Vector3 (0, 0, 60)), Spawn (area, prefab, player + new Vector3 (0, 0, 70)),
			Spawn (area, prefab, player + new Vector3 (0, 0, 3)) };
		Do ("wait 0.1");
		Hit (dead [0].transform.GetChild (1).gameObject);
		Hit (dead [1], "Bullet", 4);
		Do ("touch Ak_47_Gun", "tap Change_Gun", "tap Change_Gun", "tap Change_Gun");
		for (int i = 0; i < 2; i++) {
			Do ("tap OnPointerDown", "tap OnPointerUp");
			// Before each blast the rocket is moved onto the third soldier. It then goes off when
			// the hit command strikes it with a body tagged dust.
			Named ("RPG_Rocket(Clone)") [0].transform.position = player + new Vector3 (0, 0, 3);
			Do ("hit RPG_Rocket(Clone) dust", "wait 1");
		}
		// Hit stops as soon as the target's collider is disabled, so these extra strikes reach
		// only parts whose colliders are still on. Kill must stay 3 either way.
		foreach (GameObject soldier in dead) {
			Hit (soldier.transform.GetChild (1).gameObject);
			Hit (soldier);
		}

		Assert.Equal (3, area.Kill);
	}

	[Theory]
	[InlineData ("Charecter_2")]
	[InlineData ("Flour_Charecter_1")]
	[InlineData ("Follow_Charecter_2")]
	public void AHeadShotKillsAtOnceWithBloodAndTheBanner (string prefab)
	{
		Play_Area area = Mission (1);
		GameObject soldier = Spawn (area, prefab, Alone () + new Vector3 (0, 0, 60));
		Do ("wait 0.1");
		// Child 1 is the part struck for a head shot. A single strike there kills, adds to
		// Head_Kill_Text, shows the Head Shot Image and spawns exactly one blood effect.
		Hit (soldier.transform.GetChild (1).gameObject);
		Do ("wait 0.1");

		Assert.Equal (1, area.Kill);
		Assert.Equal ("1", area.Head_Kill_Text.text);
		Assert.True (GameObject.Find ("PlayArea Canvas/Head Shot Image").GetComponent<RawImage> ().enabled);
		Assert.Single (Named ("Enemy Blood(Clone)"));
		Do ("wait 3");
		Assert.True (soldier == null);

		// The second copy is hit with the weapon from three Change_Gun taps. The head shot still
		// counts, bringing the text to 2, but no blood appears.
		Do ("touch Ak_47_Gun", "tap Change_Gun", "tap Change_Gun", "tap Change_Gun");
		GameObject second = Spawn (area, prefab, Alone () + new Vector3 (0, 0, 70));
		Do ("wait 0.1");
		Hit (second.transform.GetChild (1).gameObject);
		Assert.Equal ("2", area.Head_Kill_Text.text);
		Assert.Empty (Named ("Enemy Blood(Clone)"));
	}

	[Fact]
	public void HelicoptersComeAtAMinuteChaseAndBlowUpAfterTheRiflesHits ()
	{
		Mission (9, SoundOn ());
		// The mission's own second plus 58.5 makes 59.5 seconds after the level tap, when no
		// helicopter exists yet. By 60.5 seconds one has come.
		Do ("wait 58.5");
		Assert.Empty (Named ("Helicopter_1(Clone)"));
		Do ("wait 1");
		GameObject helicopter = Named ("Helicopter_1(Clone)") [0];
		Transform player = GameObject.Find ("Main Player").transform;
		float before = Vector3.Distance (helicopter.transform.position, player.position);
		Do ("wait 5");

		// Over 5 seconds the gap shrinks by 20, about 4 units a second. The last argument of 0
		// compares to whole units.
		Assert.Equal (before - 20, Vector3.Distance (helicopter.transform.position, player.position), 0);
		// At 30 the player is inside the helicopter's range of 35, so it fires. Three rifle hits
		// leave it alive, and the fourth destroys it with a single Blast and a single blast sound.
		PlayerNear (helicopter, 30);
		Do ("wait 0.1", "hit Helicopter_1(Clone)", "hit Helicopter_1(Clone)", "hit Helicopter_1(Clone)");
		Assert.NotEmpty (Lines ("sound: HeliSound"));
		Assert.NotEmpty (Named ("Helicopter_Bullet(Clone)"));
		Assert.True (helicopter != null);
		Do ("hit Helicopter_1(Clone)", "wait 0.1");
		Assert.True (helicopter == null);
		Assert.Single (Named ("Blast(Clone)"));
		Assert.Single (Lines ("sound: Air_Strick_Blast_Sound"));
	}

	[Fact]
	public void HelicoptersStopWithinFifteen ()
	{
		Play_Area area = Mission (1);
		Vector3 player = Alone ();
		// One copy starts 12 away, already inside 15, and does not move. The other starts 25 away,
		// closes until it is between 14.8 and 15, and then holds exactly still for a further
		// second.
		GameObject near = Spawn (area, "Helicopter_1", player + new Vector3 (12, 0, 0));
		GameObject far = Spawn (area, "Helicopter_2", player + new Vector3 (0, 0, -25));
		Do ("wait 5");

		Assert.Equal (12f, Vector3.Distance (near.transform.position, player), 3);
		Assert.InRange (Vector3.Distance (far.transform.position, player), 14.8f, 15f);
		Vector3 stopped = far.transform.position;
		Do ("wait 1");
		Assert.Equal (stopped, far.transform.position);
	}

	[Fact]
	public void PlanesComeAtThirtySecondsFlyTwelveASecondAndBlowUp ()
	{
		Mission (11, SoundOn ());
		// No plane exists 29.5 seconds after the level tap, counting the mission's first second.
		// One has come by 30.5 seconds.
		Do ("wait 28.5");
		Assert.Empty (Named ("Plan_1(Clone)"));
		Do ("wait 1");
		GameObject plane = Named ("Plan_1(Clone)") [0];
		Plan_Run run = plane.GetComponent<Plan_Run> ();
		Vector3 start = plane.transform.position;
		bool red = run.Red.enabled;
		Do ("wait 1");

		// In one second of flight the plane moves 12 units toward negative z while x stays the
		// same.
		Assert.Equal (start.z - 12, plane.transform.position.z, 1);
		Assert.Equal (start.x, plane.transform.position.x, 3);
		// Red has toggled within the second, and exactly one of Red and Blue is on at a time.
		Assert.NotEqual (red, run.Red.enabled);
		Assert.NotEqual (run.Red.enabled, run.Blue.enabled);
		// The player is placed 20 from the plane twice, a second apart, because the plane keeps
		// flying. Its run sound plays once, not once per approach.
		PlayerNear (plane, 20);
		Do ("wait 1");
		PlayerNear (plane, 20);
		Do ("wait 1");
		Assert.Single (Lines ("sound: Plan_Run_Sound"));
		Do ("hit Plan_1(Clone)", "hit Plan_1(Clone)", "hit Plan_1(Clone)", "hit Plan_1(Clone)", "wait 0.1");
		Assert.True (plane == null);
		Assert.Single (Named ("Blast(Clone)"));
	}

	[Fact]
	public void PlanesStartOverPastTheirLimit ()
	{
		Play_Area area = Mission (1);
		// The turns make the first plane fly toward negative z and the second toward negative x.
		GameObject first = Spawn (area, "Plan_1", new Vector3 (10, 10, 70));
		first.transform.Rotate (0, 180, 0);
		GameObject second = Spawn (area, "Plan_2", new Vector3 (100, 10, 5));
		second.transform.Rotate (0, -90, 0);
		Do ("wait 0.1");
		// Each plane is then moved just short of its limit, -149.8 on z or -99.8 on x. A tenth of
		// a second later each is back near its starting edge, z between 69 and 70 or x between 99
		// and 100, with its other coordinate inside the asserted band.
		first.transform.position = new Vector3 (10, 10, -149.8f);
		second.transform.position = new Vector3 (-99.8f, 10, 5);
		Do ("wait 0.1");

		Assert.InRange (first.transform.position.z, 69, 70);
		Assert.InRange (first.transform.position.x, -34, 60);
		Assert.InRange (second.transform.position.x, 99, 100);
		Assert.InRange (second.transform.position.z, -50, 49);
	}

	[Fact]
	public void TanksPatrolTheirWaypointsInOrderAndLoop ()
	{
		Mission (7);
		Alone ();
		CharacterWalking tank = Named ("Tank_1(Clone)") [0].GetComponent<CharacterWalking> ();
		Transform path = GameObject.Find ("Tank_1_WayPath").transform;
		string visited = "";
		// Runs 900 single frames and appends tank.curentObj as a digit each time it changes.
		// "01230" shows waypoints 0, 1, 2 and 3 taken in order and then 0 again. The compare
		// subtracts '0' from the last character, so it only works for waypoint indexes of one
		// digit.
		for (int i = 0; i < 900; i++) {
			EngineDriver.Step (EngineDriver.FrameTime);
			if (visited.Length == 0 || visited [visited.Length - 1] - '0' != tank.curentObj)
				visited += tank.curentObj;
		}

		Assert.StartsWith ("01230", visited);
		Assert.True (Vector3.Distance (tank.transform.position, path.position) > 1);
	}

	[Fact]
	public void TanksStopWithinTenTurnAndFireAShellEveryThreeSeconds ()
	{
		Play_Area area = Mission (7, SoundOn ());
		GameObject tank = Named ("Tank_1(Clone)") [0];
		Alone ();
		// At 8 the player is inside the tank's range of 10. Within 0.1 seconds the tank stops and
		// has fired its first shell.
		PlayerNear (tank, 8);
		Do ("wait 0.1");
		Vector3 stopped = tank.transform.position;
		GameObject shell = Named ("TopGolo(Clone)") [0];
		// 2.8 seconds later the tank has not moved, it faces the player, and that first shell is
		// still the only one. By 3.2 seconds the shell is gone and exactly one new shell exists,
		// which fits one shell every three seconds.
		Do ("wait 2.8");

		Assert.Equal (stopped, tank.transform.position);
		Assert.True (Toward (tank.transform.forward, tank.transform.position, area.transform.position) > 0.95f);
		Assert.Equal (new[] { shell }, Named ("TopGolo(Clone)").ToArray ());
		Do ("wait 0.3");
		Assert.True (shell == null);
		Assert.Single (Named ("TopGolo(Clone)"));
		Assert.Single (Lines ("sound: Tank_Moving_Sound"));
	}

	// The blasts that reach the player: an air-strike rocket takes 0.1 and a tank shell 0.25, and
	// an empty bar starts the game over.
	[Theory]
	[InlineData ("Air_Strick", 0.1f, "wood")]
	[InlineData ("Tank_Gun", 0.25f, "Road")]
	public void BlastsTakeTheirShareOfHealthAndAnEmptyBarEndsTheGame (string launcher, float damage, string ground)
	{
		Play_Area area = Mission (7);
		Vector3 player = Alone ();
		// Level 7 has both launchers: the rocket prefab comes from the Air_Strick object's
		// Air_Strick_Fire, and the shell from Tank_Gun's Tank_Fire_Script. A copy placed 1 unit
		// from the player is struck by a body tagged with the given ground, and both the bar and
		// the Player_Blood pref drop by the expected share.
		GameObject prefab = launcher == "Air_Strick" ? Find<Air_Strick_Fire> (launcher).Rocket : Named ("Tank_Gun") [0].GetComponent<Tank_Fire_Script> ().TopGolo;
		Object.Instantiate (prefab, player + new Vector3 (1, 0, 0), Quaternion.identity);
		Do ("hit " + prefab.name + "(Clone) " + ground, "wait 0.1");
		Assert.Equal (1 - damage, area.Player_Blood_Image.fillAmount, 3);
		Assert.Equal (1 - damage, PlayerPrefs.GetFloat ("Player_Blood"), 3);

		// Player_Blood is set to exactly one blast's share, so the next blast empties it. For the
		// shell that is 0.25 - 0.25 = 0, which brings up the game over and stops time.
		PlayerPrefs.SetFloat ("Player_Blood", damage);
		Object.Instantiate (prefab, player + new Vector3 (1, 0, 0), Quaternion.identity);
		Do ("hit " + prefab.name + "(Clone) dust", "wait 0.1");
		Assert.True (area.Game_Over_Alert.enabled);
		Assert.Equal (0f, Time.timeScale);
	}

	// Each enemy fires only while the player is nearer than its range.
	[Theory]
	[InlineData ("Charecter_2", 15, "Terrorist_Bullet")]
	[InlineData ("Flour_Charecter_1", 20, "Terrorist_Bullet")]
	[InlineData ("Follow_Charecter_2", 20, "Terrorist_Bullet")]
	[InlineData ("Helicopter_1", 35, "Helicopter_Bullet")]
	[InlineData ("Tank_1", 10, "TopGolo")]
	public void EnemiesFireOnlyWithinTheirRange (string prefab, float range, string bullet)
	{
		Play_Area area = Mission (1);
		Vector3 player = Alone ();
		// The enemy is placed 2.5 beyond its range and then 2.5 inside it, along x. For the tank
		// that means 12.5 with no TopGolo nearby, then 7.5 with one within a tenth of a second.
		GameObject enemy = Spawn (area, prefab, player + new Vector3 (range + 2.5f, 0, 0));
		Do ("wait 0.1");
		Assert.False (FiredFrom (enemy, bullet));

		enemy.transform.position = player + new Vector3 (range - 2.5f, 0, 0);
		Do ("wait 0.1");
		Assert.True (FiredFrom (enemy, bullet));
	}

	[Fact]
	public void SoldiersFireEveryTwoSecondsAndAreHeardOnlyOnScreen ()
	{
		Play_Area area = Mission (1, SoundOn ());
		Vector3 player = Alone ();
		GameObject soldier = Spawn (area, "Charecter_2", player + new Vector3 (0, 0, 10));
		// A soldier 10 ahead fires about every two seconds, so three gun sounds are heard within
		// 4.1 seconds.
		Do ("wait 4.1");
		Assert.Equal (3, Lines ("sound: Terrorist_2_GunSound").Count);

		// Turning the player around puts a new soldier 10 away behind the player, off screen. It
		// still fires, but no sound is added. The first soldier is deactivated so that it cannot
		// add one either.
		area.transform.rotation = Quaternion.Euler (0, 180, 0);
		GameObject behind = Spawn (area, "Charecter_2", player + new Vector3 (0, 0, 10));
		soldier.SetActive (false);
		Do ("wait 0.1");
		Assert.True (FiredFrom (behind, "Terrorist_Bullet"));
		Assert.Equal (3, Lines ("sound: Terrorist_2_GunSound").Count);
	}

	[Fact]
	public void HelicopterGunsFireEveryTenthAndThirdOfASecond ()
	{
		Play_Area area = Mission (1, SoundOn ());
		Vector3 player = Alone ();
		Spawn (area, "Helicopter_1", player + new Vector3 (0, 0, 12));
		Do ("wait 1.02");

		// Only the totals after 1.02 seconds are checked, 8 fire sounds and 12 bullet clones, not
		// the spacing between shots.
		Assert.Equal (8, Lines ("sound: Helicopter_Bullet_Fire_Sound").Count);
		Assert.Equal (12, Named ("Helicopter_Bullet(Clone)").Count);
	}

	// Each weapon has its own count of hits to kill, and hits of one weapon do not add to another's.
	[Theory]
	[InlineData ("Charecter_2")]
	[InlineData ("Flour_Charecter_1")]
	[InlineData ("Follow_Charecter_2")]
	[InlineData ("Helicopter_1")]
	[InlineData ("Plan_1")]
	public void HitsToKillArePerWeaponAndCountedApart (string prefab)
	{
		Play_Area area = Mission (1);
		// The copy sits 40 up and 60 ahead, about 72 units away, beyond every range in the range
		// case.
		GameObject enemy = Spawn (area, prefab, Alone () + new Vector3 (0, 40, 60));
		Do ("wait 0.1");
		// Three Bullet-tagged hits come before any weapon is picked. After one Change_Gun tap the
		// enemy survives the first hit and dies on the second, so those earlier three did not add
		// to it.
		Hit (enemy, "Bullet", 3);
		Do ("touch Ak_47_Gun", "tap Change_Gun");
		Hit (enemy);
		Assert.True (enemy.GetComponent<Collider> ().enabled && enemy != null);
		Hit (enemy);
		Do ("wait 0.1");
		// Dead means either destroyed or left lying with its collider off. This covers enemies
		// that are removed at once as well as those that leave a body.
		Assert.True (enemy == null || !enemy.GetComponent<Collider> ().enabled);

		GameObject second = Spawn (area, prefab, Alone () + new Vector3 (0, 40, 80));
		// After a second tap, nine hits leave the enemy alive and the tenth kills it.
		Do ("wait 0.1", "tap Change_Gun");
		Hit (second, "Bullet", 9);
		Assert.True (second.GetComponent<Collider> ().enabled && second != null);
		Hit (second);
		Do ("wait 0.1");
		Assert.True (second == null || !second.GetComponent<Collider> ().enabled);
	}

	[Fact]
	public void AnRpgBlastKillsEnemiesInReachAndStopsTanks ()
	{
		Play_Area area = Mission (7);
		Vector3 player = Alone ();
		// With the blast at player+3, the soldier 2 to the right, the floor soldier 2 to the left
		// and the tank moved 5 ahead are all in reach. Charecter_3 at 30 is not.
		GameObject soldier = Spawn (area, "Charecter_2", player + new Vector3 (2, 0, 3));
		GameObject floor = Spawn (area, "Flour_Charecter_1", player + new Vector3 (-2, 0, 3));
		GameObject tank = Named ("Tank_1(Clone)") [0];
		tank.transform.position = player + new Vector3 (0, 0, 5);
		GameObject far = Spawn (area, "Charecter_3", player + new Vector3 (0, 0, 30));
		soldier.AddComponent<BoxCollider> ();
		Do ("touch Ak_47_Gun", "tap Change_Gun", "tap Change_Gun", "tap Change_Gun", "tap OnPointerDown", "tap OnPointerUp");
		Named ("RPG_Rocket(Clone)") [0].transform.position = player + new Vector3 (0, 0, 3);
		Do ("hit RPG_Rocket(Clone) dust");

		// Kill is 2, for the two soldiers only. The tank is halted, with CharacterWalking and its
		// Tank_Fire_Script turned off and AAG shown, but it is not counted.
		Assert.Equal (2, area.Kill);
		Assert.False (soldier.GetComponent<Terrorist_Movement> ().enabled);
		Assert.False (floor.GetComponent<Terrorist_Floar> ().enabled);
		Assert.Equal (0f, floor.GetComponent<NavMeshAgent> ().speed);
		Assert.True (soldier.GetComponent<Animation> ().IsPlaying ("Death_Animation"));
		Assert.False (tank.GetComponent<CharacterWalking> ().enabled);
		Assert.False (tank.GetComponentInChildren<Tank_Fire_Script> ().enabled);
		Assert.True (tank.GetComponent<CharacterWalking> ().AAG.activeSelf);
		Assert.True (far.GetComponent<Terrorist_Movement> ().enabled);
		// The blasted bodies are removed between 1.9 and 2.1 seconds after the blast, while the
		// far soldier remains.
		Do ("wait 1.9");
		Assert.True (soldier != null);
		Do ("wait 0.2");
		Assert.True (soldier == null && floor == null && far != null);
		Assert.Empty (Named ("RPG_Rocket(Clone)"));
	}

	[Fact]
	public void MachineGunRoundsPushBodiesOnGroundAndBulletsGoOnTheirTagsOrTime ()
	{
		Mission (1);
		Vector3 player = Alone ();
		// Two Change_Gun taps pick the gun that fires Machine_Gun_Ammo. The Terrorist_Bullet is
		// copied from a mission soldier's field. A round struck by metal and a bullet struck by an
		// ENEMY-tagged body both survive.
		Do ("touch Ak_47_Gun", "tap Change_Gun", "tap Change_Gun", "tap OnPointerDown", "tap OnPointerUp");
		GameObject round = Named ("Machine_Gun_Ammo(Clone)") [0];
		GameObject bullet = (GameObject)Object.Instantiate (Find<Terrorist_Movement> ("Charecter_1(Clone)").Terrorist_Bullet, player, Quaternion.identity);
		Hit (round, "metal");
		Hit (bullet, "ENEMY");
		Do ("wait 0.1");
		Assert.True (round != null && bullet != null);

		// The bullet is stopped and placed 1 unit past the round on z. When dust sets the round
		// off, the round is removed and the bullet is pushed away with positive z velocity. Wood
		// then removes the bullet.
		bullet.GetComponent<Rigidbody> ().velocity = Vector3.zero;
		bullet.transform.position = round.transform.position + new Vector3 (0, 0, 1);
		Hit (round, "dust");
		Do ("wait 0.1");
		Assert.True (round == null);
		Assert.True (bullet.GetComponent<Rigidbody> ().velocity.z > 0);
		Hit (bullet, "wood");
		Do ("wait 0.1");
		Assert.True (bullet == null);

		// Two more taps pick the weapon that fires Player_Bullet. Left untouched, its shot lasts
		// between 2.9 and 3.1 seconds.
		Do ("tap Change_Gun", "tap Change_Gun", "tap OnPointerDown", "tap OnPointerUp");
		GameObject shot = Named ("Player_Bullet(Clone)") [0];
		Do ("wait 2.9");
		Assert.True (shot != null);
		Do ("wait 0.2");
		Assert.True (shot == null);
	}

	[Fact]
	public void BackgroundsFollowTheirParentButtonsFitTheLayoutAndFansTurn ()
	{
		BGScale background = null;
		BTScale button = null;
		GameObject fan = null;
		// Builds a bare scene without a mission: a 2064 by 900 canvas holding a BGScale background
		// and a BTScale button with a real size of 100 by 80, plus a fan with rotatefan.
		EngineDriver.Build (() => {
			GameObject canvas = new GameObject ("Canvas");
			RectTransform parent = canvas.AddComponent<RectTransform> ();
			parent.sizeDelta = new Vector2 (2064, 900);
			GameObject image = new GameObject ("Background");
			image.transform.parent = canvas.transform;
			image.AddComponent<RectTransform> ();
			background = image.AddComponent<BGScale> ();
			background.parentsize = parent;
			GameObject fire = new GameObject ("Fire Button");
			fire.transform.parent = canvas.transform;
			fire.AddComponent<RectTransform> ();
			button = fire.AddComponent<BTScale> ();
			button.parentsize = parent;
			button.realwidth = 100;
			button.realheight = 80;
			fan = new GameObject ("Fan");
			fan.AddComponent<rotatefan> ();
		});
		EngineDriver.Step (EngineDriver.FrameTime);

		// One frame later the background has taken the parent's size, and the button is scaled by
		// 1.5 each way, from 100 by 80 to 150 by 120. The fan's rotation has left identity with x
		// and y parts of 0, so it turns only about z.
		Assert.Equal (new Vector2 (2064, 900), background.GetComponent<RectTransform> ().sizeDelta);
		Assert.Equal (new Vector2 (150, 120), button.GetComponent<RectTransform> ().sizeDelta);
		Assert.NotEqual (Quaternion.identity, fan.transform.rotation);
		Assert.Equal (0f, fan.transform.rotation.x);
		Assert.Equal (0f, fan.transform.rotation.y);
	}
}

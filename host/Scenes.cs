// The host example's scenes: "Level_0", "Loading" and "Play Area", built in code the way their scene
// files would hold them, with every object, name, tag, component and field that the scripts look up
// or are given. Art (materials, textures, clips) is blank placeholders. Game rules stay in src/.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects in code when the engine asks for that scene by name, and hands the
/// game's scripts every reference they use through their public fields. The wiring follows the
/// scripts: shared prefabs and arrays go to several scripts at once, and child order matters where
/// scripts reach children by index.
/// </summary>
public static class Scenes
{
	// The Buttons wired to a script's method, as the scene's OnClick lists hold them.
	public static readonly Dictionary<string, string> Buttons = new Dictionary<string, string> {
		{ "Change_Gun", "PlayArea Canvas/BT_Change Gun" },
		{ "Scope_Terrorist_Level", "PlayArea Canvas/BT_Scope" },
		{ "BT_Fire_Air_Strick", "PlayArea Canvas/BT_Air_Strick" }
	};

	/// <summary>
	/// Registers the three scenes as builder delegates, so a scene is built afresh each time it
	/// loads. It also registers one prefab as a named resource that scripts can load by name.
	/// </summary>
	public static void Register ()
	{
		EngineDriver.RegisterScene ("Level_0", Level_0);
		// The Loading scene is one object carrying Loading, which moves straight on to "Play
		// Area".
		EngineDriver.RegisterScene ("Loading", () => Obj ("Loading").AddComponent<Loading> ());
		EngineDriver.RegisterScene ("Play Area", PlayArea);
		EngineDriver.RegisterResource ("Enemy Blood", EngineDriver.Prefab ("Enemy Blood"));
	}

	/// <summary>
	/// Offsets are added to the parent's world position after parenting, with no rotation applied.
	/// For example, "Main Camera" under the player at (0, -3.42, 0) with y 0.8 ends up at (0,
	/// -2.62, 0).
	/// </summary>
	static GameObject Obj (string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject (name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.position = (parent == null ? Vector3.zero : parent.transform.position) + new Vector3 (x, y, z);
		return go;
	}

	/// <summary>
	/// A blank named asset. The type needs a public parameterless constructor, and the name is all
	/// that Show and the sound output read from it.
	/// </summary>
	static T Asset<T> (string name) where T : Object, new()
	{
		T asset = new T ();
		asset.name = name;
		return asset;
	}

	/// <summary>
	/// Names run from 1, not 0: Materials ("Mozzel", 3) gives Mozzel_1, Mozzel_2 and Mozzel_3.
	/// </summary>
	static Material[] Materials (string name, int count)
	{
		Material[] list = new Material[count];
		for (int i = 0; i < count; i++)
			list [i] = Asset<Material> (name + "_" + (i + 1));
		return list;
	}

	/// <summary>
	/// Each UI element gets its own child object with a RectTransform ahead of the behaviour, so
	/// PathOf prints it as a separate path under its parent.
	/// </summary>
	static T Ui<T> (string name, GameObject parent) where T : Behaviour, new()
	{
		GameObject go = Obj (name, parent);
		go.AddComponent<RectTransform> ();
		return go.AddComponent<T> ();
	}

	/// <summary>
	/// Every call in this file keeps the default, so each canvas starts enabled and visible to
	/// Show.
	/// </summary>
	static GameObject Canvas (string name, bool enabled = true)
	{
		GameObject go = Obj (name);
		go.AddComponent<RectTransform> ();
		go.AddComponent<Canvas> ().enabled = enabled;
		return go;
	}

	static Text Label (string name, GameObject parent, string text)
	{
		Text t = Ui<Text> (name, parent);
		t.text = text;
		return t;
	}

	// "ForSound": BGSound with one AudioSource a sound, each on a child named for its field.
	static void ForSound ()
	{
		GameObject go = Obj ("ForSound");
		BGSound sound = go.AddComponent<BGSound> ();
		// Walks BGSound's public instance fields and fills every AudioSource field, so a new
		// AudioSource field is filled with no change here. Fields of other types are left unset.
		foreach (FieldInfo f in typeof (BGSound).GetFields (BindingFlags.Public | BindingFlags.Instance))
			if (f.FieldType == typeof (AudioSource))
				f.SetValue (sound, Obj (f.Name, go).AddComponent<AudioSource> ());
	}

	/// <summary>
	/// The level-select scene: 30 level slots spread over three animated panels, each slot with a
	/// lock image and a star image, plus the left and right buttons.
	/// </summary>
	static void Level_0 ()
	{
		ForSound ();
		GameObject canvas = Canvas ("Level Canvas");
		ChooseLevel choose = Obj ("Level Select", canvas).AddComponent<ChooseLevel> ();
		// Both arrays have exactly 30 slots, and the loop below fills every one, ten for each
		// panel.
		choose.locks = new RawImage[30];
		choose.Stars = new RawImage[30];
		choose.StarTexture = new Texture[] { Asset<Texture> ("Star_0"), Asset<Texture> ("Star_1"), Asset<Texture> ("Star_2"), Asset<Texture> ("Star_3") };
		Texture lockTexture = Asset<Texture> ("Lock");
		Animation[] panels = new Animation[3];
		for (int p = 0; p < 3; p++) {
			GameObject panel = Obj ("Panel_" + (p + 1), canvas);
			panel.AddComponent<RectTransform> ();
			panels [p] = panel.AddComponent<Animation> ();
			// Panel p holds levels p*10+1 to p*10+10. For example, index 13 is "Level_14" on
			// "Panel_2", and it uses locks[13] and Stars[13].
			for (int i = p * 10; i < p * 10 + 10; i++) {
				GameObject level = Obj ("Level_" + (i + 1), panel);
				level.AddComponent<RectTransform> ();
				choose.locks [i] = Ui<RawImage> ("Lock", level);
				choose.locks [i].texture = lockTexture;
				choose.Stars [i] = Ui<RawImage> ("Star", level);
				// Every star starts on StarTexture[0], the first of the four star textures.
				choose.Stars [i].texture = choose.StarTexture [0];
			}
		}
		choose.panel1 = panels [0];
		choose.panel2 = panels [1];
		choose.panel3 = panels [2];
		choose.left = Ui<Button> ("BT_Left", canvas);
		choose.right = Ui<Button> ("BT_Right", canvas);
	}

	/// <summary>
	/// The play scene: the HUD and its overlay canvases, the player rig, the map, and then the
	/// prefabs and enemies. References are assigned once the objects they point to exist.
	/// </summary>
	static void PlayArea ()
	{
		ForSound ();
		// One material array is shared by the player's hand weapons and every enemy script.
		Material[] muzzles = Materials ("Mozzel", 3);

		// The screen.
		GameObject ui = Canvas ("PlayArea Canvas");
		GameObject bloodBar = Obj ("Player Blood", ui);
		bloodBar.AddComponent<RectTransform> ();
		Image blood = Ui<Image> ("Blood Image", bloodBar);
		RawImage headShot = Ui<RawImage> ("Head Shot Image", ui);
		// The head-shot image starts hidden, so Show skips it until a script enables it.
		headShot.enabled = false;
		headShot.texture = Asset<Texture> ("Head Shot");
		headShot.gameObject.AddComponent<Animation> ();
		Button fireButton = Ui<Button> ("BT_Bullet Fire", ui);
		Text rpgText = Label ("RPG_Ammo_Text", fireButton.gameObject, "");
		Button changeGun = Ui<Button> ("BT_Change Gun", ui);
		// Starts not interactable, so tapping Change_Gun only prints that the press does nothing.
		// ZoomInScope_Prileren holds this same button.
		changeGun.interactable = false;
		Button scopeButton = Ui<Button> ("BT_Scope", ui);
		RawImage airButton = Ui<RawImage> ("BT_Air_Strick", ui);
		airButton.texture = Asset<Texture> ("Air Strike");
		// The air-strike control is a RawImage with a Button added on the same object, which lets
		// Tap's interactable check find a Button at its path.
		airButton.gameObject.AddComponent<Button> ();
		Image joystick = Ui<Image> ("Joystick", ui);
		Text kills = Label ("Kill Text", ui, "0");
		Text headKills = Label ("Head Kill Text", ui, "0");
		Text groundKills = Label ("Ground Kill Text", ui, "0");
		GameObject scope = Canvas ("Scope Canvas");
		Ui<RawImage> ("Scope Image", scope).texture = Asset<Texture> ("Scope");
		Slider zoom = Ui<Slider> ("Zoom Slider", scope);
		// The zoom slider's starting value, which Show prints as "slider 40".
		zoom.value = 40;
		GameObject smallScope = Canvas ("Small Scope Canvas");
		Ui<RawImage> ("Small Scope Image", smallScope).texture = Asset<Texture> ("Small Scope");
		GameObject pause = Canvas ("Paush Canvas");
		Label ("Title", pause, "Paused");
		GameObject complete = Canvas ("Level Complete Canvas");
		Label ("Title", complete, "Level Complete");
		RawImage completeStar = Ui<RawImage> ("Level Star", complete);
		GameObject over = Canvas ("Game Over Canvas");
		Label ("Title", over, "Game Over");

		// The player, its camera and its hand guns.
		GameObject player = Obj ("Main Player", null, 0, -3.42f, 0);
		// The "touch" command looks up this tag to find the player, the other party in a trigger
		// contact.
		player.tag = "Player";
		player.AddComponent<BoxCollider> ().size = new Vector3 (1, 2, 1);
		Play_Area area = player.AddComponent<Play_Area> ();
		player.AddComponent<Controller3DExample> ();
		rotateobject look = player.AddComponent<rotateobject> ();
		// It sits 0.8 above the player's origin, and the tag makes Camera.main return this camera.
		GameObject cameraObject = Obj ("Main Camera", player, 0, 0.8f, 0);
		cameraObject.tag = "MainCamera";
		Camera camera = cameraObject.AddComponent<Camera> ();
		look.maincamera = camera;
		ZoomInScope_Prileren scoper = cameraObject.AddComponent<ZoomInScope_Prileren> ();
		GameObject bulletPos = Obj ("Bullet_Pos", cameraObject, 0, 0, 0.5f);
		Run_Bullet_Terrorist_Part hand = bulletPos.AddComponent<Run_Bullet_Terrorist_Part> ();
		string[] gunNames = { "Hand_Ak_47", "Hand_Sniper", "Hand_MachineGun", "Hand_RPG" };
		GameObject[] guns = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			// Each gun sits at Bullet_Pos plus (0.2, -0.2, 0.3), which is (0.2, -2.82, 0.8). The
			// array order is Ak_47, Sniper, MachineGun, RPG, and the scripts index it by that
			// order.
			guns [i] = Obj (gunNames [i], bulletPos, 0.2f, -0.2f, 0.3f);
			guns [i].AddComponent<Animation> ();
		}
		// A child of the player tagged "Target", so it moves with the player.
		GameObject targetForTanks = Obj ("Tank_Target", player);
		targetForTanks.tag = "Target";

		scoper.slider = zoom;
		scoper.ScopeCanvas = scope.GetComponent<Canvas> ();
		scoper.Small_ScopeCanvas = smallScope.GetComponent<Canvas> ();
		scoper.BT_ChangeGun = changeGun;
		// guns[1] is the sniper in the order set above.
		scoper.Hand_Sniper_Gun = guns [1];

		hand.Hand_Ak_47_Fire_Animation = guns [0].GetComponent<Animation> ();
		hand.Hand_Sniper_Fire_Animation = guns [1].GetComponent<Animation> ();
		hand.Hand_MachineGun_Fire_Aniamtion = guns [2].GetComponent<Animation> ();
		hand.OnlyHand_player_bullet_Pos = bulletPos.transform;
		// The same array object as area.OnlyHandGun below, so both scripts see the same four guns
		// at the same indices.
		hand.OnlyHand_Player_Gun = guns;
		hand.materials = muzzles;
		hand.Hand_Ak_47_Mozzel_Pos = Obj ("Mozzel_Pos", guns [0], 0, 0, 0.6f).transform;
		hand.Hand_Sniper_Mozzel_Pos = Obj ("Mozzel_Pos", guns [1], 0, 0, 0.8f).transform;
		hand.Hand_MachineGun_Mozzel_Pos_Left = Obj ("Mozzel_Pos_Left", guns [2], -0.1f, 0, 0.6f).transform;
		hand.Hand_MachineGun_Mozzel_Pos_Right = Obj ("Mozzel_Pos_Right", guns [2], 0.1f, 0, 0.6f).transform;
		hand.RPG_Ammo_Text = rpgText;

		area.Paush_Alert = pause.GetComponent<Canvas> ();
		area.Level_Complet_Alert = complete.GetComponent<Canvas> ();
		area.Game_Over_Alert = over.GetComponent<Canvas> ();
		area.Joy_Stick = joystick.gameObject;
		area.JoyStick_Button = joystick.gameObject;
		area.Player_Blood_Image = blood;
		area.OnlyHandGun = guns;
		area.KillCount_Text = kills;
		area.Head_Kill_Text = headKills;
		area.Geound_Character_Text = groundKills;
		area.Level_Complet_Star = completeStar;
		area.StarTexture = new Texture[] { Asset<Texture> ("Star_0"), Asset<Texture> ("Star_1"), Asset<Texture> ("Star_2"), Asset<Texture> ("Star_3") };
		area.Change_Gun_Button = changeGun;
		area.big_Scope_Button = scopeButton;
		area.mymaterial = Materials ("Skybox", 7);

		// Sets the two store addresses that RateUsLink and MoreGamesLink open.
		GoogleMobileAdsDemoScript ads = Obj ("Ads").AddComponent<GoogleMobileAdsDemoScript> ();
		ads.RateUsURL = "https://play.google.com/store/apps/details?id=com.example.shooter";
		ads.MoreGamesURL = "https://play.google.com/store/apps/developer?id=Example+Games";

		// The map: ground, patrol targets, air strike points, tank paths and gun-unlock pickups.
		GameObject ground = Obj ("Ground", null, 15, -4.42f, 0);
		ground.tag = "dust";
		ground.AddComponent<BoxCollider> ().size = new Vector3 (200, 1, 200);
		// A 6 by 4 grid: x is -30 + 18*(i%6) and z is -45 + 30*(i/6). For example, Target_8 (i =
		// 7) sits at (-12, -3.42, -15).
		for (int i = 0; i < 24; i++)
			Obj ("Target_" + (i + 1), null, -30 + (i % 6) * 18, -3.42f, -45 + (i / 6) * 30);
		GameObject airStrike = Obj ("Air_Strick", null, 12, 40, 0);
		Air_Strick_Fire air = airStrike.AddComponent<Air_Strick_Fire> ();
		air.Air_Strick_Fire_Point = new Transform[7];
		air.Air_Strick_Fire_Button = airButton;
		// x steps by 14 from -30, while z cycles through -30, 0 and 30. For example, Air_Point_5
		// (i = 4) sits at (26, -3.42, 0).
		for (int i = 0; i < 7; i++)
			Obj ("Air_Point_" + (i + 1), null, -30 + i * 14, -3.42f, (i % 3 - 1) * 30);
		Path ("Tank_1_WayPath", -15.69f, 38.62f);
		Path ("Tank_WayPath", 38.7f, -29.36f);
		Obj ("Ak_47_Gun", null, 20, -2.5f, 10).AddComponent<Ak_47_Gun_Unlock> ();
		Obj ("Machine_Gun", null, -10, -2.5f, -20).AddComponent<Machine_Gun_Unlock> ();
		Obj ("Sniper_Gun", null, 5, -2.5f, 30).AddComponent<Sniper_Gun_Unlock> ();
		// Each pickup becomes a trigger, so a contact with it calls OnTrigger rather than
		// OnCollision.
		foreach (string name in new[] { "Ak_47_Gun", "Machine_Gun", "Sniper_Gun" })
			GameObject.Find (name).AddComponent<BoxCollider> ().isTrigger = true;

		// Prefabs: what Play_Area, the weapons and the enemies spawn.
		GameObject muzzle = Effect ("Mozzel", true);
		// The one muzzle prefab is shared by the player's hand and every enemy script.
		muzzle.AddComponent<Renderer> ();
		GameObject blast = Effect ("Blast", true);
		GameObject bloodEffect = Effect ("Terrorist_Blood_Effect", false);
		// The "AIBullet" tag sets enemy shots apart from the player's "Bullet" shots.
		GameObject enemyBullet = Body ("Terrorist_Bullet", "AIBullet", false);
		enemyBullet.AddComponent<Destroy_Bullet> ();
		GameObject heliBullet = Body ("Helicopter_Bullet", "AIBullet", false);
		heliBullet.AddComponent<Helicopter_Bullet> ();
		heliBullet.AddComponent<DestroyBullet> ();

		hand.Mozzel = muzzle;
		hand.MachineGun_Mozzel_Effect = Effect ("MachineGun_Mozzel_Effect", false);
		hand.Smoking_Effect = Effect ("Smoking_Effect", false);
		hand.Player_Bullet = Body ("Player_Bullet", "Bullet", false);
		hand.Player_Bullet.AddComponent<Bullet_Destroy> ();
		hand.Machine_Gun_Ammo = Body ("Machine_Gun_Ammo", "Bullet", false);
		MachineGun_Ammo_Fire_Partical_Effect round = hand.Machine_Gun_Ammo.AddComponent<MachineGun_Ammo_Fire_Partical_Effect> ();
		// Blast radius and power grow from the machine-gun round (2, 100) to the RPG (5, 500) to
		// the air rocket (6, 800). The damage is 1 for each.
		round.explosionRadius = 2;
		round.explosionPower = 100;
		round.explosionDamage = 1;
		hand.RPG_Ammo = Body ("RPG_Rocket", "Bullet", false);
		RPG_Ammo_Fire_Partical_Effect rocket = hand.RPG_Ammo.AddComponent<RPG_Ammo_Fire_Partical_Effect> ();
		rocket.RPG_Blst_Effect = blast;
		rocket.explosionRadius = 5;
		rocket.explosionPower = 500;
		rocket.explosionDamage = 1;
		air.Rocket = Body ("Air_Rocket", "Untagged", false);
		Plan_Roket_Destroy airRocket = air.Rocket.AddComponent<Plan_Roket_Destroy> ();
		airRocket.Roket_Blast = blast;
		airRocket.explosionRadius = 6;
		airRocket.explosionPower = 800;
		airRocket.explosionDamage = 1;
		airRocket.Roket_Blast_Sound = Asset<AudioClip> ("Roket_Blast_Sound");

		// Six ground soldiers, followed by two floor soldiers and five followers, each built by
		// Soldier, with its script wired to the shared prefabs.
		GameObject[] soldiers = new GameObject[6];
		for (int i = 0; i < 6; i++) {
			GameObject s = Soldier ("Charecter_" + (i + 1));
			Terrorist_Movement m = s.AddComponent<Terrorist_Movement> ();
			// All three animation fields point to the one Animation component. Play on it clears
			// any other clip, so only the latest clip counts as playing.
			m.Terrorist_Run_Animation = m.Terrorist_Fire_Animation = m.Terrorist_Death_Aniamtion = s.GetComponent<Animation> ();
			m.Terrorist_Bullet = enemyBullet;
			// Child 0 is Bullet_Pos and child 1 is Head, in the order Soldier creates them.
			m.Terrorist_Bullet_Pos = s.transform.GetChild (0);
			m.Terrorist_Mozzel = muzzle;
			m.Terrorist_Mozzel_Pos = s.transform.GetChild (0).gameObject;
			m.materials = muzzles;
			m.wanderRadius = 10;
			m.wanderTimer = 5;
			// Alternates 1, 0, 1, 0, 1, 0 across the six soldiers.
			m.WhoI = i % 2 == 0 ? 1 : 0;
			m.Terrorist_Blood_Effect = bloodEffect;
			m.R1 = s.GetComponent<Renderer> ();
			// Gun sounds run 1, 2, 3, 4, 5, 1, and death sounds run 1 to 6. The head hit box
			// carries the same death sound as its body.
			m.MyGunSound = i % 5 + 1;
			m.MyDeathSound = i + 1;
			s.transform.GetChild (1).gameObject.AddComponent<Ground_Character_Head_Shot> ().MyDeathSound = i + 1;
			soldiers [i] = s;
		}
		GameObject[] floors = new GameObject[2];
		for (int i = 0; i < 2; i++) {
			GameObject s = Soldier ("Flour_Charecter_" + (i + 1));
			Terrorist_Floar f = s.AddComponent<Terrorist_Floar> ();
			f.Terrorist_Run_Animation = f.Terrorist_Fire_Animation = f.Terrorist_Death_Aniamtion = s.GetComponent<Animation> ();
			f.Terrorist_Bullet = enemyBullet;
			f.Terrorist_Bullet_Pos = s.transform.GetChild (0);
			f.Terrorist_Mozzel = muzzle;
			f.Terrorist_Mozzel_Pos = s.transform.GetChild (0).gameObject;
			f.materials = muzzles;
			f.wanderRadius = 10;
			f.wanderTimer = 5;
			// Only the floor soldiers are handed their agent through a field here.
			f.Agent = s.GetComponent<NavMeshAgent> ();
			f.R1 = s.GetComponent<Renderer> ();
			f.MyGunSound = i + 2;
			f.MyDeathSound = i + 3;
			s.transform.GetChild (1).gameObject.AddComponent<Flour_Charecter_Head_Shot> ().MyDeathSound = i + 3;
			floors [i] = s;
		}
		GameObject[] followers = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			GameObject s = Soldier ("Follow_Charecter_" + (i + 1));
			Follow_Terrorist_Script f = s.AddComponent<Follow_Terrorist_Script> ();
			f.Terrorist_Run_Animation = f.Terrorist_Death_Aniamtion = s.GetComponent<Animation> ();
			f.TargetPoint = new Transform[24];
			f.Terrorist_Bullet = enemyBullet;
			f.Terrorist_Bullet_Pos = s.transform.GetChild (0);
			f.Terrorist_Mozzel = muzzle;
			f.Terrorist_Mozzel_Pos = s.transform.GetChild (0).gameObject;
			f.materials = muzzles;
			f.Terrorist_Blood_Effect = bloodEffect;
			f.R1 = s.GetComponent<Renderer> ();
			f.MyGunSound = i + 1;
			f.MyDeathSound = i + 2;
			// The head hit box also gets the body's Animation, to play the death clip.
			Follow_Character_Head_Shot head = s.transform.GetChild (1).gameObject.AddComponent<Follow_Character_Head_Shot> ();
			head.MyDeathSound = i + 2;
			head.Death_Animation = s.GetComponent<Animation> ();
			followers [i] = s;
		}
		area.Charecter_1 = soldiers [0];
		area.Charecter_2 = soldiers [1];
		area.Charecter_3 = soldiers [2];
		area.Charecter_4 = soldiers [3];
		area.Charecter_5 = soldiers [4];
		area.Charecter_6 = soldiers [5];
		area.Flour_Charecter_1 = floors [0];
		area.Flour_Charecter_2 = floors [1];
		area.Follow_Charecter_1 = followers [0];
		area.Follow_Charecter_2 = followers [1];
		area.Follow_Charecter_3 = followers [2];
		area.Follow_Charecter_4 = followers [3];
		area.Follow_Charecter_5 = followers [4];

		// Both helicopters share the blast prefab and one bullet prefab.
		area.Helicopter_1 = Helicopter ("Helicopter_1", blast, heliBullet);
		area.Helicopter_2 = Helicopter ("Helicopter_2", blast, heliBullet);
		area.Plan_1 = Plane ("Plan_1", 1, blast);
		area.Plan_2 = Plane ("Plan_2", 2, blast);
		// Built with gravity on, unlike every other Body here. The same shell prefab is shared by
		// both tanks.
		GameObject shell = Body ("TopGolo", "Untagged", true);
		Blast (shell.AddComponent<Tank_Fire_TopGolo_Patrical_Effect> (), blast);
		area.Tank_1 = Tank ("Tank_1", blast, shell);
		area.Tank_2 = Tank ("Tank_2", blast, shell);

		area.RPG_Ammo = Pickup ("RPG_Ammo", "RPG");
		area.RPG_Ammo.AddComponent<RPG_Ammo_Get_Script> ();
		area.Player_Blood_Model = Pickup ("Player_Blood", "Player_Blood");
		area.Player_Blood_Model.AddComponent<Player_Blood_Get> ();
	}

	/// <summary>
	/// A square of four waypoints, each 4 units out from the path's origin. For example,
	/// Tank_1_WayPath's WayPoint_2 sits at (-11.69, -2.755, 42.62).
	/// </summary>
	static void Path (string name, float x, float z)
	{
		GameObject path = Obj (name, null, x, -2.755f, z);
		// The corners go round the square in order: (4,-4), (4,4), (-4,4), (-4,-4).
		float[,] corners = { { 4, -4 }, { 4, 4 }, { -4, 4 }, { -4, -4 } };
		for (int i = 0; i < 4; i++)
			Obj ("WayPoint_" + (i + 1), path, corners [i, 0], 0, corners [i, 1]);
	}

	// An effect that removes itself after 2 s when timed, else the script that spawns it does.
	static GameObject Effect (string name, bool timed)
	{
		GameObject go = EngineDriver.Prefab (name);
		if (timed)
			go.AddComponent<DestroyBullet> ();
		return go;
	}

	/// <summary>
	/// A projectile prefab: a tag, a small box collider and a Rigidbody with gravity on or off.
	/// </summary>
	static GameObject Body (string name, string tag, bool gravity)
	{
		GameObject go = EngineDriver.Prefab (name);
		go.tag = tag;
		go.AddComponent<BoxCollider> ().size = new Vector3 (0.2f, 0.2f, 0.4f);
		go.AddComponent<Rigidbody> ().useGravity = gravity;
		return go;
	}

	/// <summary>
	/// A trigger pickup whose tag the scripts match on contact.
	/// </summary>
	static GameObject Pickup (string name, string tag)
	{
		GameObject go = EngineDriver.Prefab (name);
		go.tag = tag;
		go.AddComponent<BoxCollider> ().isTrigger = true;
		return go;
	}

	// A soldier: tagged "ENEMY", with its body collider, renderer, animation, agent, a muzzle point
	// and a head hit box.
	static GameObject Soldier (string name)
	{
		GameObject s = EngineDriver.Prefab (name);
		s.tag = "ENEMY";
		s.AddComponent<BoxCollider> ().size = new Vector3 (1, 2, 1);
		s.AddComponent<Renderer> ();
		s.AddComponent<Animation> ();
		s.AddComponent<NavMeshAgent> ().speed = 1;
		// These two children must be created in this order, because the enemy wiring above reads
		// GetChild (0) as the muzzle point and GetChild (1) as the head.
		Obj ("Bullet_Pos", s, 0, 0.5f, 0.6f);
		Obj ("Head", s, 0, 1.1f, 0).AddComponent<BoxCollider> ().size = new Vector3 (0.4f, 0.4f, 0.4f);
		return s;
	}

	/// <summary>
	/// Red sits one unit to the left of the object and blue one unit to the right.
	/// </summary>
	static void Lights (GameObject go, out Light red, out Light blue)
	{
		red = Obj ("Red_Light", go, -1, 0, 0).AddComponent<Light> ();
		blue = Obj ("Blue_Light", go, 1, 0, 0).AddComponent<Light> ();
	}

	static GameObject Helicopter (string name, GameObject blast, GameObject bullet)
	{
		GameObject h = EngineDriver.Prefab (name);
		// The collider keeps its default unit size, so the scale alone makes its bounds 3 by 2 by
		// 6.
		h.transform.localScale = new Vector3 (3, 2, 6);
		h.AddComponent<BoxCollider> ();
		h.AddComponent<Renderer> ();
		Run_Helicopter run = h.AddComponent<Run_Helicopter> ();
		run.Blast_Helicopter = blast;
		// The out arguments write the two lights straight into Run_Helicopter's fields.
		Lights (h, out run.Red, out run.Blue);
		h.AddComponent<IsVisible> ();
		Obj ("Gun_Left", h, -1, -1, 2).AddComponent<Shot_Bullet_Helicopter> ().Bullet_1 = bullet;
		Obj ("Gun_Middle", h, 0, -1, 2).AddComponent<Shot_Midal_Bullet_Helicopter1> ().Bullet_1 = bullet;
		return h;
	}

	static GameObject Plane (string name, int way, GameObject blast)
	{
		GameObject p = EngineDriver.Prefab (name);
		p.transform.localScale = new Vector3 (8, 2, 8);
		p.AddComponent<BoxCollider> ();
		Plan_Run run = p.AddComponent<Plan_Run> ();
		run.Blast_Plan = blast;
		run.Plan_Renderer = p.AddComponent<Renderer> ();
		// Plan_1 gets way 1 and Plan_2 gets way 2.
		run.I = way;
		Lights (p, out run.Red, out run.Blue);
		return p;
	}

	/// <summary>
	/// The shared blast settings for a tank and its shell: radius 5, power 300 and damage 1.
	/// </summary>
	static void Blast (Tank_Fire_TopGolo_Patrical_Effect effect, GameObject blast)
	{
		effect.TopGolo_Blast = blast;
		effect.Enemy_Hit_Effect = blast;
		effect.explosionRadius = 5;
		effect.explosionPower = 300;
		effect.explosionDamage = 1;
	}

	static GameObject Tank (string name, GameObject blast, GameObject shell)
	{
		GameObject t = EngineDriver.Prefab (name);
		t.tag = "Tank";
		t.AddComponent<BoxCollider> ().size = new Vector3 (3, 2, 5);
		CharacterWalking walk = t.AddComponent<CharacterWalking> ();
		walk.distance = 2;
		walk.rotationDamping = 1;
		walk.R1 = t.AddComponent<Renderer> ();
		walk.AAG = Obj ("Tank_Fire_Effect", t, 0, 1, 0);
		// The tank itself also carries a blast effect with the same settings as the shell prefab.
		Blast (t.AddComponent<Tank_Fire_TopGolo_Patrical_Effect> (), blast);
		GameObject gun = Obj ("Tank_Gun", t, 0, 1, 0);
		Tank_Fire_Script fire = gun.AddComponent<Tank_Fire_Script> ();
		fire.TopGolo = shell;
		// The fire point sits 3 units ahead of the gun, which is 1 unit above the tank's origin.
		fire.TopGolo_Fire_Pos = Obj ("Fire_Pos", gun, 0, 0, 3).transform;
		return t;
	}
}

/*
 * Runs the player's weapons across four guns, whose index 0 to 3 is kept under the "Player_Gun"
 * PlayerPrefs key. Change_Gun moves to the next index and shows only the matching object in
 * OnlyHand_Player_Gun. OnPointerDown starts a firing coroutine for the current index, and
 * OnPointerUp stops them. Guns 0 and 2 loop until stopped, while guns 1 and 3 fire once per press
 * and use FireTime as a shared cooldown flag. Every shot spawns a projectile at
 * OnlyHand_player_bullet_Pos, pushes it along its forward axis with force Speed and destroys it
 * after 3 seconds. Sounds come from the BGSound component on the object named "ForSound".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Run_Bullet_Terrorist_Part : MonoBehaviour
{
	public Animation Hand_Ak_47_Fire_Animation;
	public Animation Hand_Sniper_Fire_Animation;
	public Animation Hand_MachineGun_Fire_Aniamtion;
	public GameObject Player_Bullet;
	public GameObject Machine_Gun_Ammo;
	public GameObject RPG_Ammo;
	public Transform OnlyHand_player_bullet_Pos;
	/// <summary>
	/// 0 lets the sniper or RPG fire, and 1 blocks them until their coroutine clears it. The flag
	/// is shared, so a sniper cooldown also delays an RPG shot taken right after a gun change.
	/// </summary>
	int FireTime;
	public GameObject[] OnlyHand_Player_Gun;
	private bool Fire;
	public GameObject MachineGun_Mozzel_Effect;
	public GameObject Smoking_Effect;
	/// <summary>
	/// Passed to AddForce in the default force mode, so a heavier projectile Rigidbody ends up
	/// moving slower.
	/// </summary>
	int Speed = 250;
	public GameObject Mozzel;
	/// <summary>
	/// One entry is picked at random for each Ak-47 or sniper muzzle flash.
	/// </summary>
	public Material[] materials;
	public Transform Hand_Ak_47_Mozzel_Pos;
	public Transform Hand_Sniper_Mozzel_Pos;
	public Transform Hand_MachineGun_Mozzel_Pos_Left;
	public Transform Hand_MachineGun_Mozzel_Pos_Right;
	public Text RPG_Ammo_Text;
	void Start()
	{
		// The gun index is reset to 0 on every Start, so a choice saved in an earlier session is
		// replaced here.
		PlayerPrefs.SetInt("Player_Gun", 0);
		RPG_Ammo_Text.enabled = false;
	}

	// Update is called once per frame
	void Update()
	{

	}
	/// <summary>
	/// Cycles the index 0→1→2→3→0. Each branch hides every gun object first and then shows one, so
	/// OnlyHand_Player_Gun needs at least four entries. A stored value outside 0 to 3 matches no
	/// branch and changes nothing. The RPG ammo text is shown only for index 3, refreshed from
	/// "RPG_Ammo".
	/// </summary>
	public void Change_Gun()
	{
		if (PlayerPrefs.GetInt("Player_Gun") == 0)
		{
			foreach (GameObject t in OnlyHand_Player_Gun)
			{
				t.SetActive(false);
			}
			OnlyHand_Player_Gun[1].SetActive(true);
			PlayerPrefs.SetInt("Player_Gun", 1);
		}
		else if (PlayerPrefs.GetInt("Player_Gun") == 1)
		{
			foreach (GameObject t in OnlyHand_Player_Gun)
			{
				t.SetActive(false);
			}
			OnlyHand_Player_Gun[2].SetActive(true);
			PlayerPrefs.SetInt("Player_Gun", 2);
			RPG_Ammo_Text.enabled = false;
		}
		else if (PlayerPrefs.GetInt("Player_Gun") == 2)
		{
			foreach (GameObject t in OnlyHand_Player_Gun)
			{
				t.SetActive(false);
			}
			OnlyHand_Player_Gun[3].SetActive(true);
			PlayerPrefs.SetInt("Player_Gun", 3);
			RPG_Ammo_Text.enabled = true;
			RPG_Ammo_Text.text = PlayerPrefs.GetInt("RPG_Ammo").ToString();
		}
		else if (PlayerPrefs.GetInt("Player_Gun") == 3)
		{
			foreach (GameObject t in OnlyHand_Player_Gun)
			{
				t.SetActive(false);
			}
			OnlyHand_Player_Gun[0].SetActive(true);
			PlayerPrefs.SetInt("Player_Gun", 0);
			RPG_Ammo_Text.enabled = false;
		}
	}
	public void OnPointerDown()
	{
		if (PlayerPrefs.GetInt("Player_Gun") == 0)
		{
			StartCoroutine("GoNormalBullet_Ak_47");
		}
		else if (PlayerPrefs.GetInt("Player_Gun") == 1)
		{
			// The sniper fires only when no cooldown is running, so holding or tapping fast gives
			// at most one shot per 0.5 s.
			if (FireTime == 0)
			{
				StartCoroutine("GoNormalBullet_Sniper");
			}

		}
		else if (PlayerPrefs.GetInt("Player_Gun") == 2)
		{
			StartCoroutine("GoNormalBullet_MachineGun");
		}
		else if (PlayerPrefs.GetInt("Player_Gun") == 3)
		{
			// Ammo is taken before firing and written back at once. For example, 3 becomes 2 and
			// the text shows "2".
			if (PlayerPrefs.GetInt("RPG_Ammo") > 0 && FireTime == 0)
			{
				int FF = PlayerPrefs.GetInt("RPG_Ammo");
				FF--;
				PlayerPrefs.SetInt("RPG_Ammo",FF);
				RPG_Ammo_Text.text = PlayerPrefs.GetInt("RPG_Ammo").ToString();
				if (FireTime == 0)
				{
					StartCoroutine("RPG_Fire");
				}
			}
		}
	}
	/// <summary>
	/// Only the looping coroutines need stopping. Both are stopped, whatever gun is held now, since
	/// the gun may have changed while fire was held. The names must match the strings passed to
	/// StartCoroutine.
	/// </summary>
	public void OnPointerUp()
	{
		StopCoroutine("GoNormalBullet_Ak_47");
		StopCoroutine("GoNormalBullet_MachineGun");
	}

	/// <summary>
	/// Loops until OnPointerUp stops it by name, firing one shot every 0.4 s, which is 2.5 shots
	/// per second.
	/// </summary>
	IEnumerator GoNormalBullet_Ak_47()
	{
		while (true)
		{
			GameObject Ak_47S = GameObject.Find("ForSound");
			BGSound Ak_47SE = Ak_47S.GetComponent<BGSound>();
			Ak_47SE.Ak_47_2_GunSound_Click();
			Hand_Ak_47_Fire_Animation["Fire_Animation"].speed = 2f;
			Hand_Ak_47_Fire_Animation.Play("Fire_Animation");
			GameObject newMuzzleFlash = Instantiate(Mozzel, Hand_Ak_47_Mozzel_Pos.transform.position, Hand_Ak_47_Mozzel_Pos.transform.rotation) as GameObject;
			// The int overload of Random.Range excludes its upper bound, so for 3 materials the
			// index is 0, 1 or 2. RoundToInt leaves the int unchanged.
			int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
			newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];
			GameObject SpanBullet = Instantiate(Player_Bullet, OnlyHand_player_bullet_Pos.transform.position, OnlyHand_player_bullet_Pos.transform.rotation) as GameObject;
			SpanBullet.GetComponent<Rigidbody>().AddForce(SpanBullet.transform.forward * Speed);
			Destroy(SpanBullet, 3);
			yield return new WaitForSeconds(0.4f);
		}
	}
	/// <summary>
	/// Fires a single shot per call and then holds the cooldown.
	/// </summary>
	IEnumerator GoNormalBullet_Sniper()
	{
		GameObject SS = GameObject.Find("ForSound");
		BGSound SSF = SS.GetComponent<BGSound>();
		SSF.Sniper_3_Gunsound_Click();
		Hand_Sniper_Fire_Animation["Fire_Animation"].speed = 1.5f;
		Hand_Sniper_Fire_Animation.Play("Fire_Animation");

		GameObject Mozzel_off = GameObject.Find("Main Camera");
		ZoomInScope_Prileren M = Mozzel_off.GetComponent<ZoomInScope_Prileren>();
		// While the scope on "Main Camera" is zoomed, no muzzle flash is spawned, but the bullet
		// still fires.
		if (M.IsZoomed)
		{

		}
		else
		{
			GameObject newMuzzleFlash = Instantiate(Mozzel, Hand_Sniper_Mozzel_Pos.transform.position, Hand_Sniper_Mozzel_Pos.transform.rotation) as GameObject;
			int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
			newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];
		}
		GameObject SpanBullet = Instantiate(Player_Bullet, OnlyHand_player_bullet_Pos.transform.position, OnlyHand_player_bullet_Pos.transform.rotation) as GameObject;
		SpanBullet.GetComponent<Rigidbody>().AddForce(SpanBullet.transform.forward * Speed);
		Destroy(SpanBullet, 3);
		// The flag is set after the bullet spawns and cleared 0.5 s later.
		FireTime = 1;
		yield return new WaitForSeconds(0.5f);
		FireTime = 0;

	}
	/// <summary>
	/// Every 0.08 s (12.5 times a second), spawns a flash and smoke at both the left and right
	/// muzzles, plus one Machine_Gun_Ammo projectile from the shared bullet point. Flashes are
	/// removed after 0.5 s and smoke after 1 s.
	/// </summary>
	IEnumerator GoNormalBullet_MachineGun()
	{
		while (true)
		{
			GameObject MS = GameObject.Find("ForSound");
			BGSound MSF = MS.GetComponent<BGSound>();
			MSF.MachineGun_4_GunSound_Click();
			Hand_MachineGun_Fire_Aniamtion["Fire_Animation"].speed = 1.5f;
			Hand_MachineGun_Fire_Aniamtion.Play("Fire_Animation");

			GameObject newMuzzleFlash = Instantiate(MachineGun_Mozzel_Effect, Hand_MachineGun_Mozzel_Pos_Left.transform.position, Hand_MachineGun_Mozzel_Pos_Left.transform.rotation) as GameObject;
			Destroy(newMuzzleFlash, 0.5f);

			GameObject tt = Instantiate(Smoking_Effect, Hand_MachineGun_Mozzel_Pos_Left.transform.position, Hand_MachineGun_Mozzel_Pos_Left.transform.rotation) as GameObject;
			Destroy(tt, 1f);

			GameObject newMuzzleFlash1 = Instantiate(MachineGun_Mozzel_Effect, Hand_MachineGun_Mozzel_Pos_Right.transform.position, Hand_MachineGun_Mozzel_Pos_Right.transform.rotation) as GameObject;
			Destroy(newMuzzleFlash1, 0.5f);

			GameObject ttt = Instantiate(Smoking_Effect, Hand_MachineGun_Mozzel_Pos_Right.transform.position, Hand_MachineGun_Mozzel_Pos_Right.transform.rotation) as GameObject;
			Destroy(ttt, 1f);

			GameObject SpanBullet = Instantiate(Machine_Gun_Ammo, OnlyHand_player_bullet_Pos.transform.position, OnlyHand_player_bullet_Pos.transform.rotation) as GameObject;
			SpanBullet.GetComponent<Rigidbody>().AddForce(SpanBullet.transform.forward * Speed);
			Destroy(SpanBullet, 3);
			yield return new WaitForSeconds(0.08f);
		}
	}
	/// <summary>
	/// The caller has already taken the ammo. This spawns the rocket and blocks further RPG or
	/// sniper shots for 1 s.
	/// </summary>
	IEnumerator RPG_Fire()
	{
		GameObject SpanBullet = Instantiate(RPG_Ammo, OnlyHand_player_bullet_Pos.transform.position, OnlyHand_player_bullet_Pos.transform.rotation) as GameObject;
		SpanBullet.GetComponent<Rigidbody>().AddForce(SpanBullet.transform.forward * Speed);
		Destroy(SpanBullet, 3);
		FireTime = 1;
		yield return new WaitForSeconds(1f);
		FireTime = 0;

	}

}

/*
 * Swaps between five weapon models and fires bullets from them. The selected weapon index lives in
 * the PlayerPrefs key gun, which both the switching code and the firing code read. Change_Gun
 * advances that index through a 0 to 4 cycle and toggles two scope overlays. Guns 0, 1 and 3 fire
 * one shot per Run_Bullet call, while guns 2 and 4 fire from Update for as long as the Fire flag
 * stays true. Each shot runs a coroutine that plays an animation, spawns effects and a physics
 * bullet, then holds FireTime at 1 for that weapon's cooldown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RunBullet : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// All models are hidden first so that only Gun[0] ends up visible, and the stored index is
		// reset to 0, replacing any value PlayerPrefs kept from an earlier session.
		foreach(GameObject s in Gun){
			s.SetActive(false);
		}
		Gun[0].SetActive(true);
		PlayerPrefs.SetInt("gun", 0);
		BT_Scope.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		Ak_47_Run_Bullet();
	}
	public GameObject[] Gun;
	public RawImage BT_Scope;
	public RawImage BT_Normal_Scope;
	/// <summary>
	/// Cycles the weapons 0, 1, 2, 3, 4, 0: each branch hides every model, shows the next one and
	/// writes its index back. Branch 1 turns off BT_Scope but leaves BT_Normal_Scope as it was.
	/// Guns 2 and 3 show BT_Scope, and guns 4 and 0 show BT_Normal_Scope. A stored value outside 0
	/// to 4 matches no branch, so nothing changes.
	/// </summary>
	public void Change_Gun(){
		
		if(PlayerPrefs.GetInt("gun") == 0){
			foreach(GameObject s in Gun){
				s.SetActive(false);
			}
				Gun[1].SetActive(true);
				PlayerPrefs.SetInt("gun", 1);
				BT_Scope.enabled = false;
		}else if(PlayerPrefs.GetInt("gun") == 1){
			foreach(GameObject s in Gun){
				s.SetActive(false);
			}
				Gun[2].SetActive(true);
				PlayerPrefs.SetInt("gun", 2);
				BT_Normal_Scope.enabled = false;
				BT_Scope.enabled = true;
		}else if(PlayerPrefs.GetInt("gun") == 2){ //2
			foreach(GameObject s in Gun){
				s.SetActive(false);
			}
				Gun[3].SetActive(true);
				PlayerPrefs.SetInt("gun", 3);
				BT_Normal_Scope.enabled = false;
				BT_Scope.enabled = true;
		}else if(PlayerPrefs.GetInt("gun") == 3){ // 3
			foreach(GameObject s in Gun){
				s.SetActive(false);
			}
				Gun[4].SetActive(true);
				PlayerPrefs.SetInt("gun", 4);
				BT_Normal_Scope.enabled = true;
				BT_Scope.enabled = false;
		}else if(PlayerPrefs.GetInt("gun") == 4){
			foreach(GameObject s in Gun){
				s.SetActive(false);
			}
				Gun[0].SetActive(true);
				PlayerPrefs.SetInt("gun", 0);
				BT_Normal_Scope.enabled = true;
				BT_Scope.enabled = false;
		}
	}
	public Animation Pistol_0_Fire_Animation;
	public Animation Pistol_1_Fire_Animation;
	public Animation Ak_47_Fire_Animation;
	public Animation Rifle_Fire_Animation;
	public Animation MachineGun_Fire_Animation;

	public Transform Bullet_Pos;
	public GameObject Bullet;
	/// <summary>
	/// Force along the bullet's forward axis, used by every weapon.
	/// </summary>
	private int Speed = 200;
	/// <summary>
	/// Cooldown gate, where 0 means ready and 1 means a fire coroutine is still waiting out its
	/// delay. Every fire path checks it before it starts a coroutine.
	/// </summary>
	private int FireTime;


	public Transform Pistol_0_Mozzel_Pos;
	public Transform Pistol_1_Mozzel_Pos;
	public Transform Ak_47_Mozzel_Pos;
	public Transform Rifle_Mozzel_pos;
	public Transform MachineGun_Mozzel_Pos_Left;
	public Transform MachineGun_Mozzel_Pos_Right;
	public GameObject Mozzel;
	/// <summary>
	/// Each muzzle flash gets one of these materials at random, so the array must not be empty.
	/// </summary>
	public Material[] materials;
	public GameObject MachineGun_Mozzel_Effect;
	public GameObject Smoking_Effect;


	/// <summary>
	/// Handles single shots for guns 0, 1 and 3 only; guns 2 and 4 are handled in Ak_47_Run_Bullet.
	/// The coroutines are started by name string, so renaming one of them means changing its string
	/// here too.
	/// </summary>
	public void Run_Bullet(){
		if(PlayerPrefs.GetInt("gun") == 0){
			if(FireTime == 0){
				StartCoroutine("GoNormalBullet_Pistol_0");
			}
		}else if(PlayerPrefs.GetInt("gun") == 1){
			if(FireTime == 0){
				StartCoroutine("GoNormalBullet_Pistol_1");
			}
		}else if(PlayerPrefs.GetInt("gun") == 3){
		
			if(FireTime == 0){
				StartCoroutine("GoNormalBullet_Sniper");

			}
		}
	}
	public bool Fire;
	public void OnPointerDown(){
		
		Fire = true;
		if(Time.timeScale == 0){
			return;
		}
	}	
	public void OnPointerUp(){
		Fire = false;
	}

	//for other gun
	
	public void Ak_47_Run_Bullet(){

	// A new shot starts whenever the previous cooldown has ended and Fire is still true. Holding
	// the button therefore fires about every 0.4 s for gun 2 and every 0.08 s for gun 4, checked
	// once per frame.
	if(PlayerPrefs.GetInt("gun") == 2){
		if(FireTime == 0 && Fire == true){
			StartCoroutine("GoNormalBullet_Ak_47");
		}
	}else if(PlayerPrefs.GetInt("gun") == 4){
		
			if(FireTime == 0 && Fire == true){
				StartCoroutine("GoNormalBullet_MachineGun");
			}
	}
	}
	


	IEnumerator GoNormalBullet_Pistol_0(){	
		Pistol_0_Fire_Animation["Fire_Animation"].speed = 1.5f;
		Pistol_0_Fire_Animation.Play("Fire_Animation");

		GameObject newMuzzleFlash = Instantiate(Mozzel, Pistol_0_Mozzel_Pos.transform.position, Pistol_0_Mozzel_Pos.transform.rotation) as GameObject;
		newMuzzleFlash.transform.localScale = Pistol_0_Mozzel_Pos.transform.localScale;

		// The int overload of Random.Range excludes its upper bound, so with three materials the
		// index is 0, 1 or 2.
		int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
		newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];

		GameObject SpanBullet = Instantiate(Bullet, Bullet_Pos.transform.position, Bullet_Pos.transform.rotation) as GameObject;
		SpanBullet.GetComponent<Rigidbody>().AddForce(SpanBullet.transform.forward * Speed);
		

		// The coroutine runs synchronously up to its first yield, so FireTime is already 1 before
		// the next check. This stops a second shot in the same frame.
		FireTime = 1;
		// WaitForSeconds uses scaled time, so while Time.timeScale is 0 the cooldown never ends
		// and FireTime stays at 1.
		yield return new WaitForSeconds(.8f);
		FireTime = 0;
	}
	IEnumerator GoNormalBullet_Pistol_1(){
		Pistol_1_Fire_Animation["Fire_Animation"].speed = 2f;
		Pistol_1_Fire_Animation.Play("Fire_Animation");

		GameObject newMuzzleFlash = Instantiate(Mozzel, Pistol_1_Mozzel_Pos.transform.position, Pistol_1_Mozzel_Pos.transform.rotation) as GameObject;
		int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
		newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];

		GameObject SpanBullet = Instantiate(Bullet, Bullet_Pos.transform.position, Bullet_Pos.transform.rotation) as GameObject;
		SpanBullet.GetComponent<Rigidbody>().AddForce(SpanBullet.transform.forward * Speed);

		FireTime = 1;
		yield return new WaitForSeconds(.5f);
		FireTime = 0;
	}
	IEnumerator GoNormalBullet_Ak_47(){
		
		GameObject Ak_S_2 = GameObject.Find("ForSound");
		BGSound Ak_2 = Ak_S_2.GetComponent<BGSound>();

		Ak_2.Ak_47_2_GunSound_Click();
		Ak_47_Fire_Animation["Fire_Animation"].speed = 2f;
		Ak_47_Fire_Animation.Play("Fire_Animation");
		GameObject Mozzel_off = GameObject.Find("Main Camera");
		ZoomInScope_Prileren M = Mozzel_off.GetComponent<ZoomInScope_Prileren>();
		// While the camera's zoom component reports IsZoomed, no muzzle flash is spawned, but the
		// bullet is still fired.
		if(M.IsZoomed){
		
		}else{
			GameObject newMuzzleFlash = Instantiate(Mozzel, Ak_47_Mozzel_Pos.transform.position, Ak_47_Mozzel_Pos.transform.rotation) as GameObject;
			int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
			newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];
		}
		GameObject SpanBullet = Instantiate(Bullet, Bullet_Pos.transform.position, Bullet_Pos.transform.rotation) as GameObject;
		SpanBullet.GetComponent<Rigidbody>().AddForce(SpanBullet.transform.forward * Speed);

		FireTime = 1;
		yield return new WaitForSeconds(.4f);
		FireTime = 0;
	}
	IEnumerator GoNormalBullet_Sniper(){

		GameObject Sniper_S_3 = GameObject.Find("ForSound");
		BGSound Sniper_3 = Sniper_S_3.GetComponent<BGSound>();

		Sniper_3.Sniper_3_Gunsound_Click();

		Rifle_Fire_Animation["Fire_Animation"].speed = 1.1f;
		Rifle_Fire_Animation.Play("Fire_Animation");
		GameObject Mozzel_off = GameObject.Find("Main Camera");
		ZoomInScope_Prileren M = Mozzel_off.GetComponent<ZoomInScope_Prileren>();
		if(M.IsZoomed){
		
		}else{
		GameObject newMuzzleFlash = Instantiate(Mozzel, Rifle_Mozzel_pos.transform.position, Rifle_Mozzel_pos.transform.rotation) as GameObject;
		int materialId = Mathf.RoundToInt(Random.Range(0, materials.Length));
		newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];
		}
		GameObject SpanBullet = Instantiate(Bullet, Bullet_Pos.transform.position, Bullet_Pos.transform.rotation) as GameObject;
		SpanBullet.GetComponent<Rigidbody>().AddForce(SpanBullet.transform.forward * Speed);

		FireTime = 1;
		yield return new WaitForSeconds(.5f);
		FireTime = 0;
	}
	IEnumerator GoNormalBullet_MachineGun(){


		GameObject MachineGun_S_4 = GameObject.Find("ForSound");
		BGSound MachineGun_4 = MachineGun_S_4.GetComponent<BGSound>();

		MachineGun_4.MachineGun_4_GunSound_Click();
		MachineGun_Fire_Animation["Fire_Animation"].speed = 2f;
		MachineGun_Fire_Animation.Play("Fire_Animation");
		// The machine gun spawns a flash and a smoke effect at both its left and right muzzle
		// points. It removes the flashes after 0.5 s and the smoke after 1 s.
		GameObject newMuzzleFlash = Instantiate(MachineGun_Mozzel_Effect, MachineGun_Mozzel_Pos_Left.transform.position, MachineGun_Mozzel_Pos_Left.transform.rotation) as GameObject;
		Destroy(newMuzzleFlash , 0.5f);

		GameObject tt = Instantiate(Smoking_Effect, MachineGun_Mozzel_Pos_Left.transform.position, MachineGun_Mozzel_Pos_Left.transform.rotation) as GameObject;
		Destroy(tt , 1);

		GameObject newMuzzleFlash1 = Instantiate(MachineGun_Mozzel_Effect, MachineGun_Mozzel_Pos_Right.transform.position, MachineGun_Mozzel_Pos_Right.transform.rotation) as GameObject;
		Destroy(newMuzzleFlash1 , 0.5f);

		GameObject ttt = Instantiate(Smoking_Effect, MachineGun_Mozzel_Pos_Right.transform.position, MachineGun_Mozzel_Pos_Right.transform.rotation) as GameObject;
		Destroy(ttt , 1);

		GameObject SpanBullet = Instantiate(Bullet, Bullet_Pos.transform.position, Bullet_Pos.transform.rotation) as GameObject;
		SpanBullet.GetComponent<Rigidbody>().AddForce(SpanBullet.transform.forward * Speed);
		FireTime = 1;
		// A 0.08 s cooldown allows at most 12.5 shots per second.
		yield return new WaitForSeconds(0.08f);
		FireTime = 0;
	}
}

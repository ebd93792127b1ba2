/*
 * Controls a ground enemy on a NavMeshAgent that wanders to random NavMesh points and, within 15
 * units, faces and shoots at the object tagged Player. It dies after a weapon-dependent number of
 * bullet hits. Terrorist_Fire spawns one shot and uses Fire_Time to block the next for 2 seconds.
 * When a hit counter from the Player_Gun preference runs out, OnCollisionEnter stops firing,
 * disables colliders, plays a death sound, reports to the Play_Area on Main Player and starts
 * Destroy_Terrorist. WhoI 1 marks an enemy that stands still and plays the fire animation while in
 * range.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

    		
 public class Terrorist_Movement : MonoBehaviour {
	public Animation Terrorist_Run_Animation;
	public Animation Terrorist_Fire_Animation;	
	public Animation Terrorist_Death_Aniamtion;
	public GameObject Terrorist_Bullet;
	public Transform Terrorist_Bullet_Pos;
	public GameObject Terrorist_Mozzel;
	public GameObject Terrorist_Mozzel_Pos;
	/// <summary>
	/// Public, so it can start false from the scene; while true, Update faces and shoots at the
	/// player in range. Cleared on death.
	/// </summary>
	public bool Terrorist_Animation = true;
	/// <summary>
	/// Force applied once to each bullet's Rigidbody, so its speed also depends on the bullet's
	/// mass and the physics step.
	/// </summary>
	private int Speed = 100;
	/// <summary>
	/// Hits needed for Player_Gun 0, 1 and 2; Player_Gun 3 kills on the first hit and has no
	/// counter.
	/// </summary>
	private int Ak_47_to_Hit = 4;
	private int Sniper_to_Hit = 2 ;
    private int MachineGun_to_Hit = 10;

	public Material[] materials;

	/// <summary>
	/// Every wanderTimer seconds a new destination is picked within wanderRadius of the current
	/// position.
	/// </summary>
	public float wanderRadius;
	public float wanderTimer;

	private float timer;
	public NavMeshAgent Agent;
    private Transform Player; 
	private float PlayerDistance;
	public int WhoI;
	/// <summary>
	/// 1 while a shot's 2-second wait is running, which keeps Update from starting another
	/// Terrorist_Fire.
	/// </summary>
	private int Fire_Time;
	public GameObject Terrorist_Blood_Effect;
	public Renderer R1;

	public int MyGunSound;
	public int MyDeathSound;
	public int I;
	/// <summary>
	/// Set to 1 on death so no new shots start; nothing here resets it.
	/// </summary>
	public int StopFire;
	/// <summary>
	/// Set to 1 on death for WhoI 1 so Update stops switching to the fire animation.
	/// </summary>
	public int Termineter; 
	void Start (){
		Player = GameObject.FindWithTag("Player").transform;
	}
	
	void OnEnable (){
		Agent = GetComponent<NavMeshAgent>();    
		// Starting at wanderTimer makes the first Update pick a destination at once instead of
		// waiting a full period.
		timer = wanderTimer;
   	}

    void Update (){ 
		Agent = this.gameObject.GetComponent<NavMeshAgent>();
        PlayerDistance = Vector3.Distance(Player.transform.position,transform.position);
		if (Terrorist_Animation == true ){  
			// At exactly 15 units neither this branch nor the one below runs, so speed and
			// animation stay as they were.
			if (PlayerDistance < 15 ){ 
				transform.LookAt(Player);
				if (WhoI == 1){
					// WhoI 1 halts in place while in range; other enemies keep wandering and fire
					// while moving.
					Agent.speed = 0.0f;
					if (Termineter == 0){
						Terrorist_Run_Animation.Stop("Run_Animation");
						Terrorist_Fire_Animation.Play("Fire_Animation");
					}
				}
				// Both at 0 means no shot is pending and the enemy is alive. The coroutine sets
				// Fire_Time before handing back control, so only one shot starts per 2 seconds.
				if (Fire_Time == 0 && StopFire == 0){
					StartCoroutine("Terrorist_Fire"); 
				}
			}
			if (PlayerDistance > 15 && WhoI == 1) {
				// Out of range again, WhoI 1 resumes at speed 1 and replays the run animation
				// every frame.
				Agent.speed = 1.0f;
				Terrorist_Run_Animation.Play("Run_Animation");
			}
		}

		// Wandering ignores Terrorist_Animation, but after death Agent.speed is 0 so new
		// destinations do not move the body.
		timer += Time.deltaTime; 
		if (timer >= wanderTimer) { 

            Vector3 newPos = RandomNavSphere(transform.position, wanderRadius, -1);
            Agent.SetDestination(newPos);            
			timer = 0;
		}
    }
	

	/// <summary>
	/// Picks a point uniformly inside a sphere of radius dist around origin and moves it to the
	/// nearest NavMesh position within dist. The -1 passed as layermask means all areas.
	/// </summary>
	public static Vector3 RandomNavSphere(Vector3 origin, float dist, int layermask) { 
        Vector3 randDirection = Random.insideUnitSphere * dist;   
		   
        randDirection += origin; 

        NavMeshHit navHit; 
        NavMesh.SamplePosition (randDirection, out navHit, dist, layermask); 

        return navHit.position;
    }

	IEnumerator Terrorist_Fire(){	
		// The gun sound plays only when R1's bounds are in the main camera's view, and only for
		// MyGunSound 1 to 5; the muzzle flash and bullet are spawned either way.
		if (IsVisibleFrom(R1, Camera.main)){ 
			if (MyGunSound == 1){
				GameObject Go = GameObject.Find("ForSound");
				BGSound Script = Go.GetComponent<BGSound>();
				Script.Terrorist_1_GunSoundEffect();
			}
			else if (MyGunSound == 2){
				GameObject Go = GameObject.Find("ForSound");
				BGSound Script = Go.GetComponent<BGSound>();
				Script.Terrorist_2_GunSoundEffect();
			}
			else if (MyGunSound == 3){
				GameObject Go = GameObject.Find("ForSound");
				BGSound Script = Go.GetComponent<BGSound>();
				Script.Terrorist_3_GunSoundEffect();
			}
			else if (MyGunSound == 4){
				GameObject Go = GameObject.Find("ForSound");
				BGSound Script = Go.GetComponent<BGSound>();
				Script.Terrorist_4_Gun_SoundEffect();
			}
			else if (MyGunSound == 5){
				GameObject Go = GameObject.Find("ForSound");
				BGSound Script = Go.GetComponent<BGSound>();
				Script.Terrorist_5_GunSoundEffect();
			}
		}

		GameObject newMuzzleFlash =
         Instantiate(Terrorist_Mozzel, Terrorist_Mozzel_Pos.transform.position, Terrorist_Mozzel_Pos.transform.rotation) as GameObject;    

		//Apply A Random Muzzle Flash From The List   
		int materialId = Mathf.RoundToInt(UnityEngine.Random.Range(0, materials.Length));
		// Random.Range with ints excludes the upper bound, so materialId runs from 0 to
		// materials.Length - 1; materials needs at least one entry.
		newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];

		
		GameObject tt = Instantiate(Terrorist_Bullet, Terrorist_Bullet_Pos.transform.position, Terrorist_Bullet_Pos.transform.rotation) as GameObject;
		tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * Speed);

		
							
		// The bullet is removed after 2 seconds whether or not it hits anything.
		Destroy(tt, 2);
		// Set only after the shot is spawned and cleared 2 seconds later, giving at most one shot
		// per 2 seconds from this enemy.
		Fire_Time = 1;
		yield return new WaitForSeconds (2);
		Fire_Time = 0;
	}

	void OnCollisionEnter (Collision col){
		// Hit counting keys on the Player_Gun preference: 0 uses Ak_47_to_Hit (4 hits), 1 uses
		// Sniper_to_Hit (2) and 2 uses MachineGun_to_Hit (10). Values other than 0 to 3 ignore the
		// bullet. Each counted hit shows a blood effect for 3 seconds.
		if (col.gameObject.tag == "Bullet" && PlayerPrefs.GetInt("Player_Gun") == 0 ){
			GameObject obj = (GameObject)Instantiate(Terrorist_Blood_Effect, transform.position, Quaternion.identity);
			Destroy(obj, 3.0f);
			Ak_47_to_Hit = Ak_47_to_Hit - 1;

			if (Ak_47_to_Hit == 0 ){
				StopFire = 1;
				if (WhoI == 1){
					Termineter = 1;
				}
				// Disabling the root and child BoxColliders stops later bullets from colliding
				// with them, so the death sequence is not repeated by further hits.
				GetComponent<BoxCollider>().enabled = false;
				foreach (BoxCollider box in GetComponentsInChildren<BoxCollider>()) box.enabled = false;
				// MyDeathSound 1 to 6 picks the sound on the ForSound object's BGSound; any other
				// value plays none.
				if (MyDeathSound == 1 ){
					GameObject Go = GameObject.Find("ForSound");
					BGSound Script = Go.GetComponent<BGSound>();
					Script.Terrorist_1_Death_SoundEffect();
				}
				else if (MyDeathSound == 2 ){
					GameObject Go = GameObject.Find("ForSound");
					BGSound Script = Go.GetComponent<BGSound>();
					Script.Terrorist_2_Death_SoundEffect();
				}
				else if (MyDeathSound == 3 ){
					GameObject Go = GameObject.Find("ForSound");
					BGSound Script = Go.GetComponent<BGSound>();
					Script.Terrorist_3_Death_SoundEffect();
				}
				else if (MyDeathSound == 4 ){
					GameObject Go = GameObject.Find("ForSound");
					BGSound Script = Go.GetComponent<BGSound>();
					Script.Terrorist_4_Death_SoundEffect();
				}
				else if (MyDeathSound == 5){
					GameObject Go = GameObject.Find("ForSound");
					BGSound Script = Go.GetComponent<BGSound>();
					Script.Terrorist_5_Death_SoundEffect();
				}
				else if (MyDeathSound == 6){
					GameObject Go = GameObject.Find("ForSound");
					BGSound Script = Go.GetComponent<BGSound>();
					Script.Terrorist_6_Death_SoundEffect();
				}

			    // The score goes to the Play_Area on the object named Main Player, in the order
			    // Ground, Count, Check.
			    GameObject Go1 = GameObject.Find("Main Player");
			    Play_Area Script_Destroy1 = Go1.GetComponent<Play_Area>();
			    Script_Destroy1.Ground();
			    Script_Destroy1.Count();
                Script_Destroy1.Check();

				// Clearing the flag stops Update's facing and firing; speed 0 keeps the agent in
				// place while the death animation plays.
				Terrorist_Animation = false;
				Agent.speed = 0.0f;
				Terrorist_Death_Aniamtion.Play("Death_Animation");
				StartCoroutine("Destroy_Terrorist");
			}
		}
		else if (col.gameObject.tag == "Bullet" && PlayerPrefs.GetInt("Player_Gun") == 1 ){
			GameObject obj = (GameObject)Instantiate(Terrorist_Blood_Effect, transform.position, Quaternion.identity);
			Destroy(obj, 3.0f);
			Sniper_to_Hit = Sniper_to_Hit - 1;

			if (Sniper_to_Hit == 0 ){
				StopFire = 1;
				if (WhoI == 1){
					Termineter = 1;
				}
				GetComponent<BoxCollider>().enabled = false;
				foreach (BoxCollider box in GetComponentsInChildren<BoxCollider>()) box.enabled = false;
				if (MyDeathSound == 1 ){
					GameObject Go = GameObject.Find("ForSound");
					BGSound Script = Go.GetComponent<BGSound>();
					Script.Terrorist_1_Death_SoundEffect();
				}
				else if (MyDeathSound == 2 ){
					GameObject Go = GameObject.Find("ForSound");
					BGSound Script = Go.GetComponent<BGSound>();
					Script.Terrorist_2_Death_SoundEffect();
				}
				else if (MyDeathSound == 3 ){
					GameObject Go = GameObject.Find("ForSound");
					BGSound Script = Go.GetComponent<BGSound>();
					Script.Terrorist_3_Death_SoundEffect();
				}
				else if (MyDeathSound == 4 ){
					GameObject Go = GameObject.Find("ForSound");
					BGSound Script = Go.GetComponent<BGSound>();
					Script.Terrorist_4_Death_SoundEffect();
				}
				else if (MyDeathSound == 5){
					GameObject Go = GameObject.Find("ForSound");
					BGSound Script = Go.GetComponent<BGSound>();
					Script.Terrorist_5_Death_SoundEffect();
				}
				else if (MyDeathSound == 6){
					GameObject Go = GameObject.Find("ForSound");
					BGSound Script = Go.GetComponent<BGSound>();
					Script.Terrorist_6_Death_SoundEffect();
				}
			    GameObject Go2 = GameObject.Find("Main Player");
			    Play_Area Script_Destroy2 = Go2.GetComponent<Play_Area>();
			    Script_Destroy2.Ground();
			    Script_Destroy2.Count();
                Script_Destroy2.Check();

				Terrorist_Animation = false;
				Agent.speed = 0.0f;
				Terrorist_Death_Aniamtion.Play("Death_Animation");
				StartCoroutine("Destroy_Terrorist");
			}
		}
		else if (col.gameObject.tag == "Bullet" && PlayerPrefs.GetInt("Player_Gun") == 2 ){
			GameObject obj = (GameObject)Instantiate(Terrorist_Blood_Effect, transform.position, Quaternion.identity);
			Destroy(obj, 3.0f);
			MachineGun_to_Hit = MachineGun_to_Hit - 1;

			if (MachineGun_to_Hit == 0 ){
				StopFire = 1;
				if (WhoI == 1){
					Termineter = 1;
				}
				GetComponent<BoxCollider>().enabled = false;
				foreach (BoxCollider box in GetComponentsInChildren<BoxCollider>()) box.enabled = false;
				if (MyDeathSound == 1 ){
					GameObject Go = GameObject.Find("ForSound");
					BGSound Script = Go.GetComponent<BGSound>();
					Script.Terrorist_1_Death_SoundEffect();
				}
				else if (MyDeathSound == 2 ){
					GameObject Go = GameObject.Find("ForSound");
					BGSound Script = Go.GetComponent<BGSound>();
					Script.Terrorist_2_Death_SoundEffect();
				}
				else if (MyDeathSound == 3 ){
					GameObject Go = GameObject.Find("ForSound");
					BGSound Script = Go.GetComponent<BGSound>();
					Script.Terrorist_3_Death_SoundEffect();
				}
				else if (MyDeathSound == 4 ){
					GameObject Go = GameObject.Find("ForSound");
					BGSound Script = Go.GetComponent<BGSound>();
					Script.Terrorist_4_Death_SoundEffect();
				}
				else if (MyDeathSound == 5){
					GameObject Go = GameObject.Find("ForSound");
					BGSound Script = Go.GetComponent<BGSound>();
					Script.Terrorist_5_Death_SoundEffect();
				}
				else if (MyDeathSound == 6){
					GameObject Go = GameObject.Find("ForSound");
					BGSound Script = Go.GetComponent<BGSound>();
					Script.Terrorist_6_Death_SoundEffect();
				}
			    GameObject Go3 = GameObject.Find("Main Player");
			    Play_Area Script_Destroy3 = Go3.GetComponent<Play_Area>();
			    Script_Destroy3.Ground();
			    Script_Destroy3.Count();
                Script_Destroy3.Check();

				Terrorist_Animation = false;
				Agent.speed = 0.0f;
				Terrorist_Death_Aniamtion.Play("Death_Animation");
				StartCoroutine("Destroy_Terrorist");
			}
		}
		else if (col.gameObject.tag == "Bullet" && PlayerPrefs.GetInt("Player_Gun") == 3 ){
			// Player_Gun 3 skips the counter and the blood effect and runs the death sequence on
			// the first hit.
			StopFire = 1;
				if (WhoI == 1){
					Termineter = 1;
				}
				GetComponent<BoxCollider>().enabled = false;
				foreach (BoxCollider box in GetComponentsInChildren<BoxCollider>()) box.enabled = false;
				if (MyDeathSound == 1 ){
					GameObject Go = GameObject.Find("ForSound");
					BGSound Script = Go.GetComponent<BGSound>();
					Script.Terrorist_1_Death_SoundEffect();
				}
				else if (MyDeathSound == 2 ){
					GameObject Go = GameObject.Find("ForSound");
					BGSound Script = Go.GetComponent<BGSound>();
					Script.Terrorist_2_Death_SoundEffect();
				}
				else if (MyDeathSound == 3 ){
					GameObject Go = GameObject.Find("ForSound");
					BGSound Script = Go.GetComponent<BGSound>();
					Script.Terrorist_3_Death_SoundEffect();
				}
				else if (MyDeathSound == 4 ){
					GameObject Go = GameObject.Find("ForSound");
					BGSound Script = Go.GetComponent<BGSound>();
					Script.Terrorist_4_Death_SoundEffect();
				}
				else if (MyDeathSound == 5){
					GameObject Go = GameObject.Find("ForSound");
					BGSound Script = Go.GetComponent<BGSound>();
					Script.Terrorist_5_Death_SoundEffect();
				}
				else if (MyDeathSound == 6){
					GameObject Go = GameObject.Find("ForSound");
					BGSound Script = Go.GetComponent<BGSound>();
					Script.Terrorist_6_Death_SoundEffect();
				}

			    GameObject Go4 = GameObject.Find("Main Player");
			    Play_Area Script_Destroy4 = Go4.GetComponent<Play_Area>();
			    Script_Destroy4.Ground();
			    Script_Destroy4.Count();
                Script_Destroy4.Check();

				Terrorist_Animation = false;
				Agent.speed = 0.0f;
				Terrorist_Death_Aniamtion.Play("Death_Animation");
				StartCoroutine("Destroy_Terrorist");
		}
	}

	IEnumerator Destroy_Terrorist(){
		// The body stays for 3 seconds after the death animation starts, then is destroyed.
		yield return new WaitForSeconds(3);
		Destroy(gameObject);
	}

	public bool IsVisibleFrom(Renderer renderer, Camera camera) {
        // True when the renderer's bounding box intersects the camera's view frustum; objects
        // hidden behind others still count as visible.
        Plane[] planes = GeometryUtility.CalculateFrustumPlanes(camera);
        return GeometryUtility.TestPlanesAABB(planes, renderer.bounds);
    }
}

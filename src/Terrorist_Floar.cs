/*
 * Drives one enemy soldier through a chase, fire and death cycle. While alive, each frame it
 * measures its distance to the Player: within 20 units it faces and chases them and opens fire,
 * and beyond that it plays its run animation. Every wanderTimer seconds it also sends its
 * NavMeshAgent to a random nearby point. Firing runs as a coroutine that plays a gun sound, spawns
 * a muzzle flash and a bullet, then blocks further shots for two seconds through Fire_Time. Bullet
 * hits count down a counter for the gun in PlayerPrefs Player_Gun. When that counter reaches zero,
 * or on the first hit with gun 3, the enemy stops, disables its box colliders, plays its death
 * sound and animation, reports to Play_Area, and is destroyed three seconds later.
 */
using UnityEngine;
using System.Collections;


public class Terrorist_Floar : MonoBehaviour {
	/// <summary>
	/// Force applied to each spawned bullet along its forward axis.
	/// </summary>
	int Speed =200;
	public Animation Terrorist_Run_Animation;
	public Animation Terrorist_Fire_Animation;
	public Animation Terrorist_Death_Aniamtion;
	public GameObject Terrorist_Bullet;
	public Transform Terrorist_Bullet_Pos;
	public GameObject Terrorist_Mozzel;
	public GameObject Terrorist_Mozzel_Pos;
	public Material[] materials;
	Transform Player;
	float PlayerDistance;
	int Fire_Time;
	/// <summary>
	/// Cleared on death; while false, Update does nothing, so the enemy stops chasing, wandering
	/// and starting new shots.
	/// </summary>
	bool StopAnimation=true;

	public float wanderRadius;
	public float wanderTimer;
	/// <summary>
	/// Seconds since the last wander destination was set; it resets to 0 each time wanderTimer is
	/// reached.
	/// </summary>
	float timer;
	public NavMeshAgent Agent;
	public Renderer R1;
	public int MyGunSound;
	public int MyDeathSound;

	public RaycastHit hit;
	/// <summary>
	/// Set to 1 on death; a new shot can start only while it is 0 and Fire_Time is 0.
	/// </summary>
	public int StopFire;
	/// <summary>
	/// Hits needed per gun: Player_Gun 0 needs 4, 1 needs 2 and 2 needs 10. Only the current gun's
	/// counter drops, and the counters persist between hits.
	/// </summary>
	int Ak_47_to_Hit=4, Sniper_to_Hit=2, MachineGun_to_Hit=10;
	bool Death_Aniamtion=true;
	void Start (){
		Player = GameObject.FindWithTag("Player").transform;
	}
	void Update () {
		if (StopAnimation) {
			PlayerDistance = Vector3.Distance(Player.transform.position, transform.position);
			if (PlayerDistance <20) {
				transform.LookAt(Player);
				Agent.SetDestination (Player.transform.position);
				Terrorist_Run_Animation.Stop ("Run_Animation");
				// Fire_Time stays 1 for the two seconds a Terrorist_Fire coroutine waits. Without
				// this check, Update would start a new shot every frame.
				if (Fire_Time == 0 && StopFire == 0) {
					StartCoroutine ("Terrorist_Fire");
				}
			}
		
			// At exactly 20 units neither branch runs, and the animations are left as they were.
			if (PlayerDistance > 20) {
				Terrorist_Run_Animation.Play ("Run_Animation");
			}
			// The wander timer also runs while chasing. In a frame where it comes due, its random
			// destination replaces the chase target, until the next frame's SetDestination if the
			// player is still within 20 units.
			timer += Time.deltaTime;
			if (timer >= wanderTimer) {
				Vector3 newPos = RandomNavSphere (transform.position, wanderRadius, -1);
				Agent.SetDestination (newPos);
				timer = 0;
			}
		}
	}

	/// <summary>
	/// Takes a random point within dist of origin and snaps it to the nearest NavMesh point within
	/// dist of that point. The -1 passed from Update lets every NavMesh area match.
	/// </summary>
	public static Vector3 RandomNavSphere(Vector3 origin, float dist, int layermask) {
		Vector3 randDirection = Random.insideUnitSphere * dist;
		randDirection += origin;

		NavMeshHit navHit;

		NavMesh.SamplePosition (randDirection, out navHit, dist, layermask);

		return navHit.position;
	}
	IEnumerator Terrorist_Fire () {
		Terrorist_Fire_Animation.Play ("Fire_Animation");
		// The gun sound plays only when R1's bounds overlap the main camera's frustum. The flash
		// and bullet below are spawned either way.
		if (IsVisibleFrom (R1, Camera.main)) {
			// MyGunSound 1 to 5 picks a BGSound gun effect; any other value fires silently.
			if (MyGunSound == 1) {
				GameObject Go = GameObject.Find ("ForSound");
				BGSound Script = Go.GetComponent<BGSound> ();
				Script.Terrorist_1_GunSoundEffect ();
			} else if (MyGunSound == 2) {
				GameObject Go = GameObject.Find ("ForSound");
				BGSound Script = Go.GetComponent<BGSound> ();
				Script.Terrorist_2_GunSoundEffect ();
			} else if (MyGunSound == 3) {
				GameObject Go = GameObject.Find ("ForSound");
				BGSound Script = Go.GetComponent<BGSound> ();
				Script.Terrorist_3_GunSoundEffect ();
			} else if (MyGunSound == 4) {
				GameObject Go = GameObject.Find ("ForSound");
				BGSound Script = Go.GetComponent<BGSound> ();
				Script.Terrorist_4_Gun_SoundEffect ();
			}else if (MyGunSound == 5) {
				GameObject Go = GameObject.Find ("ForSound");
				BGSound Script = Go.GetComponent<BGSound> ();
				Script.Terrorist_5_GunSoundEffect ();
			}



		}




			GameObject newMuzzleFlash =  Instantiate(Terrorist_Mozzel, Terrorist_Mozzel_Pos.transform.position, Terrorist_Mozzel_Pos.transform.rotation) as GameObject;
			// Int Random.Range excludes its upper bound, so the index runs from 0 to Length-1. The
			// materials array must not be empty.
			int materialId = Mathf.RoundToInt(Random.Range(0,materials.Length));
			newMuzzleFlash.GetComponent<Renderer>().material = materials[materialId];
			GameObject tt =  Instantiate(Terrorist_Bullet, Terrorist_Bullet_Pos.transform.position, Terrorist_Bullet_Pos.transform.rotation) as GameObject;
			tt.GetComponent<Rigidbody>().AddForce(tt.transform.forward * Speed);
			// The bullet is removed after two seconds if nothing has destroyed it sooner.
			Destroy (tt, 2);
			Fire_Time = 1;
			yield return new WaitForSeconds (2);
			Fire_Time = 0;
	}
	void OnCollisionEnter (Collision col){
		if (col.gameObject.tag == "Bullet") {
			if (PlayerPrefs.GetInt ("Player_Gun") == 0) {
				// Every bullet hit, not only the lethal one, spawns a blood effect loaded from
				// Resources, which is removed after three seconds.
				GameObject Mz = (GameObject)Instantiate (Resources.Load ("Enemy Blood"), transform.position, Quaternion.identity);
				Destroy (Mz, 3);
				Ak_47_to_Hit--;
				if (Ak_47_to_Hit == 0) {
					StopFire = 1;
		
					// Disabling this object's box colliders and those of its children stops
					// further bullets from hitting through them, so the death steps are not
					// repeated on later hits.
					GetComponent<BoxCollider> ().enabled = false;
					foreach (BoxCollider box in GetComponentsInChildren<BoxCollider> ()) box.enabled = false;
					// MyDeathSound 1 to 6 picks a BGSound death effect; any other value dies
					// silently.
					if (MyDeathSound == 1) {
						GameObject Go = GameObject.Find ("ForSound");
						BGSound Script = Go.GetComponent<BGSound> ();
						Script.Terrorist_1_Death_SoundEffect ();
					} else if (MyDeathSound == 2) {
						GameObject Go = GameObject.Find ("ForSound");
						BGSound Script = Go.GetComponent<BGSound> ();
						Script.Terrorist_2_Death_SoundEffect ();
					} else if (MyDeathSound == 3) {
						GameObject Go = GameObject.Find ("ForSound");
						BGSound Script = Go.GetComponent<BGSound> ();
						Script.Terrorist_3_Death_SoundEffect ();
					} else if (MyDeathSound == 4) {
						GameObject Go = GameObject.Find ("ForSound");
						BGSound Script = Go.GetComponent<BGSound> ();
						Script.Terrorist_4_Death_SoundEffect ();
					} else if (MyDeathSound == 5) {
						GameObject Go = GameObject.Find ("ForSound");
						BGSound Script = Go.GetComponent<BGSound> ();
						Script.Terrorist_5_Death_SoundEffect ();
					} else if (MyDeathSound == 6) {
						GameObject Go = GameObject.Find ("ForSound");
						BGSound Script = Go.GetComponent<BGSound> ();
						Script.Terrorist_6_Death_SoundEffect ();
					}
					GameObject Gok = GameObject.Find ("Main Player");
					Play_Area Scriptl = Gok.GetComponent<Play_Area> ();

					// Count and then Check are called on the Play_Area component of the object
					// named Main Player, once per death.
					Scriptl.Count ();
					Scriptl.Check ();
					StopAnimation = false;
					// Setting speed to 0 halts the agent on its current path. StopAnimation being
					// false stops Update from setting any new destination.
					Agent.speed = 0;
					Terrorist_Death_Aniamtion.Play ("Death_Animation");
					StartCoroutine ("Destroy_Terrorist");
				}
		
			} else if(PlayerPrefs.GetInt ("Player_Gun") == 1){
				GameObject Mz = (GameObject)Instantiate (Resources.Load ("Enemy Blood"), transform.position, Quaternion.identity);
				Destroy (Mz, 3);
				Sniper_to_Hit--;
				if (Sniper_to_Hit == 0) {
					StopFire = 1;
					GetComponent<BoxCollider> ().enabled = false;
					foreach (BoxCollider box in GetComponentsInChildren<BoxCollider> ()) box.enabled = false;
					if (MyDeathSound == 1) {
						GameObject Go = GameObject.Find ("ForSound");
						BGSound Script = Go.GetComponent<BGSound> ();
						Script.Terrorist_1_Death_SoundEffect ();
					} else if (MyDeathSound == 2) {
						GameObject Go = GameObject.Find ("ForSound");
						BGSound Script = Go.GetComponent<BGSound> ();
						Script.Terrorist_2_Death_SoundEffect ();
					} else if (MyDeathSound == 3) {
						GameObject Go = GameObject.Find ("ForSound");
						BGSound Script = Go.GetComponent<BGSound> ();
						Script.Terrorist_3_Death_SoundEffect ();
					} else if (MyDeathSound == 4) {
						GameObject Go = GameObject.Find ("ForSound");
						BGSound Script = Go.GetComponent<BGSound> ();
						Script.Terrorist_4_Death_SoundEffect ();
					} else if (MyDeathSound == 5) {
						GameObject Go = GameObject.Find ("ForSound");
						BGSound Script = Go.GetComponent<BGSound> ();
						Script.Terrorist_5_Death_SoundEffect ();
					} else if (MyDeathSound == 6) {
						GameObject Go = GameObject.Find ("ForSound");
						BGSound Script = Go.GetComponent<BGSound> ();
						Script.Terrorist_6_Death_SoundEffect ();
					}
					GameObject Gok = GameObject.Find ("Main Player");
					Play_Area Scriptl = Gok.GetComponent<Play_Area> ();

					Scriptl.Count ();
					Scriptl.Check ();
					StopAnimation = false;
					Agent.speed = 0;
					Terrorist_Death_Aniamtion.Play ("Death_Animation");
					StartCoroutine ("Destroy_Terrorist");
				}
		
			}else if(PlayerPrefs.GetInt ("Player_Gun") == 2){
				GameObject Mz = (GameObject)Instantiate (Resources.Load ("Enemy Blood"), transform.position, Quaternion.identity);
				Destroy (Mz, 3);
				MachineGun_to_Hit--;
				if (MachineGun_to_Hit == 0) {
					StopFire = 1;
					GetComponent<BoxCollider> ().enabled = false;
					foreach (BoxCollider box in GetComponentsInChildren<BoxCollider> ()) box.enabled = false;
					if (MyDeathSound == 1) {
						GameObject Go = GameObject.Find ("ForSound");
						BGSound Script = Go.GetComponent<BGSound> ();
						Script.Terrorist_1_Death_SoundEffect ();
					} else if (MyDeathSound == 2) {
						GameObject Go = GameObject.Find ("ForSound");
						BGSound Script = Go.GetComponent<BGSound> ();
						Script.Terrorist_2_Death_SoundEffect ();
					} else if (MyDeathSound == 3) {
						GameObject Go = GameObject.Find ("ForSound");
						BGSound Script = Go.GetComponent<BGSound> ();
						Script.Terrorist_3_Death_SoundEffect ();
					} else if (MyDeathSound == 4) {
						GameObject Go = GameObject.Find ("ForSound");
						BGSound Script = Go.GetComponent<BGSound> ();
						Script.Terrorist_4_Death_SoundEffect ();
					} else if (MyDeathSound == 5) {
						GameObject Go = GameObject.Find ("ForSound");
						BGSound Script = Go.GetComponent<BGSound> ();
						Script.Terrorist_5_Death_SoundEffect ();
					} else if (MyDeathSound == 6) {
						GameObject Go = GameObject.Find ("ForSound");
						BGSound Script = Go.GetComponent<BGSound> ();
						Script.Terrorist_6_Death_SoundEffect ();
					}
					GameObject Gok = GameObject.Find ("Main Player");
					Play_Area Scriptl = Gok.GetComponent<Play_Area> ();
					Scriptl.Count ();
					Scriptl.Check ();
					StopAnimation = false;
					Agent.speed = 0;
					Terrorist_Death_Aniamtion.Play ("Death_Animation");
					StartCoroutine ("Destroy_Terrorist");
				}
		
			}else if(PlayerPrefs.GetInt ("Player_Gun") == 3){
			
				// Gun 3 kills on the first hit with no countdown, and no blood effect is spawned.
				StopFire = 1;
			
				GetComponent<BoxCollider> ().enabled = false;
				foreach (BoxCollider box in GetComponentsInChildren<BoxCollider> ()) box.enabled = false;
				if (MyDeathSound == 1) {
					GameObject Go = GameObject.Find ("ForSound");
					BGSound Script = Go.GetComponent<BGSound> ();
					Script.Terrorist_1_Death_SoundEffect ();
				} else if (MyDeathSound == 2) {
					GameObject Go = GameObject.Find ("ForSound");
					BGSound Script = Go.GetComponent<BGSound> ();
					Script.Terrorist_2_Death_SoundEffect ();
				} else if (MyDeathSound == 3) {
					GameObject Go = GameObject.Find ("ForSound");
					BGSound Script = Go.GetComponent<BGSound> ();
					Script.Terrorist_3_Death_SoundEffect ();
				} else if (MyDeathSound == 4) {
					GameObject Go = GameObject.Find ("ForSound");
					BGSound Script = Go.GetComponent<BGSound> ();
					Script.Terrorist_4_Death_SoundEffect ();
				} else if (MyDeathSound == 5) {
					GameObject Go = GameObject.Find ("ForSound");
					BGSound Script = Go.GetComponent<BGSound> ();
					Script.Terrorist_5_Death_SoundEffect ();
				} else if (MyDeathSound == 6) {
					GameObject Go = GameObject.Find ("ForSound");
					BGSound Script = Go.GetComponent<BGSound> ();
					Script.Terrorist_6_Death_SoundEffect ();
				}
				GameObject Gok = GameObject.Find ("Main Player");
				Play_Area Scriptl = Gok.GetComponent<Play_Area> ();
				Scriptl.Count ();
				Scriptl.Check ();
				StopAnimation = false;
				Agent.speed = 0;
				Terrorist_Death_Aniamtion.Play ("Death_Animation");
				StartCoroutine ("Destroy_Terrorist");
		

			}
		}


	
	}

	/// <summary>
	/// The three-second wait lets the death animation play before the object is removed.
	/// </summary>
	IEnumerator Destroy_Terrorist (){
		yield return new WaitForSeconds (3);
		Destroy (this.gameObject);


	}
	/// <summary>
	/// Returns true when the renderer's bounding box overlaps the camera's six frustum planes, even
	/// if other geometry hides it.
	/// </summary>
	public bool IsVisibleFrom(Renderer renderer, Camera camera)
	{
		Plane[] planes = GeometryUtility.CalculateFrustumPlanes(camera);
		return GeometryUtility.TestPlanesAABB(planes, renderer.bounds);
	}

}

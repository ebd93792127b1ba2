/*
 * Moves a flying enemy toward the object tagged Player, switches to an attack animation at close
 * range, and counts bullet hits until it dies and falls. The flying coroutine does the movement.
 * Update stops it by name when the attack starts, and OnTriggerEnter stops it on death. On death
 * the Play_Area on Main Camera is updated and gravity is enabled. Update swaps the death animation
 * once the body drops below y = -15, and FlyingZombiDistroy removes the object 3 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class plane_run : MonoBehaviour {
	public GameObject efectpart;
	private GameObject Efect;
	public Animation FlyingZombi_Animation;
	public Animation FlyingZombi_Attack_Animation;
	private Vector3 abc;
	public static int planekill;
	/// <summary>
	/// A counter starts the death sequence only on reaching exactly zero; further hits take it
	/// below zero without repeating it.
	/// </summary>
	private int Pistol_to_Hit = 8;
	private int Ak_47_to_Hit = 6;
    private int Sniper_to_Hit = 2;
    private int Machine_to_Hit = 15;
	private bool FlyingPos = true;
	public Animation FlyingZombi_Death_Animation_4;
	private Transform Player;
	private float PlayerDistance;
	private bool IsCompleteDeath;
	public Animation FlyingZombi_Death_Animation_5;
	/// <summary>
	/// Cleared on death so Update stops replaying the attack on a dying body.
	/// </summary>
	private bool animation = true;
	public int WhoI;
	// Use this for initialization
	void Start () {
		FlyingZombi_Animation["Flying"].speed = 1;
		FlyingZombi_Animation.Play("Flying");
		// Needs an active object tagged Player when this enemy starts; both the flying loop and
		// Update aim at it.
		Player = GameObject.FindWithTag("Player").transform;
		

		transform.rotation = Quaternion.Euler (0f, 0f, 0f);
		StartCoroutine("flying");

	}
	// Update is called once per frame
	void Update () {
		PlayerDistance = Vector3.Distance(Player.transform.position,transform.position);
		// While within one unit this runs every frame, restarting the attack animation and
		// stopping flying each time.
		if (PlayerDistance < 1 && animation == true ){
			FlyingZombi_Attack_Animation["attack"].speed = 1;
			FlyingZombi_Attack_Animation.Play("attack");
			StopCoroutine("flying");
			if (WhoI == 1){
				// If no object named fly(Clone) is active, Find returns null and the next line
				// throws.
				GameObject Robo = GameObject.Find("fly(Clone)");
				Robo.transform.position = new Vector3(-9.385501f, -17.3196f, -43.22631f);
				Robo.transform.rotation = Quaternion.Euler(4.881183f, 186.7067f, 2.677754f);
			}
			
		}

		if (IsCompleteDeath == true ){
			// Gravity is on only after death, so this waits for the fall; clearing the flag makes
			// the Death_5 to Death_4 swap happen once.
			if (transform.position.y < -15){
				 
				FlyingZombi_Death_Animation_5.Stop("Death_5");
				FlyingZombi_Death_Animation_4.Play("Death_4");
			
				IsCompleteDeath=false;
			}
		}
	}
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Bullet" ){
			// gun 0 or 1 uses Pistol_to_Hit (8 hits), 2 uses Ak_47_to_Hit (6), 3 uses
			// Sniper_to_Hit (2) and 4 uses Machine_to_Hit (15). Any other value ignores the bullet
			// entirely, including the hit effect, which otherwise lasts 3 seconds.
			if (PlayerPrefs.GetInt("gun") == 0 || PlayerPrefs.GetInt("gun") == 1){
				Efect =(GameObject) Instantiate (efectpart, transform.position, Quaternion.identity);
				Destroy (Efect, 3.0f);
				Pistol_to_Hit = Pistol_to_Hit - 1;
				if (Pistol_to_Hit == 0 ){
					IsCompleteDeath = true;
					GameObject Go1 = GameObject.Find("Main Camera");
				Play_Area Script_Destroy1 = Go1.GetComponent<Play_Area>();
				Script_Destroy1.Count();
                Script_Destroy1.Check();
					
					animation = false;
					StopCoroutine("flying");
					FlyingZombi_Animation.Stop("Flying");
					FlyingZombi_Attack_Animation.Stop("attack");
					FlyingZombi_Death_Animation_5.Play("Death_5");
					// With flying stopped, the enabled gravity makes the body fall toward the y <
					// -15 check in Update.
					Rigidbody rb = GetComponent<Rigidbody>();
					rb.useGravity = true;
					StartCoroutine("FlyingZombiDistroy");
				}
			}
			else if (PlayerPrefs.GetInt("gun") == 2 ){
				Efect =(GameObject) Instantiate (efectpart, transform.position, Quaternion.identity);
				Destroy (Efect, 3.0f);
					Ak_47_to_Hit = Ak_47_to_Hit - 1;
				if (Ak_47_to_Hit == 0 ){
					IsCompleteDeath = true;
					GameObject Go1 = GameObject.Find("Main Camera");
				Play_Area Script_Destroy1 = Go1.GetComponent<Play_Area>();
				Script_Destroy1.Count();
                Script_Destroy1.Check();
					animation = false;
					StopCoroutine("flying");
					FlyingZombi_Animation.Stop("Flying");
					FlyingZombi_Attack_Animation.Stop("attack");
					FlyingZombi_Death_Animation_5.Play("Death_5");
					Rigidbody rb = GetComponent<Rigidbody>();
					rb.useGravity = true;
					StartCoroutine("FlyingZombiDistroy");
				}
			}
			else if (PlayerPrefs.GetInt("gun") == 3 ){
				Efect =(GameObject) Instantiate (efectpart, transform.position, Quaternion.identity);
				Destroy (Efect, 3.0f);
				Sniper_to_Hit = Sniper_to_Hit - 1; 
				if (Sniper_to_Hit == 0 ){
					IsCompleteDeath = true;
					GameObject Go1 = GameObject.Find("Main Camera");
				Play_Area Script_Destroy1 = Go1.GetComponent<Play_Area>();
				Script_Destroy1.Count();
                Script_Destroy1.Check();
					animation = false;
					StopCoroutine("flying");
					FlyingZombi_Animation.Stop("Flying");
					FlyingZombi_Attack_Animation.Stop("attack");
					FlyingZombi_Death_Animation_5.Play("Death_5");
					Rigidbody rb = GetComponent<Rigidbody>();
					rb.useGravity = true;
					StartCoroutine("FlyingZombiDistroy");
				}
			}
			else if (PlayerPrefs.GetInt("gun") == 4 ){
				Efect =(GameObject) Instantiate (efectpart, transform.position, Quaternion.identity);
				Destroy (Efect, 3.0f);
					Machine_to_Hit = Machine_to_Hit - 1; 
				if (Machine_to_Hit == 0 ){
					IsCompleteDeath = true;
					GameObject Go1 = GameObject.Find("Main Camera");
				Play_Area Script_Destroy1 = Go1.GetComponent<Play_Area>();
				Script_Destroy1.Count();
                Script_Destroy1.Check();
					animation = false;
					StopCoroutine("flying");
					FlyingZombi_Animation.Stop("Flying");
					FlyingZombi_Attack_Animation.Stop("attack");
					FlyingZombi_Death_Animation_5.Play("Death_5");
					Rigidbody rb = GetComponent<Rigidbody>();
					rb.useGravity = true;
					StartCoroutine("FlyingZombiDistroy");
				}
		}
		}
	}

	IEnumerator flying(){
		while (true){
			abc.y-=0.5f;
			// Zeroing velocity each step keeps physics from adding to the scripted motion, which
			// is 1 unit per second along the direction set by LookAt.
			GetComponent<Rigidbody>().velocity = Vector3.zero;
			transform.LookAt(Player);
				transform.Translate (Vector3.forward * 1 * Time.deltaTime);
				// A zero wait resumes on a later frame, so the loop steps about once per frame
				// until stopped.
				yield return new WaitForSeconds (0f);
		}  
	}

	IEnumerator FlyingZombiDistroy(){
		yield return new WaitForSeconds(3);
		Destroy(gameObject);
	}
}

/*
 * Flies a plane forward at 12 units per second and returns it to its start line once it passes a
 * limit chosen by I. Within 35 units of the Player it starts the plane sound at most once per 15
 * seconds. A separate coroutine alternates the Red and Blue lights every second. Bullet hits count
 * down a counter for the gun stored in PlayerPrefs Player_Gun. When that counter reaches zero, or
 * on the first hit with gun 3, the plane plays the blast sound, stops its own sound, spawns
 * Blast_Plan and destroys itself.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Plan_Run : MonoBehaviour {

	public GameObject Blast_Plan;
	Vector3 Plan_Position;
	/// <summary>
	/// Hits needed per gun: Player_Gun 0 needs 4, 1 needs 2 and 2 needs 10. Only the current gun's
	/// counter drops, and the counters persist between hits.
	/// </summary>
	int Ak_47_to_Hit=4, Sniper_to_Hit=2, Machine_to_Hit=10;
	Transform Player;
	float PlayerDistance;
	bool Plan=true;
	public Renderer Plan_Renderer;
	public int I;
	public Light Red,Blue;
	// Use this for initialization
	void Start () {
		StartCoroutine ("PlanLight");
		Player = GameObject.FindWithTag("Player").transform;
		// The spawn position is stored so that each wrap puts the plane back on the same line,
		// with only one axis re-rolled.
		Plan_Position = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		PlayerDistance = Vector3.Distance(Player.transform.position, transform.position);
		if (PlayerDistance < 35) {
			// Plan is cleared here and set again only when PlanSound finishes its 15-second wait,
			// so the sound cannot be restarted every frame.
			if(Plan==true){
				Plan = false;
			StartCoroutine ("PlanSound");
			}
		}

		transform.Translate (Vector3.forward * 12 * Time.deltaTime);
		if (I == 1) {
			if (transform.position.z <-150) {
				Plan_Position.x = Random.Range (60, -35);
				transform.position = Plan_Position;
			}
		} else if (I == 2) {

			if (transform.position.x <-100) {
			
				// Int Random.Range excludes its upper bound, so z is a whole number from -50 to
				// 49.
				Plan_Position.z = Random.Range (-50, 50);
				transform.position = Plan_Position;
			
			}
		}
	}
	IEnumerator PlanSound(){
		GameObject Go = GameObject.Find ("ForSound");
		BGSound Script = Go.GetComponent<BGSound> ();
		Script.Plan_Run_Play ();

		yield return new WaitForSeconds (15);
		Plan = true;
	}
	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "Bullet") {
			if (PlayerPrefs.GetInt ("Player_Gun") == 0) {
				Ak_47_to_Hit--;
				if (Ak_47_to_Hit == 0) {
					GameObject Go = GameObject.Find ("ForSound");
					BGSound Script = Go.GetComponent<BGSound> ();
					Script.Air_Strick_Blast_SoundEffect ();
					Script.Plan_Run_Stop ();
					GameObject P = Instantiate (Blast_Plan, transform.position, transform.rotation) as GameObject;
					Destroy (this.gameObject);
				}
			} else if (PlayerPrefs.GetInt ("Player_Gun") == 1) {
				Sniper_to_Hit--;
				if (Sniper_to_Hit == 0) {
					GameObject Go = GameObject.Find ("ForSound");
					BGSound Script = Go.GetComponent<BGSound> ();
					Script.Air_Strick_Blast_SoundEffect ();
					Script.Plan_Run_Stop ();
					GameObject P = Instantiate (Blast_Plan, transform.position, transform.rotation) as GameObject;
					Destroy (this.gameObject);
				}
			} else if (PlayerPrefs.GetInt ("Player_Gun") == 2) {
				Machine_to_Hit--;
				if (Machine_to_Hit == 0) {
					GameObject Go = GameObject.Find ("ForSound");
					BGSound Script = Go.GetComponent<BGSound> ();
					Script.Air_Strick_Blast_SoundEffect ();
					Script.Plan_Run_Stop ();
					GameObject P = Instantiate (Blast_Plan, transform.position, transform.rotation) as GameObject;
					Destroy (this.gameObject);
				}
			} else if (PlayerPrefs.GetInt ("Player_Gun") == 3) {
				GameObject Go = GameObject.Find ("ForSound");
				BGSound Script = Go.GetComponent<BGSound> ();
				Script.Air_Strick_Blast_SoundEffect ();
				Script.Plan_Run_Stop ();
				GameObject P = Instantiate (Blast_Plan, transform.position, transform.rotation) as GameObject;
				Destroy (this.gameObject);
			}
		}
	}
	/// <summary>
	/// Runs for the plane's whole life, so each light is on for one second and off for the next.
	/// </summary>
	IEnumerator PlanLight()
	{
		while (true)
		{
			Red.enabled = true;
			Blue.enabled = false;
			yield return new WaitForSeconds(1);
			Red.enabled = false;
			Blue.enabled = true;
			yield return new WaitForSeconds(1);
		}
	}
}

/*
 * Flies toward the player's horizontal position while keeping its own height, turns to face the
 * player, blinks two lights and counts bullet hits until it is destroyed with a blast effect.
 * Update drives the movement and engine sound from the distance to the object tagged Player.
 * OnCollisionEnter counts hits, and the light coroutine runs until the object is gone.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Run_Helicopter: MonoBehaviour {

	// Use this for initialization
	void Start () {
		Player = GameObject.FindWithTag("Player").transform;
		StartCoroutine("HelicopterLight");
	}
	
	// Update is called once per frame
	void Update () {
		
		

		Vector3 lookPos = new Vector3( Player.position.x, transform.position.y, Player.position.z) - transform.position;
		Quaternion walkingRotation  = Quaternion.LookRotation(lookPos);
		transform.rotation = Quaternion.Slerp(transform.rotation, walkingRotation, Time.deltaTime * 1f);

		Vector3 updatedPosition = new Vector3( Player.position.x, transform.position.y, Player.position.z);
		transform.position = Vector3.MoveTowards(transform.position, updatedPosition, Time.deltaTime * MoveSpeed );

		// The distance is measured in 3D, but movement keeps this object's height, so the distance
		// never drops below the height gap to the player.
		PlayerDistance = Vector3.Distance (Player.transform.position, transform.position);

		// H makes HeliSoundPlay run once each time the object enters the 80-unit range. Outside
		// that range the sound is stopped every frame and H is re-armed.
		if(PlayerDistance < 80){
			if(H){
				GameObject Go = GameObject.Find("ForSound");
				BGSound Script = Go.GetComponent<BGSound>();
				Script.HeliSoundPlay();
				H = false;
			}
		}else{
			H = true;
			GameObject Go = GameObject.Find("ForSound");
			BGSound Script = Go.GetComponent<BGSound>();
			
			Script.HeliSoundStop();
		}

		// Order matters here. Between 15 and 50 units, MoveSpeed is set to 0 here and then back to
		// 4 below, so the object keeps closing in: at 30 units it ends at 4, and at 10 units it
		// ends at 0. Within 50 units it also pitches toward a point at y = -3 under the player.
		if(PlayerDistance < 50){
			
			
			MoveSpeed = 0;
			Vector3 AttackPos = new Vector3( Player.position.x, -3, Player.position.z);
			Quaternion AttackRotation  = Quaternion.LookRotation(AttackPos - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, AttackRotation, Time.deltaTime * 2);

		}
		if(PlayerDistance > 15){
			MoveSpeed = 4;
		}

	}

	private Transform Player;
	private float PlayerDistance;
	private Vector3 HelicopterPosition;
	public GameObject Blast_Helicopter;
	private int MoveSpeed;
	public Light Red;
	public Light Blue;

	private int Ak_47_to_Hit = 4;
	private int Sniper_to_Hit = 2;
	private int Machine_to_Hit = 10;
	private bool H = true;

	
	void OnCollisionEnter(Collision col){

		if(col.gameObject.tag == "Bullet"){

				// The hits needed depend on the PlayerPrefs key Player_Gun: 0 needs 4, 1 needs 2,
				// 2 needs 10 and 3 destroys on the first hit. Any other value ignores the bullet,
				// and each counter is kept separately per instance.
				if(PlayerPrefs.GetInt("Player_Gun") == 0){

						Ak_47_to_Hit -- ;
						if (Ak_47_to_Hit == 0){

								GameObject Go = GameObject.Find("ForSound");
								BGSound Script = Go.GetComponent<BGSound>();
								Script.HeliSoundStop();
								Script.Air_Strick_Blast_SoundEffect();
								GameObject Blast = Instantiate(Blast_Helicopter, transform.position, transform.rotation) as GameObject;
								Destroy(this.gameObject);
						}
				}else if(PlayerPrefs.GetInt("Player_Gun") == 1){

						Sniper_to_Hit -- ;
						if (Sniper_to_Hit == 0){

							GameObject Go = GameObject.Find("ForSound");
							BGSound Script = Go.GetComponent<BGSound>();
							Script.HeliSoundStop();
							Script.Air_Strick_Blast_SoundEffect();
							GameObject Blast = Instantiate(Blast_Helicopter, transform.position, transform.rotation) as GameObject;
							Destroy(this.gameObject);
						}

				}else if(PlayerPrefs.GetInt("Player_Gun") == 2){

						Machine_to_Hit -- ;
						if (Machine_to_Hit == 0){

							GameObject Go = GameObject.Find("ForSound");
							BGSound Script = Go.GetComponent<BGSound>();
							Script.HeliSoundStop();
							Script.Air_Strick_Blast_SoundEffect();

							GameObject Blast = Instantiate(Blast_Helicopter, transform.position, transform.rotation) as GameObject;
							Destroy(this.gameObject);
						}
				}else if(PlayerPrefs.GetInt("Player_Gun") == 3){
						
					    GameObject Go = GameObject.Find("ForSound");
						BGSound Script = Go.GetComponent<BGSound>();
						Script.HeliSoundStop();
						Script.Air_Strick_Blast_SoundEffect();

						GameObject Blast = Instantiate(Blast_Helicopter, transform.position, transform.rotation) as GameObject;
						Destroy(this.gameObject);
				}
		}	

	}




	//for Helicopter Light


	IEnumerator HelicopterLight(){
			while(true){
				// Swaps the red and blue lights every second; Unity stops the coroutine when the
				// object is destroyed.
				Red.enabled = true;
				Blue.enabled = false;
				yield return new WaitForSeconds(1);
				Red.enabled = false;
				Blue.enabled = true;
				yield return new WaitForSeconds(1);
		}
	}

}

/*
 * Fires a physics bullet forward from this object whenever the object tagged Player is within 35
 * units. Each shot also plays a fire sound through the BGSound component on the ForSound object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Shot_Midal_Bullet_Helicopter1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Player = GameObject.FindWithTag("Player").transform;
		
	}
	
	// Update is called once per frame
	void Update () {
			PlayerDistance = Vector3.Distance (Player.transform.position, transform.position);
			if(PlayerDistance < 35 ){
				if(FireTime ==0){
							StartCoroutine("GoBullet");
				}		
			}
	}
	public GameObject Bullet_1;
	private int FireTime;

	private Transform Player;
	private float PlayerDistance;
	private Vector3 HelicopterPosition;
	private int Speed = 100;

	IEnumerator GoBullet(){

		GameObject Go = GameObject.Find("ForSound");
										BGSound Script = Go.GetComponent<BGSound>();
										
										Script.Helicopter_Bullet_Fire_SoundEffect();

		GameObject SpanBullet = Instantiate(Bullet_1, transform.position, transform.rotation) as GameObject;
		SpanBullet.GetComponent<Rigidbody>().AddForce(SpanBullet.transform.forward * Speed);
		FireTime = 1;
		// The 0.1 s wait allows up to 10 shots per second, and each shot repeats the ForSound
		// lookup and the sound call.
		yield return new WaitForSeconds(.1f);
		FireTime = 0;
	}
}

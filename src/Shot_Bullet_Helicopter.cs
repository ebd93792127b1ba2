/*
 * Fires a physics bullet forward from this object's own position and rotation whenever the object
 * tagged Player is within 35 units, at most once every 0.3 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Shot_Bullet_Helicopter : MonoBehaviour {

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
	/// <summary>
	/// Set to 1 before the coroutine's first yield, so Update cannot start another shot until the
	/// wait ends.
	/// </summary>
	private int FireTime;

	private Transform Player;
	private float PlayerDistance;
	private Vector3 HelicopterPosition;
	private int Speed = 100;

	IEnumerator GoBullet(){
		GameObject SpanBullet = Instantiate(Bullet_1, transform.position, transform.rotation) as GameObject;
		SpanBullet.GetComponent<Rigidbody>().AddForce(SpanBullet.transform.forward * Speed);
		FireTime = 1;
		yield return new WaitForSeconds(.3f);
		FireTime = 0;
	}
}

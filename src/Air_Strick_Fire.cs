/*
 * Aims and fires rockets for an on-screen air-strike button. Update steps Random_Pos by one each
 * frame, wrapping from 6 back to 0, and turns the object toward that point, so its facing cycles
 * through the seven points. BT_Fire_Air_Strick picks a point and a rocket count, disables the
 * button, and starts two coroutines. One fires rockets along the current facing, three seconds
 * apart. The other re-enables the button after ten seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Air_Strick_Fire : MonoBehaviour {
	public Transform[] Air_Strick_Fire_Point;
	int Fire=1;
	int FireTime;
	int Random_Pos;
	int Total_Fire;
	public GameObject Rocket;
	public RawImage Air_Strick_Fire_Button;

	int Speed=50;
	void Start () {
		// The inspector array must have at least seven slots, and each named object must exist in
		// the scene, or these assignments throw.
		Air_Strick_Fire_Point[0] = GameObject.Find ("Air_Point_1").transform;
		Air_Strick_Fire_Point[1] = GameObject.Find ("Air_Point_2").transform;
		Air_Strick_Fire_Point[2] = GameObject.Find ("Air_Point_3").transform;
		Air_Strick_Fire_Point[3] = GameObject.Find ("Air_Point_4").transform;
		Air_Strick_Fire_Point[4] = GameObject.Find ("Air_Point_5").transform;
		Air_Strick_Fire_Point[5] = GameObject.Find ("Air_Point_6").transform;
		Air_Strick_Fire_Point[6] = GameObject.Find ("Air_Point_7").transform;

	}
	
	// Update is called once per frame
	void Update ()
	{
		Random_Pos++;
		if (Random_Pos >6) {
			Random_Pos=0;
		}
		transform.LookAt (Air_Strick_Fire_Point[Random_Pos]);
	}
	public void BT_Fire_Air_Strick(){
		Random_Pos = Random.Range (0, Air_Strick_Fire_Point.Length);
		// Int Random.Range excludes its upper bound, so this gives 1, 2 or 3 rockets.
		Total_Fire = Random.Range (1, 4);
		Air_Strick_Fire_Button.GetComponent<Button> ().interactable=false;
		StartCoroutine ("Air_Strick_Button_Corotine");
		StartCoroutine ("Shot_Rocket");
	}

	IEnumerator Shot_Rocket(){
		for (int i = 0; i < Total_Fire; i++) {
			GameObject RK = Instantiate (Rocket, transform.position, transform.rotation) as GameObject;
			// Each rocket gets a single push of Speed (50) along its own forward axis, copied from
			// this object's rotation at spawn.
			RK.GetComponent<Rigidbody> ().AddForce (RK.transform.forward * Speed);
			yield return new WaitForSeconds (3);
		}
	}
	IEnumerator Air_Strick_Button_Corotine(){
		
		yield return new WaitForSeconds (10);
		Air_Strick_Fire_Button.GetComponent<Button> ().interactable=true;
	}
}

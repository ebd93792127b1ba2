/*
 * Each NormalCamera call flips IsZoomed and sets this camera's field of view from one Lerp step.
 * At a deltaTime of 0.02, t is 0.004, giving about 40.08 or 59.92.
 */
using UnityEngine;

public class Terrorist_Level_Zoom_Scope_Script : MonoBehaviour {


	public Camera FirstCamera;
	public bool IsZoomed;
	// Use this for initialization
	void Start () {
	
	}
	
	public void NormalCamera(){
		if (IsZoomed == false) {
			IsZoomed = true;
			GetComponent<Camera>().fieldOfView =Mathf.Lerp (40, 60, Time.deltaTime*0.2f);
		}
		else {
			IsZoomed = false;
			GetComponent<Camera>().fieldOfView = Mathf.Lerp (60, 40, Time.deltaTime*0.2f);
		}
	}
}

using UnityEngine;

public class Span_Character : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	//for Character
	public GameObject Character_1;
}

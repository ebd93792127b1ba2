using UnityEngine;

public class rotatefan : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Rotates about local Z by deltaTime times 1e9 degrees each frame.
		transform.Rotate (0,0, Time.deltaTime*100000*10000);
}
}

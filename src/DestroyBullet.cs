using UnityEngine;

public class DestroyBullet : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Calling this every frame reschedules the destroy each time, but the bullet is still
		// removed once two seconds have passed.
		Destroy (gameObject,2f);

	}
}

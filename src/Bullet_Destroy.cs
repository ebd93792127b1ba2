using UnityEngine;

public class Bullet_Destroy : MonoBehaviour {

	/// <summary>
	/// The bullet is removed when it touches an ENEMY-tagged trigger, or 3 seconds after its first
	/// frame.
	/// </summary>
	void OnTriggerEnter (Collider other){
		if (other.gameObject.tag == "ENEMY") {
			Destroy (this.gameObject);
		}
	}
	// Update is called once per frame
	void Update () {
		Destroy (this.gameObject, 3);
	}
}

/*
 * Destroys this bullet when it collides with an object tagged Player, dust, wood or metal; any
 * other collision leaves it in place.
 */
using UnityEngine;

public class Helicopter_Bullet : MonoBehaviour {
	void OnCollisionEnter (Collision col){
		if (col.gameObject.tag == "Player" ||col.gameObject.tag == "dust"||col.gameObject.tag == "wood"|| col.gameObject.tag == "metal" ||col.gameObject.tag == "Player") {
			Destroy (this.gameObject);
		}
	}
}

/*
 * Explodes the rocket on hitting an object tagged dust, wood, ENEMY, Player or Untagged. It spawns
 * a blast effect that is removed after three seconds and plays the blast sound. It then pushes
 * every rigidbody within explosionRadius away from the impact and lowers the player's stored
 * health for each Player collider in range. Finally the rocket destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class Plan_Roket_Destroy : MonoBehaviour {

	public GameObject Roket_Blast;
	public float explosionRadius;
	public float explosionPower;
	public float explosionDamage;
	public AudioClip Roket_Blast_Sound;
	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "dust" || col.gameObject.tag == "wood" ||  col.gameObject.tag == "ENEMY" || col.gameObject.tag == "Player"|| col.gameObject.tag == "Untagged") {
			GameObject RB = Instantiate (Roket_Blast, transform.position, transform.rotation) as GameObject;
			Destroy (RB, 3);
			AudioSource.PlayClipAtPoint (Roket_Blast_Sound,transform.position);
			Vector3 explosionPos = transform.position;
			Collider[] colliders = Physics.OverlapSphere (explosionPos, explosionRadius);
			foreach (Collider hit in colliders) {
				Vector3 closestPoint = hit.ClosestPointOnBounds (explosionPos);
				float distance = Vector3.Distance (closestPoint, explosionPos);
				// Falls linearly from 1 at the centre to 0 at the radius edge; with a radius of 10
				// and a distance of 4 it gives 0.6, which is then scaled by explosionDamage.
				float hitPoints = 1.0f - Mathf.Clamp01 (distance / explosionRadius);
				hitPoints *= explosionDamage;
			}
			colliders = Physics.OverlapSphere (explosionPos, explosionRadius);
			foreach (Collider hit in colliders) {
				if (hit.GetComponent<Rigidbody> ()) {
					// The final 3.0 is the upward modifier, which lifts the force's origin so hit
					// bodies are thrown upward as well as outward.
					hit.GetComponent<Rigidbody> ().AddExplosionForce (explosionPower, explosionPos, explosionRadius, 3.0F);
				}
				if (hit.gameObject.tag == "Player") {
					// Health is kept in PlayerPrefs as a 0–1 fraction that also drives the blood
					// bar's fillAmount: 0.3 becomes 0.2. Each Player-tagged collider in range
					// takes off another 0.1.
					float Fire = PlayerPrefs.GetFloat ("Player_Blood");
					Fire -= 0.1f;
					PlayerPrefs.SetFloat ("Player_Blood", Fire);
					GameObject Blood = GameObject.Find ("PlayArea Canvas/Player Blood/Blood Image");
					Blood.GetComponent<Image> ().fillAmount = Fire;
					// At zero or below, the GameOver coroutine is started on the Play_Area
					// component of the object named Main Player.
					if (Blood.GetComponent<Image> ().fillAmount <= 0) {
						GameObject P1 = GameObject.Find ("Main Player");
						Play_Area P2 = P1.GetComponent<Play_Area> ();
						P2.StartCoroutine ("GameOver");

					}

				}
			}
			Destroy (this.gameObject);
		}
	}
}

/*
 * Turns a rocket projectile's collision into an explosion. On certain surface tags it spawns a
 * blast effect and plays a blast sound. On every collision it then pushes each rigidbody within
 * explosionRadius, disables tanks, kills and counts enemies, and destroys the projectile.
 */
using UnityEngine;



public class RPG_Ammo_Fire_Partical_Effect : MonoBehaviour {

	public GameObject RPG_Blst_Effect;

	public float explosionRadius;

	public float explosionPower;

	public float explosionDamage;



	void OnCollisionEnter ( Collision col ) {

		if ( col.gameObject.tag == "dust" || col.gameObject.tag == "Road" || col.gameObject.tag == "wood" || col.gameObject.tag == "ENEMY" || col.gameObject.tag == "Untagged" || col.gameObject.tag == "metal"){

			// The blast effect is spawned only for these tags, but the force and kill logic below
			// runs for any tag; the effect clone is removed after three seconds.
			GameObject G1 = Instantiate ( RPG_Blst_Effect, transform.position, transform.rotation) as GameObject;


			//sound
			GameObject audioo = GameObject.Find ("ForSound");
			// This needs a scene object named "ForSound" that carries a BGSound component.
			BGSound Pp = audioo.GetComponent<BGSound> ();
			Pp.Air_Strick_Blast_SoundEffect ();

			Destroy ( G1, 3f );

		}


		// Explosion damage
		Vector3 explosionPos = transform.position;
		Collider[] colliders = Physics.OverlapSphere(explosionPos, explosionRadius);
		foreach (Collider hit in colliders) {
			Vector3 closestPoint = hit.ClosestPointOnBounds(explosionPos);
			float distance = Vector3.Distance(closestPoint, explosionPos);

			// Damage falls off linearly to zero at the radius edge, for example radius 10,
			// distance 4 and damage 50 give (1 - 0.4) * 50 = 30.
			float hitPoints = 1.0f - Mathf.Clamp01(distance / explosionRadius);
			hitPoints *= explosionDamage;
		}

		colliders = Physics.OverlapSphere(explosionPos, explosionRadius);
		foreach (Collider hit in colliders) {
			if (hit.GetComponent<Rigidbody>())
				hit.GetComponent<Rigidbody>().AddExplosionForce(explosionPower, explosionPos, explosionRadius, 1.0f);

			// A tank is not destroyed; it shows its AAG object and has its firing, walking and top
			// effect scripts switched off.
			if (hit.gameObject.tag == "Tank") {
				hit.gameObject.GetComponent<CharacterWalking> ().AAG.SetActive (true);
				hit.gameObject.GetComponentInChildren<Tank_Fire_Script> ().enabled = false;
				hit.gameObject.GetComponent<CharacterWalking> ().enabled = false;
				hit.gameObject.GetComponent<Tank_Fire_TopGolo_Patrical_Effect> ().enabled = false;
			}

			if (hit.gameObject.tag == "ENEMY" && hit.enabled) {

				hit.gameObject.GetComponent<Animation> ().Stop ();
				hit.gameObject.GetComponent<Animation> ().Play ("Death_Animation");
				// This turns off the dying enemy's box colliders, so they stop colliding while the
				// death animation plays.
				foreach (BoxCollider box in hit.GetComponentsInChildren<BoxCollider> ()) box.enabled = false;

				// Only the first movement script found is stopped, and its agent speed is set to
				// zero so the enemy halts in place.
				if (hit.gameObject.GetComponent<Terrorist_Floar> ()) {
					hit.gameObject.GetComponent<Terrorist_Floar> ().enabled = false;
					hit.gameObject.GetComponent<Terrorist_Floar> ().Agent.speed = 0f;
				} else if (hit.gameObject.GetComponent<Follow_Terrorist_Script> ()) {
					hit.gameObject.GetComponent<Follow_Terrorist_Script> ().enabled = false;
					hit.gameObject.GetComponent<Follow_Terrorist_Script> ().Agent.speed = 0f;
				}else if (hit.gameObject.GetComponent<Terrorist_Movement> ()) {
					hit.gameObject.GetComponent<Terrorist_Movement> ().enabled = false;
					hit.gameObject.GetComponent<Terrorist_Movement> ().Agent.speed = 0f;
				}


				GameObject Player = GameObject.Find ("Main Player");
				Play_Area h = Player.GetComponent<Play_Area> ();

				// Count and Check run once for each enemy killed by this blast.
				h.Count ();
				h.Check ();

				Destroy (hit.gameObject, 2f);
			}
		}

		// The projectile is removed after every collision, whatever it hit.
		Destroy ( gameObject );
		
	}
}

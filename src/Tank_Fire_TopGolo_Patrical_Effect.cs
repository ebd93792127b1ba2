/*
 * On hitting an object tagged "dust" or "Road", spawns a blast effect and sound, then destroys
 * itself. It pushes each Rigidbody within explosionRadius and takes 0.25 off "Player_Blood" for a
 * Player in range. The blood value drives a UI fill image. At zero, it spawns a hit effect and
 * starts GameOver on the Play_Area of "Main Player".
 */
using UnityEngine;

public class Tank_Fire_TopGolo_Patrical_Effect : MonoBehaviour
{
	public GameObject TopGolo_Blast;
	public float explosionRadius;
	public float explosionPower;
	public float explosionDamage;
	public GameObject Enemy_Hit_Effect;
	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "dust" || col.gameObject.tag == "Road")
		{
			GameObject Ss = Instantiate(TopGolo_Blast, transform.position, transform. rotation) as GameObject;
			GameObject S = GameObject.Find("ForSound");
			BGSound SF = S.GetComponent<BGSound>();
			SF.Air_Strick_Blast_SoundEffect();
			Destroy(Ss, 5f);
			Vector3 explosionPos = transform.position;
			Collider[] colliders = Physics.OverlapSphere(explosionPos, explosionRadius);
			foreach (Collider hit in colliders)
			{
				Vector3 closestPoint = hit.ClosestPointOnBounds(explosionPos);
				float distance = Vector3.Distance(closestPoint, explosionPos);
				// Falloff runs from 1 at the centre to 0 at the radius. For example, radius 10 and
				// distance 4 give 0.6, which is then multiplied by explosionDamage.
				float hitPoints = 1.0f - Mathf.Clamp01(distance / explosionRadius);
				hitPoints *= explosionDamage;
			}
			colliders = Physics.OverlapSphere(explosionPos, explosionRadius);
			foreach (Collider hit in colliders)
			{
				if (hit.GetComponent<Rigidbody>())
				{
					// The upwards modifier of 3 adds lift to the push.
					hit.GetComponent<Rigidbody>().AddExplosionForce(explosionPower, explosionPos, explosionRadius, 3.0f);

				}
				if (hit.gameObject.tag == "Player")
				{
					float GG = PlayerPrefs.GetFloat("Player_Blood");
					// Starting from 1, four blasts bring the value to 0. Image.fillAmount clamps
					// to 0 to 1, so a negative stored value reads as 0 and passes the check below.
					GG -= 0.25f;
					PlayerPrefs.SetFloat("Player_Blood", GG);
					GameObject Gbb = GameObject.Find("PlayArea Canvas/Player Blood/Blood Image");
					Gbb.GetComponent<UnityEngine.UI.Image>().fillAmount = GG;
					if (Gbb.GetComponent<UnityEngine.UI.Image>().fillAmount <= 0)
					{
						GameObject Gu = Instantiate(Enemy_Hit_Effect, hit.gameObject.transform.position, hit.gameObject.transform.rotation) as GameObject;
						GameObject I = GameObject.Find("Main Player");
						Play_Area PP = I.GetComponent<Play_Area>();
						PP.StartCoroutine("GameOver");
					}
				}
			}
			Destroy(this.gameObject);
		}

	}
}

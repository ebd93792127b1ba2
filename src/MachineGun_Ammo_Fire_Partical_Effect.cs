/*
 * On hitting an object tagged "dust", "Road", "wood" or "Untagged", this projectile pushes every
 * Rigidbody within explosionRadius outward and then removes itself.
 */
using UnityEngine;

public class MachineGun_Ammo_Fire_Partical_Effect : MonoBehaviour {

	public float	explosionRadius;
	public float	explosionPower;
	public float	explosionDamage;


    private void OnCollisionEnter(Collision col)
    {
        // Collisions with other tags leave the projectile in place and apply no force.
        if(col.gameObject.tag=="dust" || col.gameObject.tag == "Road" || col.gameObject.tag == "wood" || col.gameObject.tag=="Untagged")
        {


            Vector3 explosionPos = transform.position;

            Collider[] colliders = Physics.OverlapSphere(explosionPos, explosionRadius);

            colliders = Physics.OverlapSphere(explosionPos, explosionRadius);

            foreach (Collider hit in colliders)
            {
                if (hit.GetComponent<Rigidbody>())
                {
                    // The 1.0 upwards modifier makes bodies lift slightly as well as move away
                    // from the impact point.
                    hit.GetComponent<Rigidbody>().AddExplosionForce(explosionPower, explosionPos, explosionRadius, 1.0f);
                }
            }
            Destroy(gameObject);
        }

    }
   
}

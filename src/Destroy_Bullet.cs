using UnityEngine;
/// <summary>
/// This script only helps for destroy bullet when effect complete
/// </summary>
public class Destroy_Bullet : MonoBehaviour
{
    void OnCollisionEnter(Collision Col)
    {
        // Bullets hitting anything with another tag stay in the scene.
        if(Col.gameObject.tag == "Player" || Col.gameObject.tag == "dust" || Col.gameObject.tag == "wood" || Col.gameObject.tag == "metal")
        {
            Destroy(this.gameObject);
        }
    }
}

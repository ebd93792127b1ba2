/*
 * Spins a pickup in place, and when a Player-tagged collider enters it, sets the stored RPG ammo
 * to 3, shows that on the HUD, plays a sound and removes itself.
 */
using UnityEngine;

using UnityEngine.UI;



public class RPG_Ammo_Get_Script : MonoBehaviour {


	// Update is called once per frame
	void Update () {
		transform.Rotate ( new Vector3 ( 0.0f, Time.deltaTime * 20f, 0.0f) );
	}

	public void OnTriggerEnter ( Collider col ){

		if ( col.gameObject.tag == "Player" ){

			// The value is set rather than added, so ammo is always exactly 3 after pickup.
			PlayerPrefs.SetInt ( "RPG_Ammo", 3 );

			GameObject s = GameObject.Find ("PlayArea Canvas/BT_Bullet Fire/RPG_Ammo_Text");
			s.GetComponent<Text>().text = PlayerPrefs.GetInt("RPG_Ammo").ToString ();

			//sound
			GameObject audioo = GameObject.Find ("ForSound");
			BGSound Pp = audioo.GetComponent<BGSound> ();
			Pp.Coin_Get_SoundEffect ();

			Destroy ( gameObject );
		}
	}

}

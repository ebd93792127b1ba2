/*
 * Handles a hit on a character's head collider. When any collision starts, it reads the saved
 * "Player_Gun" setting and, for values 0 to 3, runs one kill sequence on the Terrorist_Movement
 * found on this object or a parent. The sequence disables colliders and firing, shows the headshot
 * effects and sounds, updates the Play_Area component on "Main Player", and then starts the
 * parent's death animation and removal coroutine. The four branches run the same steps in the same
 * order, except that value 3 spawns no blood effect, and any other gun value does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

using System;

/// <summary>
/// Carries no data: the constructor takes a Type and discards it, so the attribute only marks
/// whatever it is applied to.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    public MonoPInvokeCallbackAttribute(Type type)
    { }
}
/// <summary>
/// Each GetComponentInParent call below searches from this object upward and returns null when no
/// Terrorist_Movement is found, in which case the following member access throws and the rest of
/// the sequence is skipped.
/// </summary>
public class Ground_Character_Head_Shot : MonoBehaviour {
	/// <summary>
	/// Selects which BGSound death effect plays: 1 to 6 map to the Terrorist_1 to Terrorist_6
	/// methods, and any other value, including the default 0, plays no death sound.
	/// </summary>
	public int MyDeathSound;
	/// <summary>
	/// The col argument is never read, so contact with any collider triggers the kill;
	/// PlayerPrefs.GetInt returns 0 when the "Player_Gun" key is absent, so a missing key takes the
	/// first branch.
	/// </summary>
	void OnCollisionEnter(Collision col){
		if (PlayerPrefs.GetInt ("Player_Gun") == 0) {
		// Disabling the head collider and the parent's body collider first stops further collision
		// callbacks from them, so later contacts during the death animation do not rerun the kill
		// sequence.
		GetComponent<BoxCollider>().enabled = false;
		GetComponentInParent<Terrorist_Movement> ().GetComponent<BoxCollider>().enabled = false;
		// Flags on the parent Terrorist_Movement are set to 1 here; Termineter is set only when
		// that component's WhoI is 1.
		GetComponentInParent<Terrorist_Movement> ().StopFire = 1;

		if (GetComponentInParent<Terrorist_Movement> ().WhoI == 1) {
			GetComponentInParent<Terrorist_Movement> ().Termineter = 1;
		}

		// Loads the "Enemy Blood" asset from a Resources folder and places a copy at the head's
		// position with no rotation; the cast requires the asset to be a GameObject, and the delay
		// of 3 removes the copy three seconds later.
		GameObject xGenEeebubble2 = (GameObject)Instantiate(Resources.Load("Enemy Blood"), transform.position, Quaternion.identity); 
		Destroy(xGenEeebubble2,3);
		// GameObject.Find returns only active objects; if "ForSound" or its BGSound is missing,
		// the null access throws and the score calls and death animation never run, while the
		// colliders stay disabled.
		GameObject ForSoundManager = GameObject.Find ("ForSound");
		BGSound ForSound = ForSoundManager.GetComponent<BGSound>();
		ForSound.HeadShot_Sound_Effect ();

		// The slash-separated name is a hierarchy path, so the image must be a child named "Head
		// Shot Image" under "PlayArea Canvas"; enabling the RawImage makes it visible, and the
		// named clip must exist on its Animation component.
		GameObject HeadShotImageRawimage = GameObject.Find ("PlayArea Canvas/Head Shot Image");
		HeadShotImageRawimage.GetComponent<RawImage>().enabled = true;
		HeadShotImageRawimage.GetComponent<Animation> ().Play ("Head Sort Animation");


		// Only one of the six calls runs per hit; each case repeats the "ForSound" lookup instead
		// of reusing the BGSound fetched above.
		if (MyDeathSound == 1) {
			GameObject ForSound1Manager = GameObject.Find ("ForSound");
			BGSound ForSound11 = ForSound1Manager.GetComponent<BGSound>();
			ForSound11.Terrorist_1_Death_SoundEffect ();
		} else if (MyDeathSound == 2) {
			GameObject ForSound2Manager = GameObject.Find ("ForSound");
			BGSound ForSound22 = ForSound2Manager.GetComponent<BGSound>();
			ForSound22.Terrorist_2_Death_SoundEffect ();
		} else if (MyDeathSound == 3) {
			GameObject ForSound3Manager = GameObject.Find ("ForSound");
			BGSound ForSound33 = ForSound3Manager.GetComponent<BGSound>();
			ForSound33.Terrorist_3_Death_SoundEffect ();
		} else if (MyDeathSound == 4) {
			GameObject ForSound4Manager = GameObject.Find ("ForSound");
			BGSound ForSound44 = ForSound4Manager.GetComponent<BGSound>();
			ForSound44.Terrorist_4_Death_SoundEffect ();
		} else if (MyDeathSound == 5) {
			GameObject ForSound5Manager = GameObject.Find ("ForSound");
			BGSound ForSound55 = ForSound5Manager.GetComponent<BGSound>();
			ForSound55.Terrorist_5_Death_SoundEffect ();
		} else if (MyDeathSound == 6) {
			GameObject ForSound6Manager = GameObject.Find ("ForSound");
			BGSound ForSound66 = ForSound6Manager.GetComponent<BGSound>();
			ForSound66.Terrorist_6_Death_SoundEffect ();
		}
		// The five Play_Area calls run in this fixed order after the effects, once per kill, since
		// the disabled colliders keep this method from firing again for the same head.
		GameObject PlayArea = GameObject.Find ("Main Player");
		Play_Area PlayArea1 = PlayArea.GetComponent<Play_Area> ();
		
		PlayArea1.New_Follow_Charecter_Span();
		
		PlayArea1.Ground ();
		
		PlayArea1.Head_Count ();
		
		PlayArea1.Count ();
		
		PlayArea1.Check ();

		// The parent's death clip plays, and its Agent speed is set to 0 to halt movement. The
		// coroutine is started by name on the Terrorist_Movement itself, so it runs on that
		// component and must exist there under exactly this name.
		GetComponentInParent<Terrorist_Movement> ().Terrorist_Death_Aniamtion.Play ("Death_Animation");
		GetComponentInParent<Terrorist_Movement> ().Agent.speed = 0;
		GetComponentInParent<Terrorist_Movement> ().StartCoroutine ("Destroy_Terrorist");
		} else if (PlayerPrefs.GetInt ("Player_Gun") == 1) {
			GetComponent<BoxCollider>().enabled = false;
			GetComponentInParent<Terrorist_Movement> ().GetComponent<BoxCollider>().enabled = false;
			GetComponentInParent<Terrorist_Movement> ().StopFire = 1;
			
			if (GetComponentInParent<Terrorist_Movement> ().WhoI == 1) {
				GetComponentInParent<Terrorist_Movement> ().Termineter = 1;
			}
			
			GameObject xGenEeebubble3 = (GameObject)Instantiate(Resources.Load("Enemy Blood"), transform.position, Quaternion.identity); 
			Destroy(xGenEeebubble3,3);
			GameObject ForSoundManager = GameObject.Find ("ForSound");
			BGSound ForSound = ForSoundManager.GetComponent<BGSound>();
			ForSound.HeadShot_Sound_Effect ();
			
			GameObject HeadShotImageRawimage = GameObject.Find ("PlayArea Canvas/Head Shot Image");
			HeadShotImageRawimage.GetComponent<RawImage>().enabled = true;
			HeadShotImageRawimage.GetComponent<Animation> ().Play ("Head Sort Animation");
			
			
			// Death sound choice repeats the MyDeathSound mapping from the first branch.
			if (MyDeathSound == 1) {
				GameObject ForSound1Manager = GameObject.Find ("ForSound");
				BGSound ForSound11 = ForSound1Manager.GetComponent<BGSound>();
				ForSound11.Terrorist_1_Death_SoundEffect ();
			} else if (MyDeathSound == 2) {
				GameObject ForSound2Manager = GameObject.Find ("ForSound");
				BGSound ForSound22 = ForSound2Manager.GetComponent<BGSound>();
				ForSound22.Terrorist_2_Death_SoundEffect ();
			} else if (MyDeathSound == 3) {
				GameObject ForSound3Manager = GameObject.Find ("ForSound");
				BGSound ForSound33 = ForSound3Manager.GetComponent<BGSound>();
				ForSound33.Terrorist_3_Death_SoundEffect ();
			} else if (MyDeathSound == 4) {
				GameObject ForSound4Manager = GameObject.Find ("ForSound");
				BGSound ForSound44 = ForSound4Manager.GetComponent<BGSound>();
				ForSound44.Terrorist_4_Death_SoundEffect ();
			} else if (MyDeathSound == 5) {
				GameObject ForSound5Manager = GameObject.Find ("ForSound");
				BGSound ForSound55 = ForSound5Manager.GetComponent<BGSound>();
				ForSound55.Terrorist_5_Death_SoundEffect ();
			} else if (MyDeathSound == 6) {
				GameObject ForSound6Manager = GameObject.Find ("ForSound");
				BGSound ForSound66 = ForSound6Manager.GetComponent<BGSound>();
				ForSound66.Terrorist_6_Death_SoundEffect ();
			}
			// Play_Area is looked up and updated exactly as in the first branch.
			GameObject PlayArea = GameObject.Find ("Main Player");
			Play_Area PlayArea1 = PlayArea.GetComponent<Play_Area> ();
			
			PlayArea1.New_Follow_Charecter_Span();
			
			PlayArea1.Ground ();
			
			PlayArea1.Head_Count ();
			
			PlayArea1.Count ();
			
			PlayArea1.Check ();
			
			GetComponentInParent<Terrorist_Movement> ().Terrorist_Death_Aniamtion.Play ("Death_Animation");
			GetComponentInParent<Terrorist_Movement> ().Agent.speed = 0;
			GetComponentInParent<Terrorist_Movement> ().StartCoroutine ("Destroy_Terrorist");
		} else if (PlayerPrefs.GetInt ("Player_Gun") == 2) {
			GetComponent<BoxCollider>().enabled = false;
			GetComponentInParent<Terrorist_Movement> ().GetComponent<BoxCollider>().enabled = false;
			GetComponentInParent<Terrorist_Movement> ().StopFire = 1;
			
			if (GetComponentInParent<Terrorist_Movement> ().WhoI == 1) {
				GetComponentInParent<Terrorist_Movement> ().Termineter = 1;
			}
			
			// Blood copy is spawned and removed after three seconds, as above.
			GameObject xGenEeebubble4 = (GameObject)Instantiate(Resources.Load("Enemy Blood"), transform.position, Quaternion.identity); 
			Destroy(xGenEeebubble4,3);
			GameObject ForSoundManager = GameObject.Find ("ForSound");
			BGSound ForSound = ForSoundManager.GetComponent<BGSound>();
			ForSound.HeadShot_Sound_Effect ();
			
			GameObject HeadShotImageRawimage = GameObject.Find ("PlayArea Canvas/Head Shot Image");
			HeadShotImageRawimage.GetComponent<RawImage>().enabled = true;
			HeadShotImageRawimage.GetComponent<Animation> ().Play ("Head Sort Animation");
			
			
			if (MyDeathSound == 1) {
				GameObject ForSound1Manager = GameObject.Find ("ForSound");
				BGSound ForSound11 = ForSound1Manager.GetComponent<BGSound>();
				ForSound11.Terrorist_1_Death_SoundEffect ();
			} else if (MyDeathSound == 2) {
				GameObject ForSound2Manager = GameObject.Find ("ForSound");
				BGSound ForSound22 = ForSound2Manager.GetComponent<BGSound>();
				ForSound22.Terrorist_2_Death_SoundEffect ();
			} else if (MyDeathSound == 3) {
				GameObject ForSound3Manager = GameObject.Find ("ForSound");
				BGSound ForSound33 = ForSound3Manager.GetComponent<BGSound>();
				ForSound33.Terrorist_3_Death_SoundEffect ();
			} else if (MyDeathSound == 4) {
				GameObject ForSound4Manager = GameObject.Find ("ForSound");
				BGSound ForSound44 = ForSound4Manager.GetComponent<BGSound>();
				ForSound44.Terrorist_4_Death_SoundEffect ();
			} else if (MyDeathSound == 5) {
				GameObject ForSound5Manager = GameObject.Find ("ForSound");
				BGSound ForSound55 = ForSound5Manager.GetComponent<BGSound>();
				ForSound55.Terrorist_5_Death_SoundEffect ();
			} else if (MyDeathSound == 6) {
				GameObject ForSound6Manager = GameObject.Find ("ForSound");
				BGSound ForSound66 = ForSound6Manager.GetComponent<BGSound>();
				ForSound66.Terrorist_6_Death_SoundEffect ();
			}
			GameObject PlayArea = GameObject.Find ("Main Player");
			Play_Area PlayArea1 = PlayArea.GetComponent<Play_Area> ();
			
			PlayArea1.New_Follow_Charecter_Span();
			
			PlayArea1.Ground ();
			
			PlayArea1.Head_Count ();
			
			PlayArea1.Count ();
			
			PlayArea1.Check ();
			
			GetComponentInParent<Terrorist_Movement> ().Terrorist_Death_Aniamtion.Play ("Death_Animation");
			GetComponentInParent<Terrorist_Movement> ().Agent.speed = 0;
			GetComponentInParent<Terrorist_Movement> ().StartCoroutine ("Destroy_Terrorist");
		} else if (PlayerPrefs.GetInt ("Player_Gun") == 3) {
			GetComponent<BoxCollider>().enabled = false;
			GetComponentInParent<Terrorist_Movement> ().GetComponent<BoxCollider>().enabled = false;
			GetComponentInParent<Terrorist_Movement> ().StopFire = 1;
			
			if (GetComponentInParent<Terrorist_Movement> ().WhoI == 1) {
				GetComponentInParent<Terrorist_Movement> ().Termineter = 1;
			}
			
			// With no blood effect, the headshot sound is the first visible or audible response in
			// this branch.
			GameObject ForSoundManager = GameObject.Find ("ForSound");
			BGSound ForSound = ForSoundManager.GetComponent<BGSound>();
			ForSound.HeadShot_Sound_Effect ();
			
			GameObject HeadShotImageRawimage = GameObject.Find ("PlayArea Canvas/Head Shot Image");
			HeadShotImageRawimage.GetComponent<RawImage>().enabled = true;
			HeadShotImageRawimage.GetComponent<Animation> ().Play ("Head Sort Animation");
			
			
			if (MyDeathSound == 1) {
				GameObject ForSound1Manager = GameObject.Find ("ForSound");
				BGSound ForSound11 = ForSound1Manager.GetComponent<BGSound>();
				ForSound11.Terrorist_1_Death_SoundEffect ();
			} else if (MyDeathSound == 2) {
				GameObject ForSound2Manager = GameObject.Find ("ForSound");
				BGSound ForSound22 = ForSound2Manager.GetComponent<BGSound>();
				ForSound22.Terrorist_2_Death_SoundEffect ();
			} else if (MyDeathSound == 3) {
				GameObject ForSound3Manager = GameObject.Find ("ForSound");
				BGSound ForSound33 = ForSound3Manager.GetComponent<BGSound>();
				ForSound33.Terrorist_3_Death_SoundEffect ();
			} else if (MyDeathSound == 4) {
				GameObject ForSound4Manager = GameObject.Find ("ForSound");
				BGSound ForSound44 = ForSound4Manager.GetComponent<BGSound>();
				ForSound44.Terrorist_4_Death_SoundEffect ();
			} else if (MyDeathSound == 5) {
				GameObject ForSound5Manager = GameObject.Find ("ForSound");
				BGSound ForSound55 = ForSound5Manager.GetComponent<BGSound>();
				ForSound55.Terrorist_5_Death_SoundEffect ();
			} else if (MyDeathSound == 6) {
				GameObject ForSound6Manager = GameObject.Find ("ForSound");
				BGSound ForSound66 = ForSound6Manager.GetComponent<BGSound>();
				ForSound66.Terrorist_6_Death_SoundEffect ();
			}
			// Scoring calls keep the same order as the other branches, so all four gun values
			// update Play_Area identically.
			GameObject PlayArea = GameObject.Find ("Main Player");
			Play_Area PlayArea1 = PlayArea.GetComponent<Play_Area> ();
			
			PlayArea1.New_Follow_Charecter_Span();
			
			PlayArea1.Ground ();
			
			PlayArea1.Head_Count ();
			
			PlayArea1.Count ();
			
			PlayArea1.Check ();
			
			// As in every branch, the removal coroutine starts last, so all Play_Area calls have
			// already finished before it begins.
			GetComponentInParent<Terrorist_Movement> ().Terrorist_Death_Aniamtion.Play ("Death_Animation");
			GetComponentInParent<Terrorist_Movement> ().Agent.speed = 0;
			GetComponentInParent<Terrorist_Movement> ().StartCoroutine ("Destroy_Terrorist");
		}
	}

}

/*
 * Handles a hit on the head collider of an enemy driven by Follow_Terrorist_Script. It turns off
 * the head and parent colliders, sets the parent's Stop flag, shows blood and head-shot feedback,
 * plays a death sound, and runs the four scoring calls on Main Player's Play_Area. The enemy is
 * then halted, animated and handed to its Destroy_Terrorist coroutine. The Player_Gun preference
 * selects among four branches, which differ only in that gun 3 skips the blood effect. Unlike
 * Flour_Charecter_Head_Shot, the death clip comes from a field on this script, and the agent is
 * halted before the clip plays.
 */
using UnityEngine;

/// <summary>
/// Requires a BoxCollider on this object and a Follow_Terrorist_Script on this object or an
/// ancestor.
/// </summary>
public class Follow_Character_Head_Shot : MonoBehaviour
{
		/// <summary>
		/// Values 1 to 6 pick the Terrorist_1 to Terrorist_6 death sounds. Any other value,
		/// including the unset default 0, plays none.
		/// </summary>
		public int MyDeathSound;
		/// <summary>
		/// Must be assigned in the Inspector. If it is left empty, Play throws after scoring has
		/// already run and before Destroy_Terrorist starts.
		/// </summary>
		public Animation Death_Animation;
		/// <summary>
		/// Every collision event on this collider counts as a hit, and the Collision argument is
		/// not inspected.
		/// </summary>
		void OnCollisionEnter (Collision col)
		{
				// A missing Player_Gun key reads as 0 and lands here. A value outside 0 to 3 skips
				// every branch, so the colliders stay on and the next contact calls this again.
				if (PlayerPrefs.GetInt ("Player_Gun") == 0) {
						// Both colliders go off first, because a disabled collider raises no
						// further OnCollisionEnter, which keeps this head from scoring the same
						// enemy twice.
						GetComponent<BoxCollider> ().enabled = false;
						GetComponentInParent<Follow_Terrorist_Script> ().GetComponent<BoxCollider> ().enabled = false;
						// Stop is written as the int 1 on the parent script, and this class never
						// resets it.
						GetComponentInParent<Follow_Terrorist_Script> ().Stop = 1;
						// Needs an Enemy Blood asset in a Resources folder. The copy sits at the
						// head's position with identity rotation and is removed 3 seconds later.
						GameObject bld = (GameObject)Instantiate (Resources.Load ("Enemy Blood"), transform.position, Quaternion.identity);
						Destroy (bld, 3f);
			
						// GameObject.Find returns null when ForSound is missing, and the component
						// call after it then throws, halting the rest of the kill.
						GameObject soundObj = GameObject.Find ("ForSound");
						BGSound soundScr = soundObj.GetComponent<BGSound> ();
						soundScr.HeadShot_Sound_Effect ();
						// The slash makes Find walk from PlayArea Canvas to its child Head Shot
						// Image. On every head shot the image is enabled and its Head Sort
						// Animation clip is played again.
						GameObject ShotImage = GameObject.Find ("PlayArea Canvas/Head Shot Image");
						ShotImage.GetComponent<UnityEngine.UI.RawImage> ().enabled = true;
						ShotImage.GetComponent<Animation> ().Play ("Head Sort Animation");
				
						// Each case finds ForSound again and gets the same BGSound used for the
						// head-shot sound.
						if (MyDeathSound == 1) {
								GameObject soundObj1 = GameObject.Find ("ForSound");
								BGSound soundScr1 = soundObj1.GetComponent<BGSound> ();
								soundScr1.Terrorist_1_Death_SoundEffect ();
						} else if (MyDeathSound == 2) {
								GameObject soundObj1 = GameObject.Find ("ForSound");
								BGSound soundScr1 = soundObj1.GetComponent<BGSound> ();
								soundScr1.Terrorist_2_Death_SoundEffect ();
						} else if (MyDeathSound == 3) {
								GameObject soundObj1 = GameObject.Find ("ForSound");
								BGSound soundScr1 = soundObj1.GetComponent<BGSound> ();
								soundScr1.Terrorist_3_Death_SoundEffect ();
						} else if (MyDeathSound == 4) {
								GameObject soundObj1 = GameObject.Find ("ForSound");
								BGSound soundScr1 = soundObj1.GetComponent<BGSound> ();
								soundScr1.Terrorist_4_Death_SoundEffect ();
						} else if (MyDeathSound == 5) {
								GameObject soundObj1 = GameObject.Find ("ForSound");
								BGSound soundScr1 = soundObj1.GetComponent<BGSound> ();
								soundScr1.Terrorist_5_Death_SoundEffect ();
						} else if (MyDeathSound == 6) {
								GameObject soundObj1 = GameObject.Find ("ForSound");
								BGSound soundScr1 = soundObj1.GetComponent<BGSound> ();
								soundScr1.Terrorist_6_Death_SoundEffect ();
						}
			
			
						//for score system
			
						GameObject MainObj = GameObject.Find ("Main Player");
						// Play_Area is looked up on Main Player at the moment of the hit, and its
						// four methods run in this order in every branch.
						Play_Area MainSecr = MainObj.GetComponent<Play_Area> ();
						MainSecr.New_Follow_Charecter_Span ();
						MainSecr.Head_Count ();
						MainSecr.Count ();
						MainSecr.Check ();
			
						// animation of death
						GetComponentInParent<Follow_Terrorist_Script> ().Agent.speed = 0;
						// This plays the Animation assigned to the field above, not one found on
						// the parent, so that component needs a clip named Death_Animation.
						Death_Animation.Play ("Death_Animation");
						// Starting by name runs Destroy_Terrorist on the parent script's object,
						// which ties the coroutine to that component. The name must match an
						// IEnumerator method there.
						GetComponentInParent<Follow_Terrorist_Script> ().StartCoroutine ("Destroy_Terrorist");
				} else if (PlayerPrefs.GetInt ("Player_Gun") == 1) {
						GetComponent<BoxCollider> ().enabled = false;
						GetComponentInParent<Follow_Terrorist_Script> ().GetComponent<BoxCollider> ().enabled = false;
						GetComponentInParent<Follow_Terrorist_Script> ().Stop = 1;
						GameObject bld = (GameObject)Instantiate (Resources.Load ("Enemy Blood"), transform.position, Quaternion.identity);
						Destroy (bld, 3f);
			
						GameObject soundObj = GameObject.Find ("ForSound");
						BGSound soundScr = soundObj.GetComponent<BGSound> ();
						soundScr.HeadShot_Sound_Effect ();
						GameObject ShotImage = GameObject.Find ("PlayArea Canvas/Head Shot Image");
						ShotImage.GetComponent<UnityEngine.UI.RawImage> ().enabled = true;
						ShotImage.GetComponent<Animation> ().Play ("Head Sort Animation");
				
						if (MyDeathSound == 1) {
								GameObject soundObj1 = GameObject.Find ("ForSound");
								BGSound soundScr1 = soundObj1.GetComponent<BGSound> ();
								soundScr1.Terrorist_1_Death_SoundEffect ();
						} else if (MyDeathSound == 2) {
								GameObject soundObj1 = GameObject.Find ("ForSound");
								BGSound soundScr1 = soundObj1.GetComponent<BGSound> ();
								soundScr1.Terrorist_2_Death_SoundEffect ();
						} else if (MyDeathSound == 3) {
								GameObject soundObj1 = GameObject.Find ("ForSound");
								BGSound soundScr1 = soundObj1.GetComponent<BGSound> ();
								soundScr1.Terrorist_3_Death_SoundEffect ();
						} else if (MyDeathSound == 4) {
								GameObject soundObj1 = GameObject.Find ("ForSound");
								BGSound soundScr1 = soundObj1.GetComponent<BGSound> ();
								soundScr1.Terrorist_4_Death_SoundEffect ();
						} else if (MyDeathSound == 5) {
								GameObject soundObj1 = GameObject.Find ("ForSound");
								BGSound soundScr1 = soundObj1.GetComponent<BGSound> ();
								soundScr1.Terrorist_5_Death_SoundEffect ();
						} else if (MyDeathSound == 6) {
								GameObject soundObj1 = GameObject.Find ("ForSound");
								BGSound soundScr1 = soundObj1.GetComponent<BGSound> ();
								soundScr1.Terrorist_6_Death_SoundEffect ();
						}

			
			
						//for score system
			
						GameObject MainObj = GameObject.Find ("Main Player");
						Play_Area MainSecr = MainObj.GetComponent<Play_Area> ();
						MainSecr.New_Follow_Charecter_Span ();
						MainSecr.Head_Count ();
						MainSecr.Count ();
						MainSecr.Check ();
			
						// animation of death
						GetComponentInParent<Follow_Terrorist_Script> ().Agent.speed = 0;
						Death_Animation.Play ("Death_Animation");
						GetComponentInParent<Follow_Terrorist_Script> ().StartCoroutine ("Destroy_Terrorist");
				} else if (PlayerPrefs.GetInt ("Player_Gun") == 2) {
						GetComponent<BoxCollider> ().enabled = false;
						GetComponentInParent<Follow_Terrorist_Script> ().GetComponent<BoxCollider> ().enabled = false;
						GetComponentInParent<Follow_Terrorist_Script> ().Stop = 1;
						GameObject bld = (GameObject)Instantiate (Resources.Load ("Enemy Blood"), transform.position, Quaternion.identity);
						Destroy (bld, 3f);
			
						GameObject soundObj = GameObject.Find ("ForSound");
						BGSound soundScr = soundObj.GetComponent<BGSound> ();
						soundScr.HeadShot_Sound_Effect ();
						GameObject ShotImage = GameObject.Find ("PlayArea Canvas/Head Shot Image");
						ShotImage.GetComponent<UnityEngine.UI.RawImage> ().enabled = true;
						ShotImage.GetComponent<Animation> ().Play ("Head Sort Animation");
				
						if (MyDeathSound == 1) {
								GameObject soundObj1 = GameObject.Find ("ForSound");
								BGSound soundScr1 = soundObj1.GetComponent<BGSound> ();
								soundScr1.Terrorist_1_Death_SoundEffect ();
						} else if (MyDeathSound == 2) {
								GameObject soundObj1 = GameObject.Find ("ForSound");
								BGSound soundScr1 = soundObj1.GetComponent<BGSound> ();
								soundScr1.Terrorist_2_Death_SoundEffect ();
						} else if (MyDeathSound == 3) {
								GameObject soundObj1 = GameObject.Find ("ForSound");
								BGSound soundScr1 = soundObj1.GetComponent<BGSound> ();
								soundScr1.Terrorist_3_Death_SoundEffect ();
						} else if (MyDeathSound == 4) {
								GameObject soundObj1 = GameObject.Find ("ForSound");
								BGSound soundScr1 = soundObj1.GetComponent<BGSound> ();
								soundScr1.Terrorist_4_Death_SoundEffect ();
						} else if (MyDeathSound == 5) {
								GameObject soundObj1 = GameObject.Find ("ForSound");
								BGSound soundScr1 = soundObj1.GetComponent<BGSound> ();
								soundScr1.Terrorist_5_Death_SoundEffect ();
						} else if (MyDeathSound == 6) {
								GameObject soundObj1 = GameObject.Find ("ForSound");
								BGSound soundScr1 = soundObj1.GetComponent<BGSound> ();
								soundScr1.Terrorist_6_Death_SoundEffect ();
						}

			
			
						//for score system
			
						GameObject MainObj = GameObject.Find ("Main Player");
						Play_Area MainSecr = MainObj.GetComponent<Play_Area> ();
						MainSecr.New_Follow_Charecter_Span ();
						MainSecr.Head_Count ();
						MainSecr.Count ();
						MainSecr.Check ();
			
						// animation of death
						GetComponentInParent<Follow_Terrorist_Script> ().Agent.speed = 0;
						Death_Animation.Play ("Death_Animation");
						GetComponentInParent<Follow_Terrorist_Script> ().StartCoroutine ("Destroy_Terrorist");
				} else if (PlayerPrefs.GetInt ("Player_Gun") == 3) {
						GetComponent<BoxCollider> ().enabled = false;
						GetComponentInParent<Follow_Terrorist_Script> ().GetComponent<BoxCollider> ().enabled = false;
						GetComponentInParent<Follow_Terrorist_Script> ().Stop = 1;
					
						
						GameObject soundObj = GameObject.Find ("ForSound");
						BGSound soundScr = soundObj.GetComponent<BGSound> ();
						soundScr.HeadShot_Sound_Effect ();
						GameObject ShotImage = GameObject.Find ("PlayArea Canvas/Head Shot Image");
						ShotImage.GetComponent<UnityEngine.UI.RawImage> ().enabled = true;
						ShotImage.GetComponent<Animation> ().Play ("Head Sort Animation");
						
						if (MyDeathSound == 1) {
								GameObject soundObj1 = GameObject.Find ("ForSound");
								BGSound soundScr1 = soundObj1.GetComponent<BGSound> ();
								soundScr1.Terrorist_1_Death_SoundEffect ();
						} else if (MyDeathSound == 2) {
								GameObject soundObj1 = GameObject.Find ("ForSound");
								BGSound soundScr1 = soundObj1.GetComponent<BGSound> ();
								soundScr1.Terrorist_2_Death_SoundEffect ();
						} else if (MyDeathSound == 3) {
								GameObject soundObj1 = GameObject.Find ("ForSound");
								BGSound soundScr1 = soundObj1.GetComponent<BGSound> ();
								soundScr1.Terrorist_3_Death_SoundEffect ();
						} else if (MyDeathSound == 4) {
								GameObject soundObj1 = GameObject.Find ("ForSound");
								BGSound soundScr1 = soundObj1.GetComponent<BGSound> ();
								soundScr1.Terrorist_4_Death_SoundEffect ();
						} else if (MyDeathSound == 5) {
								GameObject soundObj1 = GameObject.Find ("ForSound");
								BGSound soundScr1 = soundObj1.GetComponent<BGSound> ();
								soundScr1.Terrorist_5_Death_SoundEffect ();
						} else if (MyDeathSound == 6) {
								GameObject soundObj1 = GameObject.Find ("ForSound");
								BGSound soundScr1 = soundObj1.GetComponent<BGSound> ();
								soundScr1.Terrorist_6_Death_SoundEffect ();
						}
				
				
				
						//for score system
				
						GameObject MainObj = GameObject.Find ("Main Player");
						// Scoring is the same here as in the other branches, so the gun in use
						// does not change what Play_Area receives.
						Play_Area MainSecr = MainObj.GetComponent<Play_Area> ();
						MainSecr.New_Follow_Charecter_Span ();
						MainSecr.Head_Count ();
						MainSecr.Count ();
						MainSecr.Check ();
				
						// animation of death
						GetComponentInParent<Follow_Terrorist_Script> ().Agent.speed = 0;
						// An unassigned Death_Animation throws here in every branch, which leaves
						// Destroy_Terrorist unstarted.
						Death_Animation.Play ("Death_Animation");
						GetComponentInParent<Follow_Terrorist_Script> ().StartCoroutine ("Destroy_Terrorist");
						
				}
		}
}

/*
 * Persistent audio hub that other screens call to play or stop one of many AudioSources assigned
 * in the Inspector. Awake keeps one instance alive across scene loads and exposes it through
 * Instance. Background and play-area tracks are gated by the Music preference and every other
 * effect by the Sound preference, each read from PlayerPrefs at the moment of the call and played
 * only when it equals 1. Stop methods ignore the preferences, so they silence a source whatever
 * the current setting.
 */
using UnityEngine;

public class BGSound : MonoBehaviour {

	public AudioSource BackGroundSound;
	public AudioSource PlayAreaSound_1;
	public AudioSource PlayAreaSound_2;
	public AudioSource PlayAreaSound_3;
	public AudioSource BTSound;
	public AudioSource Plan_Run_Sound;
	public AudioSource HeliSound;
	public AudioSource Tank_Moving_Sound;
	public AudioSource Air_Strick_Blast_Sound;
	public AudioSource PlayerWaking_Sound;
	public AudioSource Ak_47_2_GunSound;
	public AudioSource Sniper_3_Gunsound;
	public AudioSource MachineGun_4_GunSound;
	public AudioSource Terrorist_1_GunSound;
	public AudioSource Terrorist_2_GunSound;
	public AudioSource Terrorist_3_GunSound;
	public AudioSource Terrorist_4_GunSound;
	public AudioSource Terrorist_5_GunSound;
	public AudioSource Terrorist_1_DeathSound;
	public AudioSource Terrorist_2_DeathSound;
	public AudioSource Terrorist_3_DeathSound;
	public AudioSource Terrorist_4_DeathSound;
	public AudioSource Terrorist_5_DeathSound;
	public AudioSource Terrorist_6_DeathSound;
	public AudioSource Coin_Get_Sound;
	public AudioSource HeadShot_Sound;
	public AudioSource Helicopter_Bullet_Fire_Sound;

	/// <summary>
	/// Set by the first BGSound to run Awake; later copies see it already filled and remove
	/// themselves.
	/// </summary>
	private static BGSound instance=null;

	public static BGSound Instance
	{
		get { return instance;}
	}

	/// <summary>
	/// A scene reloaded with its own BGSound would otherwise add a second player, so the newcomer's
	/// whole GameObject is destroyed and only the first survives.
	/// </summary>
	void Awake()
	{
		// The instance != this check lets the surviving object pass if Awake runs on it again
		// without destroying itself.
		if (instance != null && instance != this) 
		{
			Destroy(this.gameObject);
			// Returning here skips DontDestroyOnLoad for a copy that is already being destroyed.
			return;
		}
		else
		{
			instance=this;
		}
		// Keeps the surviving object, and every AudioSource on it, alive when a new scene loads.
		DontDestroyOnLoad(this.gameObject);
	}


	public void StartBKPlay () {

		// PlayerPrefs.GetInt returns 0 for a missing key, so music stays silent until "Music" has
		// been set to exactly 1.
		if (PlayerPrefs.GetInt ("Music") == 1) {
			BackGroundSound.Play ();
		}
	}

	public void StartBKStop()
	{
		BackGroundSound.Stop ();
	}
	
	public void PlayareaPlay () {
		if (PlayerPrefs.GetInt ("Music") == 1) {

			// Random.Range with int arguments excludes the upper bound, so a is 1, 2 or 3, and
			// each of the three play-area tracks has an equal one-in-three chance.
			int a=Random.Range(1,4);
			if(a==1)
			{
				PlayAreaSound_1.Play ();
			}
			else if(a==2)
			{
				PlayAreaSound_2.Play ();
			}
			else if(a==3 || a==4)
			{
				PlayAreaSound_3.Play();
			}
		}
	}

	/// <summary>
	/// Stops all three tracks, because the caller does not know which one PlayareaPlay picked.
	/// </summary>
	public void PlayareaStop()
	{
		PlayAreaSound_1.Stop ();
		PlayAreaSound_2.Stop ();
		PlayAreaSound_3.Stop ();
	}

	public void Button_Click_Sound()
	{
		// Effects read the separate "Sound" key, so effects and music can be switched off
		// independently.
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			BTSound.Play ();
		}
	}

	public void HeliSoundPlay()
	{
		// The isPlaying check stops repeated calls from restarting the helicopter clip from its
		// beginning. The other Play methods have no such check, so calling them again while their
		// clip is playing starts it over.
		if (PlayerPrefs.GetInt ("Sound") == 1 && !HeliSound.isPlaying) {
			HeliSound.Play ();
		}
	}

	public void HeliSoundStop()
	{
		HeliSound.Stop ();
	}

	public void Ak_47_2_GunSound_Click()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			Ak_47_2_GunSound.Play();
		}
	}

	public void AK_47_Gun_Sound_Stop()
	{
		Ak_47_2_GunSound.Stop ();
	}

	public void Sniper_3_Gunsound_Click()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			Sniper_3_Gunsound.Play ();
		}
	}

	public void Sniper_Gun_Sound_Stop()
	{
		Sniper_3_Gunsound.Stop ();
	}

	public void MachineGun_4_GunSound_Click()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			MachineGun_4_GunSound.Play ();
		}
	}

	public void Machine_Gun_Sound_Stop()
	{
		MachineGun_4_GunSound.Stop ();
	}

	public void Plan_Run_Play()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			Plan_Run_Sound.Play ();
		}
	}

	public void Plan_Run_Stop()
	{
		Plan_Run_Sound.Stop ();
	}

	 public void Air_Strick_Blast_SoundEffect()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			Air_Strick_Blast_Sound.Play ();
		}
	}

	public void Terrorist_1_GunSoundEffect()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			Terrorist_1_GunSound.Play ();
		}
	}

	public void Terrorist_2_GunSoundEffect()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			Terrorist_2_GunSound.Play ();
		}
	}

	public void Terrorist_3_GunSoundEffect()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			Terrorist_3_GunSound.Play ();
		}
	}

	public void Terrorist_4_Gun_SoundEffect()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			Terrorist_4_GunSound.Play ();
		}
	}

	public void Terrorist_5_GunSoundEffect()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			Terrorist_5_GunSound.Play ();
		}
	}

	public void Terrorist_1_Death_SoundEffect()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			Terrorist_1_DeathSound.Play();
		}
	}

	public void Terrorist_2_Death_SoundEffect()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			Terrorist_2_DeathSound.Play();
		}
	}

	public void Terrorist_3_Death_SoundEffect()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			Terrorist_3_DeathSound.Play();
		}
	}

	public void Terrorist_4_Death_SoundEffect()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			Terrorist_4_DeathSound.Play();
		}
	}

	public void Terrorist_5_Death_SoundEffect()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			Terrorist_5_DeathSound.Play();
		}
	}

	public void Terrorist_6_Death_SoundEffect()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			Terrorist_6_DeathSound.Play();
		}
	}

	public void Tank_Moving_Sound_Play()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			Tank_Moving_Sound.Play ();
		}
	}

	public void Tank_Moving_Sound_Stop()
	{
		Tank_Moving_Sound.Stop ();
	}

	public void Player_Waking_Sound_Play()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			PlayerWaking_Sound.Play ();
		}
	}

	public void Player_Waking_Sound_Stop()
	{
		PlayerWaking_Sound.Stop ();
	}

	public void Coin_Get_SoundEffect()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			Coin_Get_Sound.Play ();
		}
	}

	public void HeadShot_Sound_Effect()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			HeadShot_Sound.Play ();
		}
	}

	public void Helicopter_Bullet_Fire_SoundEffect()
	{
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			Helicopter_Bullet_Fire_Sound.Play ();
		}
	}

}

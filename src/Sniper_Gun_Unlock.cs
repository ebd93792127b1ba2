/*
 * Spins a pickup. While "Sniper_Unlock" is 0, it moves to a random spot every 20 seconds. When the
 * Player touches it, it sets the flag, enables the change-gun button, plays a sound and destroys
 * itself.
 */
using UnityEngine;
using System.Collections;

public class Sniper_Gun_Unlock : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{
		StartCoroutine("Sniper_Gun_Corotine");
	}

	// Update is called once per frame
	void Update()
	{
		transform.Rotate(new Vector3(Time.deltaTime*20, 0, 0));
	}
	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			PlayerPrefs.SetInt("Sniper_Unlock", 1);
			GameObject GG = GameObject.Find("PlayArea Canvas/BT_Change Gun");
			GG.GetComponent<UnityEngine.UI.Button>().interactable = true;
			GameObject S = GameObject.Find("ForSound");
			BGSound SF = S.GetComponent<BGSound>();
			SF.Coin_Get_SoundEffect();
			Destroy(this.gameObject);
		}
	}
	IEnumerator Sniper_Gun_Corotine()
	{
		while (true)
		{
			if (PlayerPrefs.GetInt("Sniper_Unlock") == 0)
			{
				yield return new WaitForSeconds(20f);
				// Using the int overload, x falls in -35 to 61 and z in -50 to 49, at a fixed
				// height of -2.5.
				Vector3 NewPos = new Vector3(Random.Range(-35, 62), -2.5f, Random.Range(-50, 50));
				transform.position = NewPos;
			}
			else
			{
				yield break;
			}
		}
	}
}

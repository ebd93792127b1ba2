/*
 * A spinning pickup that unlocks the machine gun. When the "Player"-tagged object touches it, it
 * stores the unlock in PlayerPrefs, enables the change-gun button, plays a sound and disappears.
 * Until then a coroutine moves it to a random spot every 20 seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
public class Machine_Gun_Unlock : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        StartCoroutine("Machine_Gun_Corotine");
    }

    // Update is called once per frame
    void Update()
    {
        // Spins about the X axis at 20 degrees per second, independent of frame rate.
        transform.Rotate(new Vector3(Time.deltaTime * 20, 0, 0));
    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            // Saved in PlayerPrefs so the unlock survives scene reloads and restarts.
            PlayerPrefs.SetInt("Machine_Gun_Unlock", 1);
            GameObject Go = GameObject.Find("PlayArea Canvas/BT_Change Gun");
            Go.GetComponent<Button>().interactable = true;

            GameObject Go2 = GameObject.Find("ForSound");
            BGSound Script2 = Go2.GetComponent<BGSound>();
            Script2.Coin_Get_SoundEffect();

            Destroy(gameObject);
        }
    }

    IEnumerator Machine_Gun_Corotine()
    {
        while (true)
        {
            // If the unlock is already stored, the coroutine ends and the pickup stays where it
            // was placed.
            if (PlayerPrefs.GetInt("Machine_Gun_Unlock") == 0)
            {
                yield return new WaitForSeconds(20);

                // Integer Random.Range excludes the maximum, so x is -35 to 61 and z is -50 to 49
                // in whole units, with y fixed at -2.5.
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

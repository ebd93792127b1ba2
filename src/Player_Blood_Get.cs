/*
 * A spinning health pickup that, when touched by the "Player"-tagged object, adds 0.25 to the
 * stored "Player_Blood" value and the blood bar fill, then disappears.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player_Blood_Get : MonoBehaviour
{

    void Update()
    {
        transform.Rotate(new Vector3(0, Time.deltaTime * 20, 0));
    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            GameObject Go = GameObject.Find("PlayArea Canvas/Player Blood/Blood Image");
            // Adds health only when the bar is at or below 0.75, so 0.5 becomes 0.75. At full
            // health the pickup is still consumed without effect.
            if (Go.GetComponent<Image>().fillAmount <= 0.75f)
            {
                float f = PlayerPrefs.GetFloat("Player_Blood");
                // The increment is added to the PlayerPrefs value, not the current fill, and the
                // result is written back to both.
                f += 0.25f;
                Go.GetComponent<Image>().fillAmount = f;
                PlayerPrefs.SetFloat("Player_Blood", f);

                GameObject Go2 = GameObject.Find("ForSound");
                BGSound Script2 = Go2.GetComponent<BGSound>();
                Script2.Coin_Get_SoundEffect();
            }

            Destroy(gameObject);
        }
    }
}

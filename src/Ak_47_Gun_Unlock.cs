using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// this code only helps for ak 47 gun unlock
/// </summary>
public class Ak_47_Gun_Unlock : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // The coroutine is started by name, so renaming Ak_47_Gun_Corotine stops it silently.
        StartCoroutine("Ak_47_Gun_Corotine");
    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(new Vector3(0, Time.deltaTime * 20f, 0));
    }

    //This function only for unlock the gun
    public void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt("Ak_47_Unlock", 1);
            GameObject Button_Play = GameObject.Find("PlayArea Canvas/BT_Change Gun");
            Button_Play.GetComponent<Button>().interactable = true;
            GameObject SoundObjec = GameObject.Find("ForSound");
            BGSound Var = SoundObjec.GetComponent<BGSound>();
            Var.Coin_Get_SoundEffect();
            Destroy(this.gameObject);
        }
    }
    //This function moves the gun to a random place every 20 seconds while it is still locked
    IEnumerator Ak_47_Gun_Corotine()
    {
        while (true)
        {
            yield return new WaitForSeconds(20.0f);
            // A missing key reads as 0, so the gun counts as locked until collected.
            if (PlayerPrefs.GetInt("Ak_47_Unlock") == 0)
            {
                // Integer Range excludes its max: x lands in -35..61, z in -50..49, whole units
                // only.
                Vector3 newpos = new Vector3(Random.Range(-35,62),-2.5f, Random.Range(-50, 50));
                transform.position = newpos;
            }
        }
    }
}

/*
 * Toggles a sniper scope view when the Player_Gun preference is 1 and lets a slider set the field
 * of view while zoomed. Zooming in sets Scope_Check to 1, which rotateobject reads, freezes the
 * Main Player's movement and locks the gun-change button. Zooming out reverses each step.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZoomInScope_Prileren : MonoBehaviour {
     	public Slider slider;
	public bool IsZoomed;
	public Canvas ScopeCanvas;
	public Canvas Small_ScopeCanvas;
	public Button BT_ChangeGun;
  	public GameObject Hand_Sniper_Gun;
    void Start (){
        	ScopeCanvas.enabled = false;
	}

    public void Scope_Terrorist_Level (){
		
		if (PlayerPrefs.GetInt("Player_Gun") == 1){
			if (!IsZoomed){
				PlayerPrefs.SetInt("Scope_Check", 1);
				IsZoomed = true;
				// Lerp with a small t lands near 40; at deltaTime 0.02, t is 0.01 and the view is
				// 40.2.
				GetComponent<Camera>().fieldOfView = Mathf.Lerp(40, 60, Time.deltaTime * 0.5f);
				ScopeCanvas.enabled = true;
				GameObject Go = GameObject.Find("Main Player");
				Go.GetComponent<Controller3DExample>().movementSpeed = 0f;
				Small_ScopeCanvas.enabled = false;
				BT_ChangeGun.interactable = false;
				Hand_Sniper_Gun.SetActive(false);
			}
			else{
				PlayerPrefs.SetInt("Scope_Check", 0);
				IsZoomed = false;
				GetComponent<Camera>().fieldOfView = Mathf.Lerp(60, 40, Time.deltaTime * 0.5f);
				ScopeCanvas.enabled = false;
				GameObject Go = GameObject.Find("Main Player");
				Go.GetComponent<Controller3DExample>().movementSpeed = 3f;
				Small_ScopeCanvas.enabled = true;
				BT_ChangeGun.interactable = true;
				if (PlayerPrefs.GetInt("Player_Gun") == 1){
					Hand_Sniper_Gun.SetActive(true);
				}
			}
		}
	}

	public void Terrorist_Level_AdjustCamera(){
		if (IsZoomed)
		{
			GetComponent<Camera>().fieldOfView = slider.value;
		}
	}
}

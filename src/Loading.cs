using UnityEngine;

/// <summary>
/// The Loading scene's script. ChooseLevel has stored the chosen level in "Furious_Combat_Level";
/// this hands on to the play area, whose Play_Area reads it.
/// </summary>
public class Loading : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Application.LoadLevel ("Play Area");
	}
}

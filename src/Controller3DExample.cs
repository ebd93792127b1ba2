using UnityEngine;

/// <summary>
/// Moves the player on "Main Player" with the joystick's axes, along its own right and forward
/// axes. ZoomInScope_Prileren sets movementSpeed to 0 while scoped and back to 3.
/// </summary>
public class Controller3DExample : MonoBehaviour {
	public float movementSpeed = 3f;

	// Update is called once per frame
	void Update () {
		Vector3 move = new Vector3 (Input.GetAxis ("Horizontal"), 0f, Input.GetAxis ("Vertical"));
		transform.Translate (move * movementSpeed * Time.deltaTime);
	}
}

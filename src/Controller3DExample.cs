using UnityEngine;

/// <summary>
/// Moves the player on "Main Player" with the joystick's axes, along the ground the way it faces:
/// looking up or down does not lift it. ZoomInScope_Prileren sets movementSpeed to 0 while scoped
/// and back to 3.
/// </summary>
public class Controller3DExample : MonoBehaviour {
	public float movementSpeed = 3f;

	// Update is called once per frame
	void Update () {
		Vector3 forward = transform.forward;
		forward.y = 0f;
		forward = forward.normalized;
		Vector3 right = new Vector3 (forward.z, 0f, -forward.x);
		Vector3 move = right * Input.GetAxis ("Horizontal") + forward * Input.GetAxis ("Vertical");
		transform.position = transform.position + move * movementSpeed * Time.deltaTime;
	}
}

using UnityEngine;

public class BGScale : MonoBehaviour {

	public RectTransform parentsize;

	// Update is called once per frame
	void Update () {

		// Copies the parent's current rect size every frame, so this element keeps matching its
		// parent through resolution or layout changes.
		gameObject.GetComponent<RectTransform> ().sizeDelta = new Vector2 (parentsize.rect.width, parentsize.rect.height);
	
	}
}

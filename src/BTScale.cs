/*
 * Each frame sets this rect's size to realwidth × realheight scaled by the smaller of parent
 * width/1032 and height/600. For example, a 2064×900 parent gives 1.5.
 */
using UnityEngine;

public class BTScale : MonoBehaviour {
	public RectTransform parentsize;
	public float realwidth;
	public float realheight;

	// Update is called once per frame
	void Update () {

		float scaleX=parentsize.rect.width/1032;
		float scaleY=parentsize.rect.height/600;
		float finalscale=0;
		if(scaleX<scaleY)
		{
			finalscale=scaleX;
		}
		else
		{
			finalscale=scaleY;
		}

		gameObject.GetComponent<RectTransform> ().sizeDelta = new Vector2 (realwidth*finalscale, realheight*finalscale);
	
	}
}

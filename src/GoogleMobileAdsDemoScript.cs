using UnityEngine;

/// <summary>
/// Store links on the "Ads" object, called by Play_Area's rate-us and more-games buttons. The two
/// addresses are filled in by the scene. It shows and loads no ads.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour {
	public string RateUsURL;
	public string MoreGamesURL;

	public void RateUsLink () {
		Application.OpenURL (RateUsURL);
	}

	public void MoreGamesLink () {
		Application.OpenURL (MoreGamesURL);
	}
}

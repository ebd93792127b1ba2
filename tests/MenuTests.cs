using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void LevelSelectUnlocksLevelOneOnFirstRunAndIgnoresLockedLevels ()
	{
		ChooseLevel choose = null;
		EngineDriver.Build (() => {
			new GameObject ("ForSound").AddComponent<BGSound> ().BTSound = new GameObject ("BTSound").AddComponent<AudioSource> ();
			choose = new GameObject ("Level Select").AddComponent<ChooseLevel> ();
			choose.locks = new RawImage[30];
			for (int i = 0; i < 30; i++)
				choose.locks [i] = new GameObject ("Lock").AddComponent<RawImage> ();
			choose.Stars = choose.locks;
			choose.StarTexture = new Texture[4];
		});
		EngineDriver.Step (EngineDriver.FrameTime);

		Assert.Equal (1, PlayerPrefs.GetInt ("Furious_Combat_Level_UnLock"));
		Assert.Equal (3, PlayerPrefs.GetInt ("RPG_Ammo"));
		Assert.False (choose.locks [0].enabled);
		Assert.True (choose.locks [1].enabled);
		choose.Level_2 ();
		EngineDriver.Step (EngineDriver.FrameTime);
		Assert.Equal (0, PlayerPrefs.GetInt ("Furious_Combat_Level"));
	}
}

using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The stand-in's state is static: tests run one at a time, each on a freshly reset stand-in, and
// none may leave a script's exception behind.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	protected GameTest ()
	{
		EngineDriver.Reset ();
	}

	public void Dispose ()
	{
		Assert.Empty (EngineDriver.Errors);
	}

	// The host's game from its start, at the level select.
	protected static void StartGame (string prefsFile = null)
	{
		Host.Start (prefsFile, 0);
	}

	protected static void Do (params string[] commands)
	{
		foreach (string command in commands)
			Host.Do (command);
	}

	protected static T Find<T> (string path)
	{
		return GameObject.Find (path).GetComponent<T> ();
	}

	// A mission started from the level select, every level unlocked, after a second of frames.
	protected static Play_Area Mission (int level, string prefsFile = null)
	{
		StartGame (prefsFile);
		PlayerPrefs.SetInt ("Furious_Combat_Level_UnLock", 30);
		Do ("tap Level_" + level, "wait 1");
		return Find<Play_Area> ("Main Player");
	}

	protected static List<GameObject> Named (string name)
	{
		return EngineDriver.SceneObjects ().FindAll (go => go.name == name);
	}

	protected static List<string> Lines (string prefix)
	{
		return EngineDriver.Output.FindAll (line => line.StartsWith (prefix));
	}

	// Puts the player at a distance from an object, level with it, and facing it.
	protected static void PlayerNear (GameObject target, float distance)
	{
		Transform player = GameObject.Find ("Main Player").transform;
		player.position = target.transform.position + new Vector3 (distance, 0, 0);
		player.rotation = Quaternion.LookRotation (target.transform.position - player.position);
	}
}

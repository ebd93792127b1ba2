using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's state is static: tests run one at a time, each on a freshly reset stand-in, and
// none may leave a script's exception behind.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	readonly List<string> files = new List<string> ();

	protected GameTest ()
	{
		EngineDriver.Reset ();
	}

	public void Dispose ()
	{
		foreach (string file in files)
			File.Delete (file);
		Assert.Empty (EngineDriver.Errors);
	}

	// A player's prefs file holding these KEY=VALUE lines, removed after the test.
	protected string Prefs (params string[] lines)
	{
		string file = Path.GetTempFileName ();
		File.WriteAllLines (file, lines);
		files.Add (file);
		return file;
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

	// One object struck by a body with that tag, as the host's hit does, however many share its name:
	// a disabled collider takes no contact.
	protected static void Hit (GameObject target, string tag = "Bullet", int times = 1)
	{
		for (int i = 0; i < times && target.GetComponent<Collider> ().enabled; i++) {
			GameObject body = new GameObject ("Bullet");
			body.tag = tag;
			body.transform.position = target.transform.position;
			body.AddComponent<BoxCollider> ();
			EngineDriver.Collide (target, body);
			UnityEngine.Object.Destroy (body);
		}
	}

	// The cosine of the angle between a direction and the way from one point to another.
	protected static float Toward (Vector3 direction, Vector3 from, Vector3 to)
	{
		Vector3 way = to - from;
		return (direction.x * way.x + direction.y * way.y + direction.z * way.z)
			/ Vector3.Distance (direction, Vector3.zero) / Vector3.Distance (to, from);
	}

	// Puts the player at a distance from an object, level with it, and facing it.
	protected static void PlayerNear (GameObject target, float distance)
	{
		Transform player = GameObject.Find ("Main Player").transform;
		player.position = target.transform.position + new Vector3 (distance, 0, 0);
		player.rotation = Quaternion.LookRotation (target.transform.position - player.position);
	}
}

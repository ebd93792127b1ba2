using System;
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
}

using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine stand-in is one process-wide world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as a fresh install would (nothing saved, normal time, sound on) and drives it
/// with the example's commands.
/// </summary>
static class Play
{
	static void Reset()
	{
		// Lets go of any key the last test left held, on its own scene.
		foreach (KeyCode key in Enum.GetValues(typeof(KeyCode)))
			Host.Release(key);
		Host.Frame();
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		AudioListener.pause = false;
		Host.Quit = false;
		TrackSelection.currenttruck = 0;
	}

	// The example's build settings, with the scene of that build index loaded and started.
	public static void Open(int buildIndex)
	{
		Reset();
		Scenes.Register();
		Host.Load(buildIndex);
		Host.Frame();
	}

	// A scene of the test's own, built as the example builds its scenes, loaded and started.
	public static void Open(Action build)
	{
		Reset();
		Host.Scenes.Clear();
		Host.Scenes.Add(new KeyValuePair<string, Action>("Test", build));
		Host.Load(0);
		Host.Frame();
	}

	public static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Program.Run(command);
	}

	public static T Get<T>(string objectName) where T : Component
	{
		return GameObject.Find(objectName).GetComponent<T>();
	}

	public static bool Active(string objectName)
	{
		return GameObject.Find(objectName) != null;
	}

	public static bool Drew(string part)
	{
		return Host.Drawn.Exists(line => line.Contains(part));
	}
}

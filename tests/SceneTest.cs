/*
 * Base for xUnit tests that share static engine state, so parallel runs are disabled and each test
 * resets that state first.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts with no saved values, an empty scene and its own log.</summary>
public abstract class SceneTest {
	protected StringWriter log = new StringWriter ();

	protected SceneTest () {
		PlayerPrefs.DeleteAll ();
		Engine.Clear ();
		// These static flags outlive each test instance, so they are cleared here as well.
		GameManager1.make_weapon_selection = GameManager1.isMusicMute = GameManager1.isSoundMute = false;
		Console.SetOut (log);
	}

	protected static GameObject Get (string name) => Scenes.named [name];

	protected static void Frames (int count) {
		for (int i = 0; i < count; i++)
			Engine.Frame ();
	}

	/// <summary>
	/// Counts every found object whose name matches exactly, so duplicates each add one.
	/// </summary>
	protected static int Count (string name) => (UnityEngine.Object.FindObjectsOfType (typeof(GameObject)) as GameObject[]).Count (o => o.name == name);
}

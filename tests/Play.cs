using UnityEngine;
using Xunit;

/// <summary>Runs the game as the example's host does, for the tests.</summary>
static class Play
{
	/// <summary>A fresh engine with every scene registered, then the named scene loaded.</summary>
	public static void Open(string level)
	{
		Scenes.Reset();
		Application.LoadLevel(level);
	}

	/// <summary>Runs frames until the named scene is loaded, at most the given game seconds.</summary>
	public static bool Until(string level, float seconds = 10f)
	{
		for (int i = 0; i < seconds / 0.02f && Application.loadedLevelName != level; i++) Engine.Frame();
		return Application.loadedLevelName == level;
	}

	/// <summary>No message threw: the engine logs each exception on a line of its own.</summary>
	public static void NoExceptions() { Assert.DoesNotContain(Engine.log, l => l.StartsWith("Exception")); }

	public static T Find<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
}

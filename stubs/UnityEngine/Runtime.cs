// Stand-in for the engine's services: Time, Debug, PlayerPrefs, Input, Application and scene loading,
// QualitySettings, Screen, Resources. They hold what the scripts set and read back.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; } = 0.02f;
		public static float timeScale { get; set; } = 1f;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			string line = message == null ? "Null" : message.ToString();
			Engine.log.Add(line);
			Console.WriteLine(line);
		}
		/// <summary>
		/// Logs through Log with an "Error: " prefix at the ordinary level; Unity logs the message
		/// itself at error level.
		/// </summary>
		public static void LogError(object message) { Log("Error: " + message); }
		public static void LogException(Exception e) { Log("Exception: " + e); }
		/// <summary>
		/// An empty body that draws nothing; Unity draws the ray as a line in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	/// <summary>The store: floats and strings by key, kept for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> store = new Dictionary<string, object>();
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { object v; return store.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static void SetFloat(string key, float value) { store[key] = value; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return store.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static void SetString(string key, string value) { store[key] = value; }
		public static bool HasKey(string key) { return store.ContainsKey(key); }
		public static void DeleteAll() { store.Clear(); }
	}

	/// <summary>Answers what the host set: axes by name and the mouse button released this frame.</summary>
	public static class Input
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly HashSet<int> released = new HashSet<int>();
		public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0f; }
		public static bool GetMouseButtonUp(int button) { return released.Contains(button); }
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
		public static void SetMouseButtonUp(int button, bool up) { if (up) released.Add(button); else released.Remove(button); }
		internal static void Reset() { axes.Clear(); released.Clear(); }
	}

	public static class Application
	{
		public static int targetFrameRate { get; set; }
		public static int loadedLevel { get { return Engine.loadedLevel; } }
		public static string loadedLevelName { get { return Engine.loadedLevelName; } }
		/// <summary>True while a level load removes the scene it replaces.</summary>
		public static bool isLoadingLevel { get { return Engine.unloading; } }
		public static void LoadLevel(string name)
		{
			if (Engine.inFrame) Engine.pendingLevel = name; else Engine.Load(name);
		}
		public static void LoadLevel(int index) { LoadLevel(Engine.SceneName(index)); }
		public static AsyncOperation LoadLevelAsync(string name) { return Engine.loading = new AsyncOperation(name); }
	}

	/// <summary>A scene loading over frames: progress rises to 0.9 and waits there for activation.</summary>
	public class AsyncOperation : YieldInstruction
	{
		readonly string level;
		public float progress { get; private set; }
		public bool allowSceneActivation { get; set; } = true;
		internal AsyncOperation(string level) { this.level = level; }
		internal void Advance()
		{
			progress = Math.Min(0.9f, progress + 0.1f);
			if (progress < 0.9f || !allowSceneActivation) return;
			Engine.loading = null;
			progress = 1f;
			Engine.Load(level);
		}
	}

	public static class QualitySettings
	{
		public static int vSyncCount { get; set; }
		public static int level { get; private set; } = 3;
		public static void SetQualityLevel(int index) { level = index; }
	}

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
	}

	public static class Resources
	{
		/// <summary>
		/// Unloads nothing, and the operation is not kept in Engine.loading the way LoadLevelAsync
		/// keeps its own; Unity frees assets that nothing references any more.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(null) { }; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}

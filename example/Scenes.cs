// The engine's part: each scene the game loads, built in code with the objects, tags, names and
// field links that its scripts look up. Art is left out; nothing is drawn.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>The arena's scene name, as the Menu's multiplayer button gives it.</summary>
	public const string Arena = "MPseviye";

	/// <summary>Registers every scene (the first one at index 0) and every prefab.</summary>
	public static void Register()
	{
		Engine.RegisterScene("ilk", First);
		Engine.RegisterScene("Menu", Menu);
		Engine.RegisterScene("yukle", Yukle);
		for (int i = 1; i <= 16; i++)
		{
			int n = i;
			Engine.RegisterScene("seviye" + n, () => Level(n));
		}
		Engine.RegisterScene(Arena, ArenaScene);
		LevelPrefabs();
		ArenaPrefabs();
	}

	/// <summary>A fresh engine and network with every scene registered.</summary>
	public static void Reset()
	{
		Engine.Reset();
		PhotonNetwork.Reset();
		Register();
	}

	static GameObject Obj(string name, GameObject parent = null, string tag = null, int layer = 0, bool active = true)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.SetParent(parent.transform, false);
		if (tag != null) g.tag = tag;
		g.layer = layer;
		if (!active) g.SetActive(false);
		return g;
	}

	static T Add<T>(GameObject g, Action<T> set = null) where T : Component
	{
		T c = g.AddComponent<T>();
		if (set != null) set(c);
		return c;
	}

	static Text Label(string name, GameObject parent = null, string tag = null)
	{
		return Add<Text>(Obj(name, parent, tag));
	}

	static Image Picture(string name, GameObject parent = null, string tag = null)
	{
		return Add<Image>(Obj(name, parent, tag));
	}

	static GameObject At(GameObject g, float x, float y, float z)
	{
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	/// <summary>The first scene: the first-launch defaults, then the Menu.</summary>
	static void First()
	{
		GameObject g = Obj("ilkacilis");
		Add<ilkacilisCS>(g);
		Add<ilkgiriskayitlarJS>(g);
	}
}

public static partial class Scenes
{
	/// <summary>A touch going down on a UI object: the engine's UI sends OnPress.</summary>
	public static void Press(GameObject g) { Engine.SendTo(g, "OnPress"); }

	/// <summary>The touch coming up: OnPress again, then OnClick.</summary>
	public static void Release(GameObject g)
	{
		Engine.SendTo(g, "OnPress");
		Engine.SendTo(g, "OnClick");
	}
}

// The engine's part: the multiplayer arena and the network library's prefabs, instantiated by name.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	static void ArenaPrefabs()
	{
	}

	static void ArenaScene()
	{
		GameObject canvas = Obj("Canvas");
		Add<NetworkManagerCS>(Obj("NetworkManager"), n =>
		{
			n.durum = Label("durum", canvas);
			n.beklemeekranGO = Obj("beklemeekran", canvas, active: false);
			n.SpawnPoints = new[] { At(Obj("spawn1"), 0f, 0f, -20f).transform, At(Obj("spawn2"), 0f, 0f, 20f).transform };
		});
	}
}

// The engine's part: loads the first scene and runs frames, then goes the way a player would, from
// the Menu to a shot fired in level 1. The engine's log is written as it goes.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static int Main()
	{
		Scenes.Reset();
		Application.LoadLevel(0);
		while (Application.loadedLevelName != "Menu") Engine.Frame();
		Engine.Seconds(0.5f);

		GameObject.Find("oynabt").SendMessage("degistirfn");
		GameObject.Find("seviye1").SendMessage("girisfn");
		Engine.Seconds(1.5f);
		GameObject.Find("yukleme").SendMessage("baslafn");
		while (Application.loadedLevelName != "seviye1") Engine.Frame();
		Engine.Seconds(0.5f);

		GameObject player = GameObject.Find("player");
		Collider ground = GameObject.FindGameObjectWithTag("yer").GetComponent<Collider>();
		Engine.SendTo(player.transform.Find("yerdurum").gameObject, "OnTriggerStay", ground);
		Vector3 start = player.transform.position;
		GameObject drive = GameObject.Find("yukaribt");
		Scenes.Press(drive);
		Engine.Seconds(1f);
		Scenes.Release(drive);
		GameObject fire = GameObject.Find("bombbt");
		Scenes.Press(fire);
		Scenes.Release(fire);
		Engine.Seconds(0.5f);

		Console.WriteLine("driven " + Vector3.Distance(start, player.transform.position).ToString("F1") + " units; rocket fired: " + (GameObject.Find("roket(Clone)") != null));
		Console.WriteLine("playerpuan " + PlayerPrefs.GetFloat("playerpuan"));
		return Engine.log.Any(l => l.StartsWith("Exception")) ? 1 : 0;
	}
}

/*
 * Drives the game through its scenes with xUnit facts, advancing simulated time with Engine and
 * checking scene names, objects and PlayerPrefs values. The launch tests call Scenes.Reset before
 * loading level 0, and Play.Until waits for a named scene. The first fact checks the defaults the
 * first scene saves, then changes some and reloads to show they are kept.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Parallel runs are disabled for the assembly because every fact shares the static scene and
/// PlayerPrefs state.
/// </summary>
public class StartTests
{
	[Fact]
	public void FirstLaunchWritesDefaultsOnceAndOpensMenuAfterItsDelay()
	{
		Scenes.Reset();
		Application.LoadLevel(0);
		// At 4.1 seconds the first scene "ilk" is still showing but its defaults are already
		// saved; 0.2 seconds later (4.3 in all) the menu is loaded.
		Engine.Seconds(4.1f);
		Assert.Equal("ilk", Application.loadedLevelName);
		Assert.Equal(new[] { "en", "m", "sec" }, new[] { "dilbilgist", "kalite", "minimapdurum" }.Select(k => PlayerPrefs.GetString(k)));
		Assert.Equal(new[] { 1f, 2000f, 50f, 30f, 0f, 200f, 5f, 1f },
			new[] { "kontrolkayit", "playerpuan", "sesduzey", "sfxduzey", "sectanksayi", "sectanksayican", "sectanksayihiz", "tank1" }.Select(k => PlayerPrefs.GetFloat(k)));
		Assert.Equal(new[] { 40f, 1f, 1f, 1f, 1f, 1f },
			new[] { "roket", "savunma", "hortum", "testere", "hizlivur", "mayin" }.Select(k => PlayerPrefs.GetFloat(k + "btbecerisayi")));
		Assert.All(Enumerable.Range(1, 15), i => Assert.True(PlayerPrefs.HasKey("seviye" + i + "gizliodul") && PlayerPrefs.GetString("seviye" + i + "gizliodul") == ""));
		Engine.Seconds(0.2f);
		Assert.Equal("Menu", Application.loadedLevelName);

		// Releasing these two buttons sets the language to "tr", and the reload then shows that it
		// and the changed score and skill count survive.
		Scenes.Release(GameObject.Find("ayarlarbt"));
		Scenes.Release(GameObject.Find("dilbt"));
		PlayerPrefs.SetFloat("playerpuan", 1200f);
		PlayerPrefs.SetFloat("roketbtbecerisayi", 3f);
		Application.LoadLevel(0);
		Assert.True(Play.Until("Menu"));
		Assert.Equal("tr", PlayerPrefs.GetString("dilbilgist"));
		Assert.Equal(new[] { 1200f, 3f }, new[] { "playerpuan", "roketbtbecerisayi" }.Select(k => PlayerPrefs.GetFloat(k)));
	}

	/// <summary>The trial script denemeCS, on a camera, places its UI at the world point it is given.</summary>
	[Fact]
	public void TrialDisplayPlacesItsUIAtThePoint()
	{
		Play.Open("Menu");
		denemeCS d = new GameObject("uikamera").AddComponent<Camera>().gameObject.AddComponent<denemeCS>();
		d.selectUI = new GameObject("secim");
		d.Display(new Vector3(1f, 2f, 3f));
		Assert.Equal(new Vector3(1f, 2f, 3f), d.selectUI.transform.position);
	}
}

public class ExampleTests
{
	[Fact]
	public void FirstSceneReachesMenuAndLevelButtonReachesLevelOneWithTheTank()
	{
		Scenes.Reset();
		Application.LoadLevel(0);
		Assert.True(Play.Until("Menu"));
		Assert.Equal(1f, PlayerPrefs.GetFloat("kontrolkayit"));
		Engine.Seconds(0.2f);
		// The button handlers are called by name through SendMessage, not through input events.
		GameObject.Find("oynabt").SendMessage("degistirfn");
		GameObject.Find("seviye1").SendMessage("girisfn");
		Assert.True(Play.Until("yukle"));
		Engine.Seconds(1.5f);
		GameObject.Find("yukleme").SendMessage("baslafn");
		Assert.True(Play.Until("seviye1"));
		// Two frames pass before the player's tankjs and the "tango" can value are checked.
		Engine.Frames(2);
		Assert.NotNull(GameObject.Find("player").GetComponent<tankjs>());
		Assert.Equal(260f, GameObject.Find("tango").GetComponent<canjs>().can);
	}
}

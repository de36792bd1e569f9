using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
	[Fact]
	public void FirstLaunchWritesDefaultsAndOpensMenuAfterItsDelay()
	{
		Engine.Reset();
		Engine.RegisterScene("ilk", () => new GameObject("ilk").AddComponent<ilkacilisCS>());
		Engine.RegisterScene("Menu", () => { });
		Application.LoadLevel(0);
		Engine.Seconds(4.1f);
		Assert.Equal("ilk", Application.loadedLevelName);
		Assert.Equal("en", PlayerPrefs.GetString("dilbilgist"));
		Assert.Equal(2000f, PlayerPrefs.GetFloat("playerpuan"));
		Assert.Equal(200f, PlayerPrefs.GetFloat("sectanksayican"));
		Engine.Seconds(0.2f);
		Assert.Equal("Menu", Application.loadedLevelName);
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
		GameObject.Find("seviye1").SendMessage("girisfn");
		Assert.True(Play.Until("yukle"));
		Engine.Seconds(1.5f);
		GameObject.Find("yukleme").SendMessage("baslafn");
		Assert.True(Play.Until("seviye1"));
		Engine.Frames(2);
		Assert.NotNull(GameObject.Find("player").GetComponent<tankjs>());
		Assert.Equal(200f, GameObject.Find("tango").GetComponent<canjs>().can);
	}
}

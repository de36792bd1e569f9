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

/*
 * Drives the Menu scene and the first level with UnityEngine messages, then checks screen texts,
 * PlayerPrefs entries, audio volumes, quality level and which panels are active. Each test begins
 * in OpenMenu, which resets the scenes and runs frames until Menu is loaded on an empty store.
 * Values written to PlayerPrefs in one phase are then read back after Application.LoadLevel
 * reloads a scene. Buttons are pressed either through Scenes.Release or by sending their handler
 * name with SendMessage. Sliders are moved through Slide.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	/// <summary>A first launch on an empty store, on to the Menu.</summary>
	static void OpenMenu()
	{
		Scenes.Reset();
		Application.LoadLevel(0);
		// Play.Until runs 0.02 s frames for at most 10 game seconds, so a launch that never
		// reaches Menu fails here instead of looping on.
		Assert.True(Play.Until("Menu"));
	}

	/// <summary>
	/// Transform.Find, unlike GameObject.Find, reaches inactive children, so hidden panels can be
	/// fetched and their activeSelf checked.
	/// </summary>
	static GameObject Panel(string name) { return GameObject.Find("Canvas").transform.Find(name).gameObject; }

	/// <summary>
	/// A path like "ayarlar/ayarlar1/baslik" walks nested children under Canvas, and the Text on
	/// the last one is read.
	/// </summary>
	static string Shown(string path) { return GameObject.Find("Canvas").transform.Find(path).GetComponent<Text>().text; }

	/// <summary>A slider moved by the player: its value set, then each handler of its event sent.</summary>
	static void Slide(string slider, float value, params string[] handlers)
	{
		GameObject g = GameObject.Find(slider);
		g.GetComponent<Slider>().value = value;
		// Handlers are sent in the order given and only after the value is in place, so each one
		// reads the new value.
		foreach (string h in handlers) g.SendMessage(h);
	}

	[Fact]
	public void LanguageButtonSwitchesTheMenuTextsBetweenEnglishAndTurkish()
	{
		OpenMenu();
		// The 0.2 s wait lets the menu scripts write their texts before the first read.
		Engine.Seconds(0.2f);
		Assert.Equal("PLAY", Shown("anamenu/oynabt/yazi"));
		// On a first launch the settings open in English, with "EN" on the language button.
		Scenes.Release(GameObject.Find("ayarlarbt"));
		Assert.Equal("EN", Shown("ayarlar/ayarlar1/dilbt/yazi"));
		Assert.Equal("GRAPH QUALITY", Shown("ayarlar/ayarlar1/kaliteyazi"));

		// One press both stores "tr" under dilbilgist and rewrites the open texts; the second
		// settings page, reached next, is already Turkish too.
		Scenes.Release(GameObject.Find("dilbt"));
		Assert.Equal("tr", PlayerPrefs.GetString("dilbilgist"));
		Assert.Equal("TR", Shown("ayarlar/ayarlar1/dilbt/yazi"));
		Assert.Equal(new[] { "AYARLAR", "GÖRÜNTÜ KALİTESİ", "MÜZİK DÜZEYİ", "SFX DÜZEYİ" },
			new[] { "baslik", "kaliteyazi", "muzikyazi", "sfxyazi" }.Select(n => Shown("ayarlar/ayarlar1/" + n)));
		Scenes.Release(GameObject.Find("ayarlarsagbt"));
		Assert.Equal(new[] { "AYARLAR", "KONTROL", "TUŞLAR" },
			new[] { "baslik", "kontrolyazi", "kontrolslider/deger" }.Select(n => Shown("ayarlar/ayarlar2/" + n)));
		// Both back handlers are needed: the first leaves page two for page one, the second leaves
		// the settings for the main menu, whose button texts must also be Turkish.
		GameObject.Find("ayarlar2geribt").SendMessage("ayarlargeri");
		GameObject.Find("ayarlargeribt").SendMessage("ayarlargeri");
		Engine.Seconds(0.2f);
		Assert.Equal(new[] { "OYNA", "AYARLAR", "ÇIKIŞ", "TANK SEÇ", "GELiŞTiR", "Çoklu Oyunculu" },
			new[] { "oynabt", "ayarlarbt", "cikisbt", "tanksecbt", "gelistirbt", "cokluoyuncubt" }.Select(n => Shown("anamenu/" + n + "/yazi")));
		// The tank select screen sets its labels when it opens, so they also come out in Turkish.
		GameObject.Find("tanksecbt").SendMessage("tanksecekranfn");
		Assert.Equal("GEREKLi", Shown("tanksecekran/gelistiryazi"));
		Assert.Equal("SATIN AL", Shown("tanksecekran/satinalyazi"));

		// After the reload the stored "tr" still holds: the title reads AYARLAR before any press,
		// and a second press of dilbt goes back to "en".
		Application.LoadLevel("Menu");
		Scenes.Release(GameObject.Find("ayarlarbt"));
		Assert.Equal("AYARLAR", Shown("ayarlar/ayarlar1/baslik"));
		Scenes.Release(GameObject.Find("dilbt"));
		Assert.Equal("en", PlayerPrefs.GetString("dilbilgist"));
		Assert.Equal("EN", Shown("ayarlar/ayarlar1/dilbt/yazi"));
		Assert.Equal("SETTINGS", Shown("ayarlar/ayarlar1/baslik"));
	}

	[Fact]
	public void LevelPauseMenuShowsTheChosenLanguageAndItsSettingsTextsReloadOnASwitch()
	{
		OpenMenu();
		Scenes.Release(GameObject.Find("ayarlarbt"));
		// The second release switches the store to Turkish before the level loads.
		Scenes.Release(GameObject.Find("dilbt"));
		Application.LoadLevel("seviye1");
		// Two frames let the level's pause menu read the stored language.
		Engine.Frames(2);
		GameObject.Find("durdurbt").SendMessage("durudurfn");
		Assert.Equal(new[] { "DEVAM", "AYARLAR", "ÇIKIŞ", "MENÜ" },
			new[] { "devamyazi", "ayarlaryazi", "cikisyazi", "menuyazi" }.Select(n => Shown("durdurmenu/" + n)));
		Scenes.Release(GameObject.Find("durdurayarlarbt"));
		Assert.Equal(new[] { "GÖRÜNTÜ KALİTESİ", "AYARLAR", "KONTROL" },
			new[] { "kaliteyazi", "baslik", "kontrolyazi" }.Select(n => Shown("durdurayarlar/" + n)));
		// The language button in the pause settings switches to English and rewrites these texts
		// at once, without reloading the level.
		Scenes.Release(GameObject.Find("durdurdilbt"));
		Assert.Equal(new[] { "GRAPH QUALITY", "MUSIC VOLUME", "SFX VOLUME", "SETTINGS", "CONTROL" },
			new[] { "kaliteyazi", "muzikyazi", "sfxyazi", "baslik", "kontrolyazi" }.Select(n => Shown("durdurayarlar/" + n)));
		// Back from the pause settings returns to the pause menu, not to the main menu.
		GameObject.Find("durdurayarlargeribt").SendMessage("ayarlargeri");
		Assert.True(Panel("durdurmenu").activeSelf);
		Assert.False(Panel("durdurayarlar").activeSelf);
		Application.LoadLevel("Menu");
		Engine.Frames(1);
		// Going back to Menu after the language switch must log no exception.
		Play.NoExceptions();
	}

	[Fact]
	public void EachSettingIsStoredDrivesItsTargetAndIsReadBackAfterTheMenuReloads()
	{
		OpenMenu();
		AudioSource music = GameObject.Find("muzik").GetComponent<AudioSource>();
		AudioSource click = GameObject.Find("tiksesi").GetComponent<AudioSource>();
		Engine.Frames(2);
		// Defaults on an empty store: music 0.4 and click 0.3.
		Assert.Equal(0.4f, music.volume, 3);
		Assert.Equal(0.3f, click.volume, 3);
		Scenes.Release(GameObject.Find("ayarlarbt"));
		// Slider 80, with sesfn sent to the music object, gives a volume of 0.64, while 80 itself
		// is what is stored under sesduzey.
		Slide("muzikslider", 80f, "sesduzeyayarla");
		GameObject.Find("muzik").SendMessage("sesfn");
		Slide("sfxslider", 60f, "sfxduzeyayarla");
		GameObject toggle = GameObject.Find("sestoggle");
		// Turning the sound toggle off stores the string "False" under sesbilgi.
		toggle.GetComponent<Toggle>().isOn = false;
		Scenes.Release(toggle);
		// Quality step 0 shows "L", stores "l" and sets quality level 1; the theory below covers
		// steps 1 and 2.
		Slide("kaliteslider", 0f, "SetDurationToCurrentProgress");
		GameObject.Find("dilbilgi").SendMessage("kaliteayarlafn");
		Assert.Equal(0.64f, music.volume, 3);
		Assert.Equal(new[] { 80f, 60f }, new[] { "sesduzey", "sfxduzey" }.Select(k => PlayerPrefs.GetFloat(k)));
		Assert.Equal("False", PlayerPrefs.GetString("sesbilgi"));
		Assert.Equal("L", Shown("ayarlar/ayarlar1/kaliteslider/deger"));
		Assert.Equal("l", PlayerPrefs.GetString("kalite"));
		Assert.Equal(1, QualitySettings.level);
		// The slider handler does not set the click volume; it only reaches 0.6 after 2.5 s.
		Engine.Seconds(2.5f);
		Assert.Equal(0.6f, click.volume, 3);
		// The next reading is 10 s on, so the sound is not played again 2 s later.
		click.Stop();
		Engine.Seconds(2.5f);
		Assert.False(click.isPlaying);

		// The second page defaults to KEYS, with tuslar shown and no joystick.
		Scenes.Release(GameObject.Find("ayarlarsagbt"));
		Assert.Equal("KEYS", Shown("ayarlar/ayarlar2/kontrolslider/deger"));
		Assert.True(GameObject.Find("tuslar") != null && GameObject.Find("joystick") == null);
		Slide("kontrolslider", 0f, "kontrolfn");
		Assert.Equal("JOYSTiCK", Shown("ayarlar/ayarlar2/kontrolslider/deger"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("kontrolkayit"));
		GameObject minimap = GameObject.Find("minimaptoggle");
		Assert.True(minimap.GetComponent<Toggle>().isOn);
		// The toggle value is set first and calistirfn sent after, which stores "secme" under
		// minimapdurum.
		minimap.GetComponent<Toggle>().isOn = false;
		minimap.SendMessage("calistirfn");
		Assert.Equal("secme", PlayerPrefs.GetString("minimapdurum"));

		// Quality is moved to 3 before the reload, so reading 1 afterwards shows the stored "l"
		// was applied again.
		QualitySettings.SetQualityLevel(3);
		Application.LoadLevel("Menu");
		Engine.Frames(2);
		music = GameObject.Find("muzik").GetComponent<AudioSource>();
		Assert.Equal(0.64f, music.volume, 3);
		Assert.True(music.isPlaying && music.clip != null);
		Assert.Equal(0.6f, GameObject.Find("tiksesi").GetComponent<AudioSource>().volume, 3);
		Assert.Equal(1, QualitySettings.level);
		Scenes.Release(GameObject.Find("ayarlarbt"));
		// Each slider and toggle comes back with its stored value, and the stored control 0 swaps
		// tuslar for the joystick.
		Assert.Equal(new[] { 0f, 80f, 60f }, new[] { "kaliteslider", "muzikslider", "sfxslider" }.Select(n => GameObject.Find(n).GetComponent<Slider>().value));
		Assert.False(GameObject.Find("sestoggle").GetComponent<Toggle>().isOn);
		Scenes.Release(GameObject.Find("ayarlarsagbt"));
		Assert.Equal(0f, GameObject.Find("kontrolslider").GetComponent<Slider>().value);
		Assert.Equal("JOYSTiCK", Shown("ayarlar/ayarlar2/kontrolslider/deger"));
		Assert.True(GameObject.Find("joystick") != null && GameObject.Find("tuslar") == null);
		Assert.False(GameObject.Find("minimaptoggle").GetComponent<Toggle>().isOn);
		// With the minimap stored as off, the level starts without the minimap camera or its
		// frame.
		Application.LoadLevel("seviye1");
		Engine.Frames(1);
		Assert.Null(GameObject.Find("minimapkamera"));
		Assert.Null(GameObject.Find("minimapcerceve"));
	}

	[Theory]
	[InlineData(1f, "m", 2)]
	[InlineData(2f, "h", 3)]
	public void QualitySliderStepsMapToStoredLetterAndQualityLevel(float step, string letter, int level)
	{
		OpenMenu();
		Scenes.Release(GameObject.Find("ayarlarbt"));
		Slide("kaliteslider", step, "SetDurationToCurrentProgress");
		// Level 0 is set before the reload, so the level checked afterwards comes from the stored
		// letter alone: step 1 gives "m" and level 2, step 2 gives "h" and level 3.
		QualitySettings.SetQualityLevel(0);
		Application.LoadLevel("Menu");
		Assert.Equal(letter, PlayerPrefs.GetString("kalite"));
		Assert.Equal(level, QualitySettings.level);
	}

	[Fact]
	public void MenuButtonsShowTheirScreenAndHideTheOneTheyLeave()
	{
		OpenMenu();
		Transform camera = GameObject.Find("Main Camera").transform;
		// The camera starts at z -10 and stands at -15 after the final 3 s wait.
		Assert.Equal(-10f, camera.position.z);
		GameObject main = Panel("anamenu"), settings = Panel("ayarlar/ayarlar1"), settings2 = Panel("ayarlar/ayarlar2");
		GameObject tankSelect = Panel("tanksecekran"), upgrade = Panel("gelistirmenu");
		// Checks one screen switch: the panel opened is active and the panel left is not.
		System.Action<GameObject, GameObject> shows = (shown, left) => { Assert.True(shown.activeSelf); Assert.False(left.activeSelf); };
		Scenes.Release(GameObject.Find("ayarlarbt"));
		shows(settings, main);
		Scenes.Release(GameObject.Find("ayarlarsagbt"));
		shows(settings2, settings);
		GameObject.Find("ayarlar2geribt").SendMessage("ayarlargeri");
		shows(settings, settings2);
		GameObject.Find("ayarlargeribt").SendMessage("ayarlargeri");
		shows(main, settings);
		GameObject levels = Panel("seviyeler");
		Assert.False(levels.activeSelf);
		// oynabt and seviyelergeribt send the same handler name, degistirfn, yet each opens a
		// different panel.
		GameObject.Find("oynabt").SendMessage("degistirfn");
		shows(levels, main);
		Assert.NotNull(GameObject.Find("seviye1"));
		GameObject.Find("seviyelergeribt").SendMessage("degistirfn");
		shows(main, levels);
		GameObject.Find("tanksecbt").SendMessage("tanksecekranfn");
		shows(tankSelect, main);
		// arttirfn on the tank row sets the shared MenuTanklarJS.tanksayi to 1; leaving by the
		// back button with gosterFN and then degistirfn sets it back to 0.
		GameObject.Find("tanklar").SendMessage("arttirfn");
		Assert.Equal(1f, MenuTanklarJS.tanksayi);
		GameObject back = GameObject.Find("tanksecgeribt");
		back.SendMessage("gosterFN");
		back.SendMessage("degistirfn");
		shows(main, tankSelect);
		Assert.Equal(0f, MenuTanklarJS.tanksayi);
		GameObject.Find("gelistirbt").SendMessage("gelistirmenuyegecfn");
		shows(upgrade, main);
		GameObject.Find("gelistirgeribt").SendMessage("anamenuyegecfn");
		shows(main, upgrade);

		GameObject stand = GameObject.Find("stand"), tank = GameObject.Find("tank3");
		// Between aktifet and kapat, the Mouse X axis turns the stand.
		stand.SendMessage("aktifet");
		Input.SetAxis("Mouse X", 1f);
		Engine.Seconds(0.2f);
		stand.SendMessage("kapat");
		Engine.Seconds(0.1f);
		// The yaw is read 0.1 s after kapat and again 0.2 s later; equal readings show the turn
		// stopped, and tank3 matches that yaw to three places.
		float turned = stand.transform.eulerAngles.y;
		Engine.Seconds(0.2f);
		Assert.InRange(turned, 250f, 352f);
		Assert.Equal(turned, stand.transform.eulerAngles.y);
		Assert.Equal(turned, tank.transform.eulerAngles.y, 3);

		Engine.Seconds(3f);
		Assert.Equal(-15f, camera.position.z, 3);
	}
}

// The engine's part: the Menu's main screen with its language scripts, the two settings pages, the
// screens its buttons switch between, the music and a button sound, the tank stand and the camera.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>The main menu, its settings pages and the screens its buttons switch between.</summary>
	static void MainMenu(GameObject canvas, GameObject levels, GameObject tankSelect, GameObject upgrade, GameObject tanks)
	{
		Add<dilbilgijs>(Obj("dilbilgi", canvas));
		MenuSounds();
		TankStand(tanks);
		GameObject camera = At(Obj("Main Camera", null, "MainCamera"), 0f, 5f, -10f);
		Add<Camera>(camera);
		Add<menucamhareketJS>(camera, s => { s.agent = Add<NavMeshAgent>(camera); s.targetGO = At(Obj("kamerahedef"), 0f, 5f, -15f); });

		GameObject main = Obj("anamenu", canvas);
		// dilbilgijs turns the object tagged "ayarlarmenu" off and on to reload the open page's
		// texts, so the tag is on the two pages' holder, which stays active.
		GameObject holder = Obj("ayarlar", canvas, "ayarlarmenu");
		GameObject settings = Obj("ayarlar1", holder, active: false);
		GameObject settings2 = Obj("ayarlar2", holder, active: false);

		GameObject settingsButton = Obj("ayarlarbt", main);
		Add<menuayarlarbtjs>(settingsButton, s => s.ayarlarmenu = settings);
		GameObject tankButton = Obj("tanksecbt", main);
		Add<menutanksecJS>(tankButton, s => { s.menuekranGO = main; s.tanksecekranGO = tankSelect; });
		GameObject upgradeButton = Obj("gelistirbt", main);
		foreach (GameObject b in new[] { upgradeButton, Obj("gelistirgeribt", upgrade) })
			Add<menulerarasigecisJS>(b, s => { s.gelistirmenuGO = upgrade; s.anamenuGO = main; });
		GameObject playButton = Obj("oynabt", main);
		Add<MenuEkranDegistirCS>(playButton, s => { s.kaynak = main; s.hedef = levels; });
		Add<MenuEkranDegistirCS>(Obj("seviyelergeribt", levels), s => { s.kaynak = levels; s.hedef = main; });
		Add<anamenudilayarlaCS>(main, s =>
		{
			s.oynalabel = Label("yazi", playButton);
			s.ayarlarlabel = Label("yazi", settingsButton);
			s.cikislabel = Label("yazi", Obj("cikisbt", main));
			s.tankseclabel = Label("yazi", tankButton);
			s.gelistirlabel = Label("yazi", upgradeButton);
			s.cokluoyuncululabel = Label("yazi", Obj("cokluoyuncubt", main));
		});

		SettingsPage1(settings, settings2, main);
		SettingsPage2(settings2, settings);

		Add<TankSecEkranYazilarCS>(tankSelect, s => { s.gelistiryazi = Label("gelistiryazi", tankSelect); s.satinalyazi = Label("satinalyazi", tankSelect); });
		GameObject back = Obj("tanksecgeribt", tankSelect);
		Add<MenuEkranDegistirCS>(back, s => { s.kaynak = tankSelect; s.hedef = main; });
		Add<AnamenuTankgosterCS>(back, s => s.tanklarGO = tanks);
	}

	/// <summary>The music, playing clips at the stored music volume, and a button sound at the effects volume.</summary>
	static void MenuSounds()
	{
		GameObject music = Obj("muzik");
		AudioSource source = Add<AudioSource>(music, a => a.volume = 0.8f);
		Add<MuzikduzenleCS>(music);
		Add<MuziklerJS>(music, s => { s.asource = source; s.Muzikler = new[] { new AudioClip { name = "muzik1" }, new AudioClip { name = "muzik2" } }; });
		GameObject click = Obj("tiksesi");
		Add<AudioSource>(click);
		Add<SFXDuzenle>(click);
	}

	/// <summary>The stand and the three tanks on the shop's tank row, turned together by a drag.</summary>
	static void TankStand(GameObject tanks)
	{
		Add<menustandJS>(Obj("stand"), s =>
		{
			s.tankGO = Obj("tank1", tanks);
			s.tankGO2 = Obj("tank2", tanks);
			s.tankGO3 = Obj("tank3", tanks);
		});
	}

	static T Control<T>(string name, GameObject parent) where T : Selectable
	{
		return Add<T>(Obj(name, parent));
	}

	/// <summary>Settings page 1: quality, music, effects, sound, language.</summary>
	static void SettingsPage1(GameObject page, GameObject page2, GameObject main)
	{
		Text title = Label("baslik", page);
		Add<Ayarlar1yazilarCS>(page, s =>
		{
			s.ayarlaryazi = title;
			s.goruntukalitesi = Label("kaliteyazi", page);
			s.muzikduzey = Label("muzikyazi", page);
			s.sfxduzey = Label("sfxyazi", page);
		});
		Slider quality = Control<Slider>("kaliteslider", page);
		Add<kalitesliderCS>(quality.gameObject, s => { s.slider = quality; s.label = Label("deger", quality.gameObject); });
		Slider music = Control<Slider>("muzikslider", page);
		Add<sesduzeyics>(music.gameObject, s => { s.sliderses = music; s.text = Label("deger", music.gameObject); });
		Slider effects = Control<Slider>("sfxslider", page);
		Add<sfxsliderCS>(effects.gameObject, s => { s.slidersfx = effects; s.text = Label("deger", effects.gameObject); });
		Toggle sound = Control<Toggle>("sestoggle", page);
		Add<sesactoggle>(sound.gameObject, s => s.toggle = sound);
		GameObject language = Obj("dilbt", page);
		Add<dilbtjs>(language, s => s.dilyazi = Label("yazi", language));
		Add<ayarlarsagbtcs>(Obj("ayarlarsagbt", page), s => s.menu2 = page2);
		Add<ayarlargeribtCS>(Obj("ayarlargeribt", page), s => s.anamenu = main);
	}

	/// <summary>Settings page 2: controls (joystick or keys, with a picture of the chosen one) and minimap.</summary>
	static void SettingsPage2(GameObject page, GameObject page1)
	{
		Text control = Label("kontrolyazi", page);
		Add<Ayarlar2yazilarCS>(page, s => { s.ayarlaryazi = Label("baslik", page); s.kontrolyazi = control; });
		Slider slider = Control<Slider>("kontrolslider", page);
		Add<kontrolsliderCS>(slider.gameObject, s => { s.sliderkontrol = slider; s.label = Label("deger", slider.gameObject); });
		GameObject picture = Obj("kontrolresim", page);
		Add<kontrolayarlaCS>(picture, s => { s.joyGO = Obj("joystick", picture); s.tusGO = Obj("tuslar", picture); });
		Toggle minimap = Control<Toggle>("minimaptoggle", page);
		Add<MinimaptoggleJS>(minimap.gameObject, s => s.toggle = minimap);
		Add<ayarlargeribtCS>(Obj("ayarlar2geribt", page), s => s.anamenu = page1);
	}
}

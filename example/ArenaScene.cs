// The engine's part: the multiplayer arena and the network library's prefabs, instantiated by name.
// The own tank and the other player's copy are both made from "MPPlayerPRE"; the HUD finds the own
// one by the player's name, which the object tagged "mpplayerad" takes once the network names it.
extern alias CSharp;
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	static void ArenaPrefabs()
	{
		Engine.RegisterPrefab("MPPlayerPRE", ArenaTank);
		Engine.RegisterPrefab("MroketPRE", () =>
		{
			GameObject r = Networked("MroketPRE");
			Add<Rigidbody>(r, b => b.useGravity = false);
			Add<BoxCollider>(r);
			Obj("PlayerAd", r);
			Obj("VurmaSayi", r);
			Add<rocketCS>(r, s =>
			{
				s.tankad = "";
				s.duman = Obj("duman", r, active: false);
				s.roket = Obj("govde", r);
				s.render = Add<ParticleRenderer>(s.roket);
			});
			return r;
		});
		Engine.RegisterPrefab("MPmayinPRE", () =>
		{
			GameObject m = Networked("MPmayinPRE");
			Add<BoxCollider>(m);
			// Its own message object, for the copies; the firing tank gives the own copy the tank's.
			Add<mayinCS>(m, s => { s.tankad = ""; s.dumanGO = Obj("duman", m, active: false); s.mayinyazigo = Obj("yazi", m, active: false); });
			return m;
		});
		Engine.RegisterPrefab("MPHortumPRE", () =>
		{
			GameObject h = Networked("MPHortumPRE");
			Add<BoxCollider>(h, c => c.isTrigger = true);
			Add<hortumCS>(h);
			return h;
		});
		// The shield button's shield stops rockets; of the timed defences one stops them and the
		// other, on layer 22, sends them back at their shooter.
		Engine.RegisterPrefab("MPProtectPRE", () => Defence("MPProtectPRE", false, 0));
		Engine.RegisterPrefab("MPsurelidefansPRE", () => Defence("MPsurelidefansPRE", true, 0));
		Engine.RegisterPrefab("MPaynalaPRE", () => Defence("MPaynalaPRE", true, 22));
	}

	/// <summary>An object shared over the network: it carries its own view.</summary>
	static GameObject Networked(string name, GameObject parent = null, string tag = null, int layer = 0, bool active = true)
	{
		GameObject g = Obj(name, parent, tag, layer, active);
		Add<PhotonView>(g);
		return g;
	}

	static GameObject Defence(string name, bool timed, int layer)
	{
		GameObject d = Networked(name, layer: layer);
		Add<SphereCollider>(d, c => c.isTrigger = true);
		Add<surelidefansCS>(d, s => { s.tankad = ""; s.sureli = timed; });
		return d;
	}

	/// <summary>A player's tank: the body "Tank1" with its health, the skills' parts and the markers
	/// the scripts look up by tag (sparks, mine message), one set for each tank.</summary>
	static GameObject ArenaTank()
	{
		GameObject tank = Networked("MPPlayerPRE", null, "Player", PlayerLayer);
		Add<Rigidbody>(tank, b => { b.useGravity = false; b.constraints = RigidbodyConstraints.FreezeRotationY; });
		Add<BoxCollider>(tank);
		Add<AudioSource>(tank);
		GameObject tango = Networked("Tank1", tank, "tank", PlayerLayer);
		Add<BoxCollider>(tango);
		Add<MeshCollider>(tango);
		GameObject red = Obj("kirmizi", tango, active: false);
		Light redLight = Add<Light>(red);
		Add<canazalisiktaklisCS>(red, l => { l.isik0 = redLight; l.isiktaklit = Add<Light>(Obj("isik", red)); });
		Add<canCS>(tango, c => { c.duman = Obj("duman", tango, active: false); c.kirmiziGO = red; c.yoketdurum = false; c.MPplayerAd = ""; });
		Add<tankCS>(tank, t =>
		{
			t.tango = tango;
			t.tankgorunumGO = Obj("tankgorunum", tank);
			t.tankGO2 = Obj("tank2", tank);
			Add<MeshCollider>(t.tankGO2);
			t.tank2zirhGO = Obj("tank2zirh", tank, active: false);
			t.tank3bilgi = Obj("tank3bilgi", tank, active: false).transform;
			t.donenbolum = Obj("donenbolum", tank);
			t.playerses = Obj("playerses", tank);
			t.sariok = Obj("sariok", tank, active: false);
			t.canartisikGO = Obj("canartisik", tank, active: false);
			t.barrelEnd = At(Obj("barrelEnd", tank), -2f, 0.5f, 0f).transform;
			t.barrelEnd.localRotation = Quaternion.Euler(0f, -90f, 0f);
			t.testere = Networked("testere", tank, active: false);
			Add<BoxCollider>(t.testere, c => c.isTrigger = true);
			Add<AudioSource>(t.testere);
			// Both parts have a script of this name; the tank's is the C# one.
			Add<CSharp::deneme11>(t.testere, s => { s.serit1 = Obj("serit1", t.testere, active: false); s.serit2 = Obj("serit2", t.testere, active: false); });
			t.hizlivurusGO = Networked("hizlivurus", tank, active: false);
			Add<BoxCollider>(t.hizlivurusGO, c => c.isTrigger = true);
			Add<hizlivurusCS>(t.hizlivurusGO, s => s.carpisikGO = Obj("carpisik", t.hizlivurusGO, active: false));
			t.katlivurmaGO = Obj("katlivurma", tank, active: false);
			Add<MpkatlivurmaAyarla>(t.katlivurmaGO);
			GameObject icon = Obj("ikikatsimge", t.katlivurmaGO);
			Add<ikikatsimgeAnimasyonCS>(icon, a => { a.image = Add<Image>(icon); a.saniye = 20f; });
		});
		Add<GirisPlayerkontrolCS>(tank);
		Add<MPisimGuncelleCS>(tank);
		Add<MPPlayerSesAlCS>(tank);
		Add<targetCS>(tank);
		Add<isminedurumCS>(tank);
		foreach (string tag in new[] { "MPkivilcim1", "MPkivilcim2" })
		{
			GameObject spark = Obj(tag, tank, tag);
			Add<AudioSource>(spark);
			Add<ParticleRenderer>(spark);
		}
		GameObject mineText = Obj("mayinyazi", tank, "mpmayintetik");
		Add<mayinyaziCS>(mineText, m => m.label = Add<Text>(mineText));
		GameObject mark = Obj("0Minimap", tank);
		Add<SpriteAktifCS>(mark, s => s.sprite = Add<SpriteRenderer>(mark));
		GameObject ground = Obj("yerdurum", tank, layer: PlayerLayer);
		Add<BoxCollider>(ground, c => c.isTrigger = true);
		Add<PlayerdurumCS>(ground);
		GameObject bar = Obj("canbar", tank);
		Add<denemekaerabakcs>(bar);
		GameObject fill = Networked("doluluk", bar);
		Add<MPplayerHealtCS>(fill, h => { h.image = Add<Image>(fill); h.healtcizgi = Obj("cizgi", fill); h.playeryazi = Label("isim", fill); });
		return tank;
	}

	static void ArenaScene()
	{
		// The texts in the language saved by the Menu.
		Add<dilbilgijs>(Obj("dilbilgi"));
		// The waiting screen's OnDisable, run also when the scene unloads, finds the centre and the
		// tank: they come after the canvas, so they are still there.
		GameObject canvas = Obj("MPCanvas", null, "MPCanvas");
		GameObject music = Obj("muzik", active: false);
		Add<MPPlayerAdCS>(Label("PlayerAd", canvas, "mpplayerad").gameObject, p => p.aktifkal = true);
		Label("score", canvas, "mpscoretext");
		GameObject display = Obj("Display", canvas, active: false);
		Add<MPArayuzHazirlaCS>(canvas, a => a.Display = display);
		GameObject bars = Obj("gostergeler", display);
		Add<HealtbarUICS>(bars, h => { h.healtuiImage = Picture("saglikbar", bars); h.shielduiImage = Picture("kalkanbar", bars); });
		Label("dusmanisim", display, "MPCanvasDusmanText");
		Picture("gostergesag", display, "MPCanvasGostergeSag");
		Picture("gostergesol", display, "MPCanvasGostergeSol");
		GameObject controls = ArenaControls(canvas);
		// The pause turns off only the own tank's control, so its menu's one button leaves for the Menu.
		GameObject pause = Obj("durdurmenu", canvas, active: false);
		GameObject back = Obj("menubt", pause);
		Add<MPMenuyeDonCS>(back);
		Add<SeviyeYukleBTCS>(back, s => { s.yukleseviye = "Menu"; s.baslagorunmez = true; });
		Add<durdurbtjs>(Obj("durdurbt", canvas), d => { d.MPSW = true; d.kontrolekran = controls; d.display = display; d.menu = pause; });

		GameObject wait = Obj("beklemeekran", canvas, active: false);
		Add<MPBeklemeEkranCS>(wait, w => w.muzikGO = music);
		Add<MPBeklemeEkranYazilarCS>(wait, w => { w.mtwmultiplayertext = Label("baslik", wait); w.digeroyuncubekleniyortext = Label("bekleniyor", wait); });
		Add<MPBEkranMenuBT>(Obj("beklememenubt", wait));

		GameObject camera = Obj("takipkamera", null, "mptakipkamera");
		Add<SmoothFollowCS>(camera, f => f.MPdurum = true);
		Add<Camera>(Obj("Main Camera", camera, "MainCamera"));
		GameObject minimap = Obj("minimapkamera", null, "minimapgo");
		Add<Camera>(minimap, c => c.orthographicSize = 50f);
		ArenaEnd(canvas, controls, display, minimap);
		Add<NetworkManagerCS>(Obj("NetworkManager"), n =>
		{
			n.durum = Label("durum", canvas);
			n.beklemeekranGO = wait;
			n.SpawnPoints = new[] { At(Obj("spawn1"), 0f, 0f, -20f).transform, At(Obj("spawn2"), 0f, 0f, 20f).transform };
		});

		Add<BoxCollider>(At(Obj("yer", null, "yer"), 0f, -1f, 0f)).transform.localScale = new Vector3(100f, 1f, 100f);
		Add<BoxCollider>(At(Obj("altsinir", null, "altsinirgo"), 0f, -30f, 0f)).transform.localScale = new Vector3(300f, 1f, 300f);
		Obj("tankyon", null, "mpplayeryon");
		ArenaPickups();
	}

	/// <summary>The touch controls: joystick values, drive and turn buttons, fire and the five skills. A
	/// skill button shows itself only when the loadout holds its tag.</summary>
	static GameObject ArenaControls(GameObject canvas)
	{
		GameObject controls = Obj("kontrol", canvas);
		Obj("0", controls, "JX");
		Obj("0", controls, "JY");
		Obj("sw0", controls, "SW");
		GameObject fire = Obj("bombbt", controls, "bombbutton");
		Add<bombbuttonCS>(fire, b => { b.sayilabel = Label("sayi", fire); b.birbucukkatsimge = Obj("birbucukkat", fire, active: false); });
		Add<bombclick>(fire, b => b.bomb = Obj("bomba", fire, active: false));
		Add<asagiBTCS>(Obj("asagibt", controls));
		Add<solaBTCS>(Obj("solabt", controls));
		Add<sagaBTCS>(Obj("sagabt", controls));
		Skill<testerebtCS>(controls, "testerebt", (s, image, count) => { s.imageui = image; s.sayilabel = count; });
		Skill<hortumbtCS>(controls, "hortumbt", (s, image, count) => { s.imageui = image; s.sayilabel = count; });
		Skill<mayinbtCS>(controls, "mayinbt", (s, image, count) => { s.imageui = image; s.sayilabel = count; });
		Skill<hizlivurbtCS>(controls, "hizlivurbt", (s, image, count) => { s.imageui = image; s.sayilabel = count; });
		Add<protectbtCS>(Obj("savunmabt", controls, "savunmabt"));
		return controls;
	}

	static void Skill<T>(GameObject controls, string tag, Action<T, Image, Text> set) where T : Component
	{
		GameObject b = Obj(tag, controls, tag);
		Image image = Add<Image>(b);
		Text count = Label("sayi", b);
		Add<T>(b, s => set(s, image, count));
	}

	/// <summary>The match's centre (clock, result, points) and the end screen it opens.</summary>
	static void ArenaEnd(GameObject canvas, GameObject controls, GameObject display, GameObject minimap)
	{
		GameObject end = Obj("bitis", canvas, active: false);
		Add<bitisekranacCS>(end, b => { b.kontrol = controls; b.display = display; b.minimap = minimap; });
		GameObject won = Obj("basarili", end, active: false);
		Add<basariligoyazilarCS>(won, b =>
		{
			b.MPSW = true;
			b.zaferyazitxt = Label("zaferyazi", won);
			b.yikilankuletxt = Label("canyazi", won);
			b.yokedilentanktxt = Label("puanyazi", won);
			b.bonusodultxt = Label("bonusyazi", won);
			b.toplampuantxt = Label("toplamyazi", won);
			b.menutxt = Label("menuyazi", won);
			b.sonrakitxt = Label("sonrakiyazi", won);
		});
		GameObject lost = Obj("basarisiz", end, active: false);
		Add<basarisizgoyazilarCS>(lost, b =>
		{
			b.MPSW = true;
			b.basarisizyazi = Label("basarisizyazi", lost);
			b.basarisizbilgiyazi = Label("bilgiyazi", lost);
			b.toplampuantxt = Label("toplamyazi", lost);
			b.menuyazi = Label("menuyazi", lost);
		});
		Add<MPBEkranMenuBT>(Obj("bitismenubt", end));
		GameObject statistics = Obj("istatistik", end);
		Add<StaticsScreenCS>(statistics, s =>
		{
			s.basliklabel = Label("istatistikbaslik", statistics);
			s.yikilankulelabel = Label("kule", statistics);
			s.patlatilantanklabel = Label("tank", statistics);
			s.atilanroketlabel = Label("roket", statistics);
			s.kullanilanbecerilabel = Label("beceri", statistics);
			s.toplamgecendakika = Label("dakika", statistics);
		});
		Add<merkezbilgiCS>(Networked("merkez", null, "merkezgo"), m =>
		{
			m.oyunisim = Arena;
			m.zamantext = Label("zaman", canvas);
			m.bitisGO = end;
			m.basariligo = won;
			m.basarisizgo = lost;
			m.odulsimge = Obj("odul", won, active: false);
			m.odulyoksimge = Obj("odulyok", won, active: false);
			m.yokedilenkuleui = Label("sonuccan", won);
			m.yokedilentankui = Label("sonucpuan", won);
			m.bonusodului = Label("sonucbonus", won);
			m.toplamodului = Label("sonuctoplam", won);
			m.zamansayitxt = Label("sonuczaman", won);
			m.toplamodulBasarisizui = Label("sonuckayip", lost);
		});
	}

	/// <summary>Pack spots (each shows its pack 4 s in, on the client named "Player1"), points to
	/// collect and an explosive barrel whose gas hurts tanks.</summary>
	static void ArenaPickups()
	{
		Pack<healtPackCS>("can", -10f, null);
		Pack<bombPackCS>("roket", -6f, null);
		Pack<ikikatpackCS>("ikikat", -2f, null);
		Pack<ProtectPackCS>("kalkan", 2f, null);
		Pack<sureliDefansPackCS>("surelidefans", 6f, p => { p.defanskure = "MPsurelidefansPRE"; p.ozelAddurum = true; p.ozelAd = "MPsurelidefans1"; });
		Pack<sureliDefansPackCS>("aynala", 10f, p => { p.defanskure = "MPaynalaPRE"; p.ozelAddurum = true; p.ozelAd = "protectaynala"; });
		for (int i = 0; i < 3; i++)
		{
			GameObject point = At(Networked("puan"), 15f, 0f, -8f + 8f * i);
			Add<BoxCollider>(point, c => c.isTrigger = true);
			Add<AudioSource>(point);
			Add<puanAlCS>(point);
		}
		GameObject barrel = At(Networked("varil", null, "patlayici"), -15f, 0f, 0f);
		Add<BoxCollider>(barrel);
		GameObject gas = Obj("varilduman", barrel, active: false);
		SphereCollider cloud = Add<SphereCollider>(gas, c => c.isTrigger = true);
		Add<VarilDumanCanAzaltCS>(gas, v => v.cls = cloud);
		Add<canCS>(barrel, c => { c.can = c.maxcan = 10f; c.patlayiciSW = true; c.yoketdurum = false; c.duman = gas; c.kirmiziGO = Obj("kirmizi", barrel, active: false); c.MPplayerAd = ""; });
	}

	static void Pack<T>(string name, float x, Action<T> set) where T : Component
	{
		GameObject spot = At(Networked(name + "yeri"), x, 0f, 0f);
		Add<MPPacksCS>(spot);
		GameObject pack = Networked(name + "paket", spot, active: false);
		Add<BoxCollider>(pack, c => c.isTrigger = true);
		Add<T>(pack, set);
	}
}

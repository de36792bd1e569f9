/*
 * Runs the Menu's tank shop, skill screen, loadout slots, level select and loading scene through
 * SendMessage, checking stored points, prices, gauges and which buttons are shown. Menu resets the
 * static fields the shop scripts share, then launches to the Menu. Open activates a hidden screen
 * and waits so its scripts fill in their texts. Click and Send run two frames after their
 * messages, so the next check sees the updated screen. Dispose runs after every test and fails it
 * if any exception was logged.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The Menu's tank shop, skill screen and level select, and the loading screen.</summary>
public class ShopTests : System.IDisposable
{
	/// <summary>After each test: no script threw on the way.</summary>
	public void Dispose() { Play.NoExceptions(); }

	/// <summary>A first launch up to the Menu, with the scripts' shared values as a new run has them.</summary>
	static void Menu()
	{
		// Static fields belong to no scene, so a scene load leaves them as they were; each test
		// sets them back so the tank index and tags of an earlier test do not carry over.
		MenuTanklarJS.tanksayi = 0f;
		MenuTanklarJS.beceritanktag = "";
		MenuBeceriJS.goruntunumara = 0;
		gelistirbtmerkezJS.tagbilgi = "";
		Scenes.Reset();
		Application.LoadLevel(0);
		Assert.True(Play.Until("Menu"));
	}

	/// <summary>Opens a hidden Menu screen as the Menu's navigation does.</summary>
	static GameObject Open(string screen)
	{
		GameObject g = GameObject.Find("Canvas").transform.Find(screen).gameObject;
		// SetActive takes the place of the navigation button, and 0.2 s gives the screen's scripts
		// time to fill their texts and gauges.
		g.SetActive(true);
		Engine.Seconds(0.2f);
		return g;
	}

	/// <summary>PLAY on the main menu opens the level select.</summary>
	static void Levels() { Send("oynabt", "degistirfn"); }

	/// <summary>
	/// GameObject.Find returns only active objects, so this also tells whether a button is visible.
	/// </summary>
	static bool Shown(string name) { return GameObject.Find(name) != null; }

	static string Text(string name) { return Play.Find<Text>(name).text; }

	static float Points { get { return PlayerPrefs.GetFloat("playerpuan"); } }

	/// <summary>A touch on a button: only a shown button takes it, and it sends its handler to the script that holds it.</summary>
	static void Click(string button, string holder, string handler)
	{
		// A hidden button sends nothing, and the handler goes to the holder object, not to the
		// button itself.
		if (Shown(button)) GameObject.Find(holder).SendMessage(handler);
		Engine.Frames(2);
	}

	static void Send(string name, string handler, int times = 1)
	{
		// Each message goes to the object found anew; the two frames run once, after the last
		// message.
		for (int i = 0; i < times; i++) GameObject.Find(name).SendMessage(handler);
		Engine.Frames(2);
	}

	[Fact]
	public void TankShopUpgradesBuysSelectsAndRefusesWhenShort()
	{
		Menu();
		PlayerPrefs.SetFloat("playerpuan", 20000f);
		Open("tanksecekran");
		GameObject row = GameObject.Find("tanklar");
		Assert.False(Shown("satinalbt"));
		// Gauges use a 3600 scale: 260 health fills 260/3600 and the next level's 380 fills
		// 380/3600.
		Assert.Equal("800", Text("tankgelistirfiyat"));
		Assert.Equal(260f / 3600f, Play.Find<Image>("cangosterge").fillAmount, 4);
		Assert.Equal(380f / 3600f, Play.Find<Image>("sonrakicangosterge").fillAmount, 4);
		// The upgrade takes the 800 price, 20000 − 800 = 19200, and stores 380 health and 6 speed.
		Click("tankgelistiryesil", "tanklar", "gelistirfn");
		Assert.Equal(19200f, Points);
		Assert.Equal(380f, PlayerPrefs.GetFloat("sectanksayican"));
		Assert.Equal(6f, PlayerPrefs.GetFloat("sectanksayihiz"));

		// Each arttirfn moves the row 24 units left within 1 s, so index 1 sits at -24 and index 2
		// at -48.
		Send("tanklar", "arttirfn");
		Engine.Seconds(1f);
		Assert.Equal(-24f, row.transform.position.x, 3);
		Assert.Equal("17000", Text("tankfiyat"));
		Assert.True(Shown("satinalyesil"));
		Assert.Equal(0.4f, Play.Find<Image>("hizgosterge").fillAmount, 4);
		Assert.False(Shown("tankgelistirbt"));
		// The purchase takes 17000, 19200 − 17000 = 2200, marks tank2 as owned and selects it,
		// with 850 health and 4 speed.
		Click("satinalyesil", "tanklar", "tanksatinal");
		Assert.Equal(2200f, Points);
		Assert.Equal(1f, PlayerPrefs.GetFloat("tank2"));
		Assert.False(Shown("satinalbt"));
		Assert.Equal(new[] { 1f, 850f, 4f }, new[] { PlayerPrefs.GetFloat("sectanksayi"), PlayerPrefs.GetFloat("sectanksayican"), PlayerPrefs.GetFloat("sectanksayihiz") });
		Assert.True(Shown("tankgelistiryesil"));

		Send("tanklar", "arttirfn");
		Engine.Seconds(1f);
		Assert.Equal(-48f, row.transform.position.x, 3);
		// 2200 is below the third tank's price, so only the red button shows and Click sends
		// nothing; points, tank3 and the selection stay unchanged.
		Assert.True(Shown("satinalkirmizi"));
		Click("satinalyesil", "tanklar", "tanksatinal");
		Assert.Equal(2200f, Points);
		Assert.Equal(0f, PlayerPrefs.GetFloat("tank3"));
		Assert.Equal(1f, PlayerPrefs.GetFloat("sectanksayi"));

		// Closing the screen keeps index 1, and the back button returns the row to the selected
		// tank at -24.
		Send("tanklar", "TankSecEkranKapat");
		Assert.Equal(1f, MenuTanklarJS.tanksayi);
		Send("tanksecgeribt", "gosterFN");
		Send("tanksecgeribt", "degistirfn");
		Assert.Equal(-24f, row.transform.position.x, 3);
		PlayerPrefs.SetFloat("playerpuan", 2500f);
		Open("tanksecekran");
		// puanyazdirfn rewrites the points label from the store.
		Send("tanklar", "puanyazdirfn");
		Assert.Equal("2500", Text("tankpuan"));
		// Two presses from index 1 leave the row at 0, not past it, and the selection goes to tank
		// 0 with its upgraded 380 health.
		Send("tanklar", "azaltfn");
		Send("tanklar", "azaltfn");
		Engine.Seconds(1f);
		Assert.Equal(0f, row.transform.position.x, 3);
		Assert.Equal(new[] { 0f, 380f }, new[] { PlayerPrefs.GetFloat("sectanksayi"), PlayerPrefs.GetFloat("sectanksayican") });

		PlayerPrefs.SetFloat("playerpuan", 50000f);
		// From index 0, two presses reach the third tank; 50000 points buy it, and in the level
		// the player tank has 1200 health and one child under tank3bilgi.
		Send("tanklar", "arttirfn", 2);
		Engine.Seconds(1f);
		Click("satinalyesil", "tanklar", "tanksatinal");
		Application.LoadLevel("seviye1");
		Engine.Frames(2);
		tankjs tank = Play.Find<tankjs>("player");
		Assert.Equal(new[] { 2f, 1200f }, new[] { PlayerPrefs.GetFloat("sectanksayi"), tank.tango.GetComponent<canjs>().can });
		Assert.Equal(1, tank.tank3bilgi.childCount);
	}

	[Fact]
	public void SkillScreenPagesUpgradesAndBuysCharges()
	{
		Menu();
		// A first launch shows roketbt with 40 charges, a 2000 upgrade price that the points meet
		// (green) and a 50 charge price.
		Open("gelistirmenu");
		Assert.True(Shown("roketbt"));
		Assert.Equal("40", Text("becerisayi"));
		Assert.Equal("2000", Text("gelistirfiyat"));
		Assert.Equal("50", Text("arttirfiyat"));
		Assert.True(Shown("gelistiryesil"));
		// azalt on the first skill keeps roketbt shown.
		Send("beceriler", "azalt");
		Assert.True(Shown("roketbt"));
		Send("beceriler", "artir", 7);
		Assert.True(Shown("mayinbt"));
		Assert.False(Shown("roketbt"));
		Assert.Equal("1000", Text("gelistirfiyat"));

		// calfn and gelistirbasarili together make the upgrade: mine level 1, points down 1000 to
		// 1000, bar 0.25 as one of four levels, and the next price of 5000 out of reach.
		Click("gelistiryesil", "gelistiryesil", "calfn");
		Click("gelistiryesil", "becerimerkez", "gelistirbasarili");
		Assert.Equal(1f, PlayerPrefs.GetFloat("mayinbtsayi"));
		Assert.Equal(1000f, Points);
		Assert.Equal(0.25f, Play.Find<Image>("gelistirdolu").fillAmount, 4);
		Assert.Equal("5000", Text("gelistirfiyat"));
		Assert.True(Shown("gelistirkirmizi"));
		Assert.False(Shown("gelistiryesil"));
		AudioSource sound = Play.Find<AudioSource>("gelistirses");
		Assert.True(sound.isPlaying);
		Assert.Equal(0.3f, sound.volume, 4);

		// One mine charge takes 200 here, 1000 to 800, and the stored charges become 2.
		Send("becerimerkez", "beceriattir");
		Assert.Equal(2f, PlayerPrefs.GetFloat("mayinbtbecerisayi"));
		Assert.Equal(800f, Points);
	}

	[Fact]
	public void TopLevelStaysRedAndChargesAreRefusedWithoutPriceOrPoints()
	{
		Menu();
		// From the stored level 3, the upgrade to 4 takes 9000 (100000 to 91000); the price then
		// reads "-" and the bar is full.
		PlayerPrefs.SetFloat("playerpuan", 100000f);
		PlayerPrefs.SetFloat("mayinbtsayi", 3f);
		Open("gelistirmenu");
		Send("beceriler", "artir", 5);
		Click("gelistiryesil", "becerimerkez", "gelistirbasarili");
		Assert.Equal(4f, PlayerPrefs.GetFloat("mayinbtsayi"));
		Assert.Equal(91000f, Points);
		Assert.Equal("-", Text("gelistirfiyat"));
		Assert.Equal(1f, Play.Find<Image>("gelistirdolu").fillAmount, 4);
		// Paging away and back redraws the mine at its top level: red only, so the click sends
		// nothing.
		Send("beceriler", "azalt");
		Send("beceriler", "artir");
		Assert.True(Shown("gelistirkirmizi"));
		Click("gelistiryesil", "becerimerkez", "gelistirbasarili");
		Assert.Equal(4f, PlayerPrefs.GetFloat("mayinbtsayi"));

		Send("beceriler", "azalt", 4);
		Assert.True(Shown("savunmabt"));
		Assert.Equal("-", Text("arttirfiyat"));
		Assert.True(Shown("arttirkirmizi"));
		// beceriattir is sent straight to becerimerkez, past the red button, and savunmabt's
		// stored charges still read 1.
		Send("becerimerkez", "beceriattir");
		Assert.Equal(1f, PlayerPrefs.GetFloat("savunmabtbecerisayi"));
		PlayerPrefs.SetFloat("playerpuan", 100f);
		Send("beceriler", "artir");
		Assert.True(Shown("arttirkirmizi"));
		// With only 100 points, hortumbt's charges stay at 1 and the points stay at 100.
		Send("becerimerkez", "beceriattir");
		Assert.Equal(1f, PlayerPrefs.GetFloat("hortumbtbecerisayi"));
		Assert.Equal(100f, Points);
	}

	[Fact]
	public void LoadoutTakesTheShownSkillIntoOneSlotAndLevelKeepsIt()
	{
		Menu();
		GameObject screen = Open("gelistirmenu");
		Transform icons = screen.transform;
		// Two steps on show hortumbt: slot one refuses it and slot two takes it.
		Send("beceriler", "artir", 2);
		Send("ozellikbireklebt", "eklefn");
		Send("ozellikikieklebt", "eklefn");
		Assert.Equal(new[] { "", "hortumbt" }, new[] { PlayerPrefs.GetString("ozelleikbir"), PlayerPrefs.GetString("ozelleikiki") });
		// Back on the first skill, slot one still takes nothing; three steps on, it takes
		// testerebt.
		Send("beceriler", "azalt", 2);
		Send("ozellikbireklebt", "eklefn");
		Assert.Equal("", PlayerPrefs.GetString("ozelleikbir"));
		Send("beceriler", "artir", 3);
		Send("ozellikbireklebt", "eklefn");
		// becerilerigoster lays out the chosen icons: slot one at (-125, 50), slot two at (-25,
		// -45), and the rest hidden.
		Send("beceriler", "becerilerigoster");
		Engine.Seconds(0.1f);
		Assert.Equal(new Vector3(-125f, 50f, 0f), icons.Find("testerebtsimge").localPosition);
		Assert.Equal(new Vector3(-25f, -45f, 0f), icons.Find("hortumbtsimge").localPosition);
		Assert.False(icons.Find("mayinbtsimge").gameObject.activeSelf);

		// silfn empties slot two; after kaydetfn, mayinbt fills that slot, its icon takes the
		// slot-two place and hortumbt's icon hides.
		Send("ozellikikisilbt", "silfn");
		Assert.Equal("", PlayerPrefs.GetString("ozelleikiki"));
		Send("ozellikkaydetbt", "kaydetfn");
		Send("beceriler", "becerilerigoster");
		Engine.Seconds(0.1f);
		Assert.Equal(new Vector3(-25f, -45f, 0f), icons.Find("mayinbtsimge").localPosition);
		Assert.False(icons.Find("hortumbtsimge").gameObject.activeSelf);

		// The level's skill buttons read these two slots; the level builder has none yet.
		Levels();
		// The level button opens yukle, baslafn after 1.5 s starts seviye1, and both slots keep
		// their values through the trip.
		Send("seviye1", "girisfn");
		Assert.True(Play.Until("yukle"));
		Engine.Seconds(1.5f);
		Send("yukleme", "baslafn");
		Assert.True(Play.Until("seviye1"));
		Assert.Equal(new[] { "testerebt", "mayinbt" }, new[] { PlayerPrefs.GetString("ozelleikbir"), PlayerPrefs.GetString("ozelleikiki") });
	}

	[Fact]
	public void LevelSelectShowsOpenLevelsPagesAndEntersWithTheReplayCost()
	{
		Menu();
		// Levels 1–8 finished, and 16, whose next one lies past maxseviye.
		for (int i = 1; i <= 8; i++) PlayerPrefs.SetString("seviye" + i, "bitirildi");
		PlayerPrefs.SetString("seviye16", "bitirildi");
		PlayerPrefs.SetString("seviye1gizliodul", "bitti");
		PlayerPrefs.SetString("seviye1zaman", "00:42");
		Application.LoadLevel("Menu");
		Levels();
		Engine.Seconds(0.2f);
		// The first button shows level 1's hidden reward, its stored time and a replay cost of 50.
		SeviyeSecBtCS first = Play.Find<SeviyeSecBtCS>("seviye1");
		Assert.True(first.gizliodulvar.activeSelf);
		Assert.False(first.gizliodulyok.activeSelf);
		Assert.Equal("00:42", first.zaman.text);
		Assert.Equal("50", first.gereklipuanlabel.text);
		Assert.True(Shown("seviye8"));

		// Buttons keep their names and take the page's numbers: seviye1 now shows level 9, the
		// first unfinished level, with no cost, and the button for level 10 is hidden.
		Send("seviyesayfa", "arttir");
		Engine.Seconds(0.2f);
		Assert.Equal(9, first.seviyesayi);
		Assert.True(Shown("seviye1"));
		Assert.False(first.puangerek.activeSelf);
		Assert.False(Shown("seviye2"));
		Assert.Equal(Color.white, Play.Find<Image>("geribt").color);
		// Only one of the two presses takes effect (9 to 17); the forward arrow greys and seviye1
		// hides.
		Send("seviyesayfa", "arttir", 2);
		Assert.Equal(17, first.seviyesayi);
		Assert.False(Shown("seviye1"));
		Assert.Equal(Color.grey, Play.Find<Image>("ileribt").color);
		// Three presses back stop at the first page, and the back arrow greys.
		Send("seviyesayfa", "azalt", 3);
		Engine.Seconds(0.2f);
		Assert.True(Shown("seviye8"));
		Assert.Equal(Color.grey, Play.Find<Image>("geribt").color);
		Assert.Equal(Color.white, Play.Find<Image>("ileribt").color);

		// Entering a finished level stores it under yuklenecekseviye, opens yukle and takes the 50
		// cost, leaving 1950 points.
		Send("seviye1", "girisfn");
		Assert.Equal("yukle", Application.loadedLevelName);
		Assert.Equal("seviye1", PlayerPrefs.GetString("yuklenecekseviye"));
		Assert.Equal(1950f, Points);
	}

	[Theory]
	[InlineData("seviye2", 30f, 30f)]
	[InlineData("seviye1", 30f, 0f)]
	public void ReplayCostIsTakenOnlyForAFinishedLevelAndNeverBelowZero(string level, float points, float left)
	{
		// seviye2 is unfinished, so its 30 points stay; seviye1 costs 50, and 30 points drop to 0
		// rather than -20.
		Menu();
		PlayerPrefs.SetString("seviye1", "bitirildi");
		PlayerPrefs.SetFloat("playerpuan", points);
		Application.LoadLevel("Menu");
		Levels();
		Send(level, "girisfn");
		Assert.Equal(left, Points);
		Assert.Equal(level, PlayerPrefs.GetString("yuklenecekseviye"));
	}

	[Fact]
	public void LoadingScreenWaitsThenLoadsFollowsTheBarAndStartsTheLevel()
	{
		Menu();
		Levels();
		GameObject.Find("seviye1").SendMessage("girisfn");
		// Timing starts when yukle opens: async is still null at 0.9 s and exists by 0.96 s.
		float opened = Time.time;
		Assert.Equal("Loading", Text("bilgi"));
		SeviyeYuklemeJS loading = Play.Find<SeviyeYuklemeJS>("yukleme");
		while (Time.time < opened + 0.9f) Engine.Frame();
		Assert.Null(loading.async);
		while (Time.time < opened + 0.96f) Engine.Frame();
		Assert.NotNull(loading.async);
		Engine.Frame();
		// The bar lags by one frame: the progress read here is the fill shown after the next
		// frame.
		float progress = loading.async.progress;
		Engine.Frame();
		Assert.Equal(progress, Play.Find<Image>("dolu").fillAmount, 4);
		Assert.True(Shown("roket"));
		Assert.False(Shown("baslabt"));
		// Within 1 s the load is ready: the rocket and bar hide and baslabt shows, but the scene
		// stays yukle until baslafn is sent.
		Engine.Seconds(1f);
		Assert.False(Shown("roket"));
		Assert.False(Shown("bar"));
		Assert.True(Shown("baslabt"));
		Assert.Equal("yukle", Application.loadedLevelName);
		Click("baslabt", "yukleme", "baslafn");
		Assert.True(Play.Until("seviye1", 1f));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void LevelButtonLoadsItsLevelAndSkipsTheStartButtonWhenAsked(bool baslagorunmez)
	{
		Menu();
		// With baslagorunmez true, the arena loads on its own within 3 s; with false, it waits for
		// the start button. In both cases the baslabt string ends empty.
		Play.Find<SeviyeYukleBTCS>("multiplayerbt").baslagorunmez = baslagorunmez;
		Send("multiplayerbt", "yuklefn");
		Assert.Equal("yukle", Application.loadedLevelName);
		Assert.Equal(Scenes.Arena, PlayerPrefs.GetString("yuklenecekseviye"));
		Assert.Equal(baslagorunmez, Play.Until(Scenes.Arena, 3f));
		Assert.Equal("", PlayerPrefs.GetString("baslabt"));
	}
}

// The engine's part: the single-player levels "seviye1" … "seviye16" and the prefabs they
// instantiate. Every level holds the player's tank, its HUD and the level's centre (merkezbilgi).
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>The player's tank is on layer 9 and tagged "tank" where it is hit; enemies are on layer 8.</summary>
	public const int PlayerLayer = 9, EnemyLayer = 8;

	static void LevelPrefabs()
	{
		SkillPrefabs();
		EnemyPrefabs();
		// Tank 3's model, which the level's tank instantiates when it is the chosen one: art, left blank.
		Engine.RegisterPrefab("tank3", () => Obj("tank3"));
		Engine.RegisterPrefab("roket", () =>
		{
			GameObject r = Obj("roket");
			Add<Rigidbody>(r, b => b.useGravity = false);
			Add<BoxCollider>(r);
			Add<rocketjs>(r, s =>
			{
				s.duman = Obj("duman", r, active: false);
				s.roket = Obj("govde", r);
				s.render = Add<ParticleRenderer>(s.roket);
				s.kaynakGO = r;
			});
			return r;
		});
	}

	static void Level(int n)
	{
		GameObject canvas = Obj("Canvas");
		Add<BoxCollider>(At(Obj("yer", null, "yer"), 0f, -1f, 0f)).transform.localScale = new Vector3(500f, 1f, 500f);
		GameObject player = PlayerTank(canvas);
		Centre(canvas, n, player);
		Hud(canvas, player);
		Enemies(canvas, n, player);
	}

	static GameObject PlayerTank(GameObject canvas)
	{
		GameObject player = Obj("player", null, "Player", PlayerLayer);
		Add<Rigidbody>(player, b => { b.useGravity = false; b.constraints = RigidbodyConstraints.FreezeRotationY; });
		Add<BoxCollider>(player);
		Add<AudioSource>(player);
		GameObject tango = Obj("tango", player, "tank", PlayerLayer);
		Add<BoxCollider>(tango);
		Add<MeshCollider>(tango);
		Add<canjs>(tango, c => { c.duman = Obj("duman", tango, active: false); c.kirmiziGO = Obj("kirmizi", tango, active: false); c.yoketdurum = false; });
		// The follow camera stays behind "0Minimap", which faces the tank's front (-x); tankjs steers
		// the joystick's heading from the camera's yaw (cmgo), as the arena's tankCS does.
		GameObject mark = Obj("0Minimap", player, "playerkonum", PlayerLayer);
		mark.transform.localRotation = Quaternion.Euler(0f, -90f, 0f);
		GameObject camera = Obj("takipkamera", null, "MainCamera");
		Add<Camera>(camera);
		Add<SmoothFollow>(camera, f => { f.target = mark.transform; f.distance = 10f; f.height = 5f; });
		Add<tankjs>(player, t =>
		{
			t.tango = tango;
			t.tankgorunumGO = Obj("tankgorunum", player);
			t.tankyon = Obj("tankyon", player, "mpplayeryon");
			t.takipkameraGO = camera;
			t.joyxGO = Obj("0", canvas);
			t.joyyGO = Obj("0", canvas);
			t.sw = Obj("sw0", canvas);
			t.tankpaletsol = Obj("paletsol", player);
			t.tankpaletsag = Obj("paletsag", player);
			t.mayinyazi = Obj("mayinyazi", canvas, active: false);
			t.tankmesh = tango.GetComponent<MeshCollider>();
			t.tankGO2 = Obj("tank2", player);
			Add<MeshCollider>(t.tankGO2);
			t.tank2zirhGO = Obj("tank2zirh", player, active: false);
			t.tank3bilgi = Obj("tank3bilgi", player).transform;
			t.tank3Prefab = Engine.Prefab("tank3").transform;
			t.sariok = Obj("sariok", player, active: false);
			t.cmgo = camera;
			t.donenbolum = Obj("donenbolum", canvas);
			t.barrelEnd = At(Obj("barrelEnd", player), -2f, 0.5f, 0f).transform;
			t.barrelEnd.localRotation = Quaternion.Euler(0f, -90f, 0f);
			t.rocketPrefab = Engine.Prefab("roket").GetComponent<Rigidbody>();
			t.katlivurmaGO = Obj("katlivurma", canvas, active: false);
			t.testere = Obj("testere", player, active: false);
			t.hizlivurusGO = Obj("hizlivurus", player, active: false);
			t.protectGO = Obj("0protectGO", player, active: false);
			Add<SphereCollider>(t.protectGO);
			t.scoretextm = Label("score", canvas);
		});
		Add<GirisPlayerkontrolJS>(player);
		GameObject ground = Obj("yerdurum", player, layer: PlayerLayer);
		Add<BoxCollider>(ground, c => c.isTrigger = true);
		Add<playeryerdurum>(ground);
		return player;
	}

	/// <summary>The level's centre: clock, enemy count and the end screens.</summary>
	static void Centre(GameObject canvas, int n, GameObject player)
	{
		GameObject end = Obj("bitis", canvas, active: false);
		Add<merkezbilgi>(Obj("merkez", null, "merkezgo"), m =>
		{
			m.oyunisim = "seviye" + n;
			m.uikulesayi = Label("kulesayi", canvas);
			m.zamantext = Label("zaman", canvas);
			m.bitisGO = end;
			m.basariligo = Obj("basarili", end, active: false);
			m.basarisizgo = Obj("basarisiz", end, active: false);
			m.odulsimge = Obj("odul", end, active: false);
			m.odulyoksimge = Obj("odulyok", end, active: false);
			m.giriskontrol = player.GetComponent<GirisPlayerkontrolJS>();
			m.yokedilenkuleui = Label("yokedilenkule", end);
			m.yokedilentankui = Label("yokedilentank", end);
			m.bonusodului = Label("bonusodul", end);
			m.toplamodului = Label("toplamodul", end);
			m.toplamodulBasarisizui = Label("toplamodulbasarisiz", end);
			m.zamansayitxt = Label("zamansayi", end);
		});
	}

	/// <summary>The touch buttons: drive and fire.</summary>
	static void Hud(GameObject canvas, GameObject player)
	{
		GameObject fire = Obj("bombbt", canvas, "bombbutton");
		Add<bombbutton>(fire, b => { b.sayilabel = Label("sayi", fire); b.birbucukkatsimge = Obj("birbucukkat", fire, active: false); });
		PlayerControls(canvas, player);
	}
}

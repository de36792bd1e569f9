// The engine's part: what a level holds besides the player's tank and its HUD: enemies (a turret, an
// enemy tank, a patrol, a rocket launcher), hazards (lasers, fire, a barrel, the bottom boundary),
// pickups, the pause menu, the end screens' buttons, the hidden reward, and the pieces of levels 5,
// 7, 8 and 10; with the prefabs they instantiate. The player faces -x from the origin.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	static void EnemyPrefabs()
	{
		Engine.RegisterPrefab("kuleates", () =>
		{
			GameObject s = Obj("kuleates", null, null, EnemyLayer);
			Add<Rigidbody>(s, b => b.useGravity = false);
			Add<SphereCollider>(s);
			Add<MeshRenderer>(s);
			Add<kuleatesjs>(s, k =>
			{
				k.kirmiziholoGO = Obj("kirmiziholo", s, active: false);
				k.yesilholoGO = Obj("yesilholo", s, active: false);
				k.maviholoGO = Obj("maviholo", s, active: false);
				k.patlamaobje = Obj("patlama", s, active: false);
			});
			return s;
		});
		Engine.RegisterPrefab("puan", () =>
		{
			GameObject p = Obj("puan", null, null, EnemyLayer);
			Add<BoxCollider>(p, c => c.isTrigger = true);
			Add<AudioSource>(p);
			Add<puanalmajs>(p);
			Add<puantotatejs>(p);
			GameObject text = Obj("puanyazi", p);
			Add<TextMesh>(text, t => t.text = "50");
			Add<scoreeyaziJS>(text);
			return p;
		});
		Engine.RegisterPrefab("defanskure", () =>
		{
			GameObject d = Obj("defanskure");
			Add<SphereCollider>(d);
			Add<surelidefansJS>(d);
			return d;
		});
	}

	/// <summary>Everything of the level n beside the tank, its HUD and its centre.</summary>
	static void Enemies(GameObject canvas, int n, GameObject player)
	{
		merkezbilgi centre = GameObject.FindGameObjectWithTag("merkezgo").GetComponent<merkezbilgi>();
		tankjs tank = player.GetComponent<tankjs>();
		// Turrets, enemy tanks and the launcher aim at the tank's "0Minimap" (built with the tank);
		// the timed defence finds the tank by its tag. The tank's smoke ends the game; its
		// double-damage sign shows the icon.
		Add<playerdumanaktifjs>(tank.tango.GetComponent<canjs>().duman);
		Add<katlivursimgejs>(tank.katlivurmaGO);
		Picture("ikikatsimge", canvas, "MPikikatsimge").enabled = false;
		GameObject minimap = Minimap(canvas);

		GameObject turret = Turret("kule", centre, (Atesdurumkule)(n % 3), 0f, 8f);
		GameObject enemy = EnemyTank(-12f, 0f);
		Patrol();
		Launcher();
		Hazards();
		Packs();
		Pause(canvas, minimap);
		EndScreens(centre, tank, n);
		Add<playerdenetle1JS>(Obj("denetle"));

		// The hidden reward: level 5's is a turret, level 7's its own; the others take one of three kinds.
		GameObject reward = At(Obj("gizliodul", null, null, PlayerLayer), -5f, 0f, -25f);
		Add<BoxCollider>(reward, c => c.isTrigger = true);
		GameObject found = Obj("odul", reward, active: false);
		string key = "seviye" + n + "gizliodul";
		if (n == 5) RewardTurret(centre, key, found);
		else if (n == 7) Add<s7gizliodulJS>(reward, s => { s.odulgo = found; s.alindikayit = key; });
		else if (n % 3 == 1) Add<gizliodul1js>(reward, s => { s.odulgo = found; s.alindikayit = key; });
		else if (n % 3 == 2) Add<gizliodul2JS>(reward, s => { s.odulgo = found; s.alindikayit = key; });
		else Add<GizlioduldokunAcJS>(reward, s => { s.odulgo = found; s.alindikayit = key; });
		if (n == 7) Lift(minimap);
		if (n == 8) Platform(player, minimap, turret, enemy);
		if (n == 10) Boxes();
	}

	/// <summary>A body that rockets and shells hurt: its health, smoke and red flash.</summary>
	static canjs Health(GameObject body, float can, bool remove, bool removeRoot = false)
	{
		GameObject red = Obj("kirmizi", body, active: false);
		return Add<canjs>(body, c =>
		{
			c.can = can;
			c.duman = Obj("duman", body, active: false);
			c.kirmiziGO = red;
			c.yoketdurum = remove;
			c.anaobjeyoket = removeRoot;
		});
	}

	/// <summary>An enemy's body on layer 8, whose red flash shows its health bar.</summary>
	static GameObject EnemyBody(GameObject root, string name, bool remove)
	{
		GameObject body = Obj(name, root, "tank", EnemyLayer);
		Add<BoxCollider>(body);
		canjs health = Health(body, 100f, remove, true);
		GameObject bar = Obj("cangosterge", root);
		Add<dusmancangosterJS>(Obj("dolu", bar), d => d.tank = body);
		Add<Animation>(health.kirmiziGO);
		Add<canazalisikJS>(health.kirmiziGO, c => { c.anim = health.kirmiziGO.GetComponent<Animation>(); c.cangostergeaktifet = true; c.cangosterge = bar; });
		return body;
	}

	static GameObject Turret(string name, merkezbilgi centre, Atesdurumkule colour, float x, float z, bool on = true)
	{
		GameObject root = At(Obj(name, null, "tankroot", EnemyLayer), x, 0f, z);
		Add<SphereCollider>(root, c => c.isTrigger = true);
		Add<Animation>(root);
		Add<targetjs>(root);
		GameObject body = EnemyBody(root, "kulegovde", false);
		Add<kulejs>(root, k =>
		{
			k.puanver = 100f;
			k.mergezGO = centre.gameObject;
			k.atesprofab = Engine.Prefab("kuleates").GetComponent<Rigidbody>();
			k.barrelEnd = At(Obj("namlu", root), 0f, 1f, 0f).transform;
			k.kulemain = body;
			k.state = colour;
			k.puangopre = Engine.Prefab("puan").transform;
			k.enabled = on;
		});
		return root;
	}

	/// <summary>An enemy tank facing +x that guards its post until it sees the player or is hit.</summary>
	static GameObject EnemyTank(float x, float z)
	{
		GameObject root = At(Obj("dusmantank", null, "tankroot", EnemyLayer), x, 0f, z);
		root.transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
		Add<SphereCollider>(root, c => c.isTrigger = true);
		Add<AudioSource>(root);
		Add<targetjs>(root);
		Add<NavMeshAgent>(root);
		GameObject body = EnemyBody(root, "dusmangovde", true);
		Add<dusmantankjs>(root, d =>
		{
			d.puanver = 100f;
			d.dumango = At(Obj("dumango", root), 0f, 0f, 1f);
			d.agent = root.GetComponent<NavMeshAgent>();
			d.target = At(Obj("nokta"), x, 0f, z);
			d.tango = body;
			d.rocketPrefab = Engine.Prefab("roket").GetComponent<Rigidbody>();
			d.barrelEnd = At(Obj("namlu", root), 0f, 0.5f, 1.5f).transform;
			d.layermask = 1 << PlayerLayer | 1 << EnemyLayer;
			d.puangopre = Engine.Prefab("puan").transform;
		});
		return root;
	}

	/// <summary>A patrol driving round the waypoints of its route.</summary>
	static void Patrol()
	{
		GameObject route = Obj("devriyeyolu");
		Add<waypointmanager>(route);
		At(Obj("nokta1", route), 10f, 0f, 20f);
		At(Obj("nokta2", route), 20f, 0f, 20f);
		GameObject patrol = At(Obj("devriye", null, null, EnemyLayer), 10f, 0f, 20f);
		Add<NavMeshAgent>(patrol);
		Add<follower>(patrol, f => { f.spawnPoints = route.transform; f.agent = patrol.GetComponent<NavMeshAgent>(); f.stoppingdis = 0.5f; });
	}

	static void Launcher()
	{
		GameObject root = At(Obj("roketatar", null, null, EnemyLayer), 8f, 0f, -8f);
		Add<SphereCollider>(root, c => c.isTrigger = true);
		GameObject turning = Obj("donenbolum", root, null, EnemyLayer);
		Add<BoxCollider>(turning);
		Health(turning, 100f, true);
		Add<RoketAtarJS>(root, r =>
		{
			r.donenbolum = turning;
			r.donenbolumrotation = Obj("donenbolumyon", root);
			r.atis1 = At(Obj("atis1", turning), 0.5f, 1f, 0f).transform;
			r.atis2 = At(Obj("atis2", turning), -0.5f, 1f, 0f).transform;
			r.rocketPrefab = Engine.Prefab("roket").GetComponent<Rigidbody>();
		});
	}

	/// <summary>A laser ray and a laser beam on the row z = -20, fire, a barrel and the bottom boundary.</summary>
	static void Hazards()
	{
		GameObject laser = At(Obj("lazer"), 30f, 0f, -20f);
		laser.transform.localRotation = Quaternion.Euler(0f, -90f, 0f);
		Add<LineRenderer>(laser);
		Add<AudioSource>(laser);
		Add<lazerLineRenderer>(laser, l => l.layermask = 1 << PlayerLayer | 1 << EnemyLayer);
		GameObject beam = At(Obj("lazerisin"), 20f, 0f, -25f);
		Add<lazerIsınJS>(beam, l => { l.render = Add<MeshRenderer>(beam, r => r.enabled = false); l.coll = Add<CapsuleCollider>(beam, c => { c.isTrigger = true; c.enabled = false; }); });
		GameObject fire = At(Obj("alev"), -10f, 0f, 10f);
		Add<BoxCollider>(fire, c => c.isTrigger = true);
		Add<s4alevJS>(fire);
		GameObject barrel = At(Obj("varil", null, "patlayici", PlayerLayer), -10f, 0f, -10f);
		Add<BoxCollider>(barrel);
		canjs health = Health(barrel, 20f, true);
		Add<varildumanjs_canazalt>(health.duman, v => v.cls = Add<SphereCollider>(health.duman, c => c.isTrigger = true));
		GameObject bottom = At(Obj("altsinir"), 0f, -30f, 0f);
		bottom.transform.localScale = new Vector3(500f, 1f, 500f);
		Add<BoxCollider>(bottom);
		Add<AltsinirJS>(bottom);
	}

	/// <summary>One pack of each kind on the row z = 4, and a group that shows one of three at random.</summary>
	static void Packs()
	{
		string[] names = { "saglikpaketi", "bombapaketi", "ikikatpaketi", "kalkanpaketi", "defanspaketi" };
		for (int i = 0; i < names.Length; i++) Pack(At(Obj(names[i]), 4f + 2f * i, 0f, 4f), i);
		GameObject group = At(Obj("paketler"), 4f, 0f, -4f);
		for (int i = 0; i < 3; i++) Pack(Obj(names[i], group, active: false), i);
		Add<packsjs>(group);
	}

	static void Pack(GameObject pack, int kind)
	{
		Add<BoxCollider>(pack, c => c.isTrigger = true);
		Add<packsrotate>(pack);
		if (kind == 0) Add<healtpack>(pack, h => h.yesilisik = Obj("yesilisik", pack, active: false));
		if (kind == 1) Add<bombpack>(pack);
		if (kind == 2) Add<ikikatpack>(pack);
		if (kind == 3) Add<protectpackjs>(pack);
		if (kind == 4) Add<surelidefanspackJS>(pack, s => { s.defanskure = Engine.Prefab("defanskure"); s.ozelAddurum = true; s.ozelAd = "protectaynala"; });
	}

	/// <summary>The minimap camera and its frame.</summary>
	static GameObject Minimap(GameObject canvas)
	{
		GameObject camera = At(Obj("minimapkamera"), 0f, 30f, 0f);
		Add<Camera>(camera);
		Add<MinimapCamJS>(camera, m => m.MinimapCerceve = Obj("minimapcerceve", canvas));
		return camera;
	}

	/// <summary>The pause button and the pause menu with its continue and Menu buttons, its texts in the
	/// chosen language, and its settings page with the language button and a way back.</summary>
	static void Pause(GameObject canvas, GameObject minimap)
	{
		Add<Camera>(Obj("kontrolkamera", null, "kontrolcam"));
		GameObject display = Obj("ekran", canvas);
		GameObject menu = Obj("durdurmenu", canvas, active: false);
		Add<Menu0yazilarCS>(menu, m =>
		{
			m.devamtxt = Label("devamyazi", menu);
			m.ayarlartxt = Label("ayarlaryazi", menu);
			m.cikistxt = Label("cikisyazi", menu);
			m.menutxt = Label("menuyazi", menu);
		});
		GameObject settings = Obj("durdurayarlar", canvas, "ayarlarmenu", active: false);
		Add<menu1yazilarCS>(settings, m =>
		{
			m.goruntukaliteyazi = Label("kaliteyazi", settings);
			m.muzikduzeyyazi = Label("muzikyazi", settings);
			m.sfxduzeyyazi = Label("sfxyazi", settings);
		});
		Text title = Label("baslik", settings), control = Label("kontrolyazi", settings);
		Add<ayarlaryazijs>(title.gameObject, a => a.label = title);
		Add<kontrolyazics>(control.gameObject, k => k.label = control);
		GameObject language = Obj("durdurdilbt", settings);
		Add<dilbtjs>(language, d => d.dilyazi = Label("yazi", language));
		Add<menuayarlarbtjs>(Obj("durdurayarlarbt", menu), m => m.ayarlarmenu = settings);
		Add<SeviyeYukleBTCS>(Obj("durdurmenubt", menu), s => { s.yukleseviye = "Menu"; s.baslagorunmez = true; });
		Add<ayarlargeribtCS>(Obj("durdurayarlargeribt", settings), a => a.anamenu = menu);
		Add<durdurbtjs>(Obj("durdurbt", canvas), d => { d.kontrolekran = Obj("kontrolekran", canvas); d.menu = menu; d.display = display; });
		Add<menudevambtjs>(Obj("devambt", menu), m =>
		{
			m.parentcam = Obj("menukamera", menu);
			m.display = display;
			m.minimapCerceve = minimap.GetComponent<MinimapCamJS>().MinimapCerceve;
		});
	}

	/// <summary>The end screen's buttons (next level, replay, back to the Menu) and the timed points to collect.</summary>
	static void EndScreens(merkezbilgi centre, tankjs tank, int n)
	{
		Add<bitisekranJS>(centre.bitisGO, b => b.tankjs = tank);
		Add<sonrakiSeviyeBtJS>(Obj("sonrakibt", centre.basariligo), s => s.sonrakiseviye = n < 16 ? "seviye" + (n + 1) : "Menu");
		Add<yenidenbtJS>(Obj("yenidenbt", centre.bitisGO));
		Add<sonrakiSeviyeBtJS>(Obj("menubt", centre.bitisGO), s => s.sonrakiseviye = "Menu");
		GameObject collect = Obj("puantoplabt", centre.bitisGO);
		Add<puantoplaJS>(collect, p =>
		{
			p.gosterlabel = Label("puantoplayazi", collect);
			p.puandeaktif = Obj("puandeaktif", collect);
			p.puanaktif = Obj("puanaktif", collect, active: false);
		});
		Add<puantoplaZamanlaJS>(collect, p => p.reklamobje = Obj("reklam", collect, active: false));
	}

	/// <summary>Level 5: a turret that switches itself on unless its reward is done, and gives the reward when destroyed.</summary>
	static void RewardTurret(merkezbilgi centre, string key, GameObject found)
	{
		GameObject turret = Turret("odulkule", centre, Atesdurumkule.Kirmizi, 0f, -30f, false);
		Add<seviye5gizliodulJS>(turret, s => { s.alindikayit = key; s.gizliodulGO = found; s.scriptAcSW = true; });
	}

	/// <summary>Level 7: the lift between heights 6 and 18.8 at x = 40, with its triggers, sound,
	/// minimap switch and healer.</summary>
	static void Lift(GameObject minimap)
	{
		GameObject lift = At(Obj("asansor", null, null, EnemyLayer), 40f, 6f, 0f);
		Add<BoxCollider>(lift);
		GameObject barrier = At(Obj("engel", lift), 0f, 0f, 2f);
		barrier.transform.localRotation = Quaternion.Euler(0f, 0f, 85f);
		Add<s7asansorhareketCS>(lift, s => s.engel = barrier);
		GameObject inner = Obj("ictetik", lift), outer = Obj("distetik", lift);
		Add<BoxCollider>(inner, c => c.isTrigger = true);
		Add<s7IcTriggerCS>(inner);
		Add<BoxCollider>(outer, c => c.isTrigger = true);
		Add<s7DisTriggerCS>(outer);
		GameObject sound = At(Obj("asansorses"), 40f, 12f, 0f);
		Add<BoxCollider>(sound, c => c.isTrigger = true);
		Add<AudioSource>(sound);
		Add<S7AsansorSesCS>(sound);
		GameObject top = At(Obj("minimaptetik"), 40f, 19f, 4f);
		Add<BoxCollider>(top, c => c.isTrigger = true);
		Add<s7minimapSWCS>(top, s => { s.minimapGO = minimap; s.minimmapyer = new Vector3(40f, 50f, 0f); });
		GameObject healer = At(Obj("iyilestirici"), 44f, 19f, 0f);
		Add<BoxCollider>(healer, c => c.isTrigger = true);
		Add<s7healerJS>(healer, s => s.yesilisik = Obj("yesilisik", healer, active: false));
	}

	/// <summary>Level 8: the turning platform under the player, which lifts it with the ground and the
	/// bottom boundary once one and then two enemies are destroyed.</summary>
	static void Platform(GameObject player, GameObject minimap, params GameObject[] enemies)
	{
		GameObject platform = At(Obj("Donenbolum"), 0f, -0.5f, 0f);
		platform.transform.localRotation = Quaternion.Euler(-90f, 0f, 0f);
		Add<Rigidbody>(platform, b => b.useGravity = false);
		Add<BoxCollider>(platform, c => c.isTrigger = true);
		Add<s8dondurmeCS>(platform, s =>
		{
			s.dondurmesayi = 20f;
			s.maxdonme = 1f;
			s.altsinir = GameObject.Find("altsinir");
			s.hiz = 0.1f;
			s.player = player;
			s.yer = GameObject.FindGameObjectWithTag("yer");
			s.kademe1dusmansayi = 1f;
			s.kademe2dusmansayi = 2f;
			s.minimapcam = minimap.transform;
		});
		foreach (GameObject enemy in enemies) Add<s8dusmanCS>(enemy);
	}

	/// <summary>Level 10: two boxes before the hidden reward, remembered once broken.</summary>
	static void Boxes()
	{
		GameObject first = At(Obj("kutu1", null, null, EnemyLayer), -5f, 0f, -22f);
		Add<BoxCollider>(first);
		Health(first, 50f, true);
		Add<s10kutuJS>(first);
		GameObject second = At(Obj("kutu2", null, null, EnemyLayer), -4f, 0f, -22f);
		Add<BoxCollider>(second);
		Health(second, 50f, true);
		Add<s10kutuCS>(second);
	}
}

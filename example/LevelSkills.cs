// The engine's part: the player's controls and skills in a level. The joystick or the drive keys
// (as "kontrolkayit" picks), the health bar, the skill buttons that the loadout shows, the tank's
// tracks, engine sound, flashes, saw, dash and shield, and the mine and hose prefabs it lays.
// The saw's script shares its name with the arena's, hence the alias of the single-player part.
extern alias UnityScriptPart;
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>The prefabs the tank instantiates for its skills; both are stored inactive and
	/// switched on by tankjs once it has set their fields.</summary>
	static void SkillPrefabs()
	{
		Engine.RegisterPrefab("mayin", () =>
		{
			GameObject m = Obj("mayin", active: false);
			Add<Rigidbody>(m);
			Add<BoxCollider>(m);
			Add<mayinjs>(m, s => s.dumanGO = Obj("duman", m, active: false));
			Add<mayinyanipsonenisik>(m, s => s.isikgo = Obj("isik", m, active: false));
			return m;
		});
		Engine.RegisterPrefab("hortum", () =>
		{
			GameObject h = Obj("hortum", active: false);
			Add<BoxCollider>(h, c => c.isTrigger = true);
			Add<hortumjs>(h);
			return h;
		});
	}

	/// <summary>The player's controls, bars and skills, joined to the tank that PlayerTank built.</summary>
	static void PlayerControls(GameObject canvas, GameObject player)
	{
		tankjs t = player.GetComponent<tankjs>();
		TankParts(t);
		// tankjs reads the axes from these objects' names; the joystick finds them by tag.
		t.joyxGO.tag = "JX";
		t.joyyGO.tag = "JY";
		t.sw.tag = "SW";
		GameObject bar = Obj("healtbar", canvas);
		Add<healtbarjs>(bar, h =>
		{
			h.healtuiImage = Picture("can", bar);
			h.shielduiImage = Picture("kalkan", bar);
			h.tankGO = player;
			h.tankcanGO = t.tango;
		});

		// Made first, so that its OnEnable hides the unused group before that group wakes.
		GameObject controls = Obj("kontrol", canvas);
		kontrolayarlaCS choice = Add<kontrolayarlaCS>(controls);
		choice.joyGO = Obj("joystick", controls);
		Add<joyenable>(choice.joyGO);
		Add<joystickreferans>(Obj("joyreferans", choice.joyGO));
		GameObject knob = At(Obj("joy", choice.joyGO), 8f, 3f, 25f);
		Add<denemejoyJS>(knob, j => { j.digermerkez = knob.transform.position; j.radius = 1f; });
		choice.tusGO = Obj("tuslar", controls);
		Add<yukaribtjs>(Obj("yukaribt", choice.tusGO), b => b.playergo = player);
		Add<asagibtjs>(Obj("asagibt", choice.tusGO), b => b.playergo = player);
		Add<solabtjs>(Obj("solabt", choice.tusGO), b => b.playergo = player);
		Add<sagabtjs>(Obj("sagabt", choice.tusGO), b => b.playergo = player);

		GameObject skills = Obj("beceriler", canvas);
		SkillButton<testerebtjs>(skills, "testerebt", (b, image, label) => { b.tanggo = player; b.imageui = image; b.sayilabel = label; });
		SkillButton<hortumbtJS>(skills, "hortumbt", (b, image, label) => { b.tanggo = player; b.imageui = image; b.sayilabel = label; });
		SkillButton<minebtjs>(skills, "mayinbt", (b, image, label) => { b.tanggo = player; b.imageui = image; b.sayilabel = label; });
		SkillButton<speedattackbtJS>(skills, "hizlivurbt", (b, image, label) => { b.tanggo = player; b.imageui = image; b.sayilabel = label; });
		SkillButton<protectbtjs>(skills, "savunmabt", (b, image, label) => b.tanggo = player);
	}

	/// <summary>A skill button tagged with its skill, as the loadout stores it, with its refill
	/// picture and its charge count.</summary>
	static void SkillButton<T>(GameObject parent, string skill, Action<T, Image, Text> set) where T : MonoBehaviour
	{
		GameObject b = Obj(skill, parent, skill);
		Add<T>(b, s => set(s, Picture("dolum", b), Label("sayi", b)));
	}

	/// <summary>The tank's own pieces: tracks, engine sound, flashes, saw, dash, shield, mine text.</summary>
	static void TankParts(tankjs t)
	{
		GameObject player = t.gameObject;
		t.MayinPrefab = Engine.Prefab("mayin").transform;
		t.HortumPrefab = Engine.Prefab("hortum").transform;
		Add<TankPaletBelirleJS>(t.tankpaletsol, p => { p.paletsoldurumtrue = true; p.mat1 = new Material(); });
		Add<TankPaletBelirleJS>(t.tankpaletsag, p => p.mat1 = new Material());
		Add<sesayarlaJS>(Obj("motorses", player));

		GameObject red = t.tango.GetComponent<canjs>().kirmiziGO;
		Add<canazalisikJS>(red, s => s.anim = Add<Animation>(red));
		GameObject green = Obj("yesilisik", player, active: false);
		Add<canartisik>(green, s => { s.anim = Add<Animation>(green); s.point = Add<Light>(green); });

		// The saw, the dash and the shield are on the player's layer, so they pass over its body.
		t.testere.layer = t.hizlivurusGO.layer = t.protectGO.layer = PlayerLayer;
		Add<BoxCollider>(t.testere, c => c.isTrigger = true);
		Add<AudioSource>(t.testere);
		Add<UnityScriptPart::deneme11>(t.testere, s =>
		{
			s.sp = Obj("kivilcim", player, active: false);
			s.spc = Obj("kivilcimses", player, active: false);
			s.anaGO = t.testere.transform;
			s.serit1 = Obj("serit1", t.testere, active: false);
			s.serit2 = Obj("serit2", t.testere, active: false);
		});

		Add<BoxCollider>(t.hizlivurusGO, c => c.isTrigger = true);
		GameObject hit = Obj("carpisik", t.hizlivurusGO, active: false);
		Add<carpmaisikduzenleJS>(hit, s =>
		{
			s.sariGO = Obj("sari", hit, active: false);
			s.maviGO = Obj("mavi", hit, active: false);
			s.kirmiziGO = Obj("kirmizi", hit, active: false);
		});
		Add<hizlivurusJS>(t.hizlivurusGO, s => s.carpisikGO = hit);
		Add<SpriteRenderer>(t.sariok);
		Add<AudioSource>(t.sariok);
		Add<hizokJS>(t.sariok);

		// Shells that hit this part of the shield are turned back on their source. It is on neither
		// the tanks' layers nor the shells', so a shell deals it no damage of its own.
		Add<BoxCollider>(Obj("protectaynala", t.protectGO));
		Add<mayinyaziotokapatjs>(t.mayinyazi);
	}
}

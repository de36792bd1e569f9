// The engine's part: the Menu's tank shop and skill screen (upgrades, charges and the two-skill
// loadout). Both screens start hidden, as the Menu's navigation opens them; a button's handler
// is sent to the script that holds it.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>The skills as the skill screen pages them; their tags name their stored keys.</summary>
	static readonly string[] SkillTags = { "roketbt", "savunmabt", "hortumbt", "testerebt", "hizlivurbt", "mayinbt" };

	/// <summary>The shop on the tank-select screen and the skill screen on the upgrade screen; returns the tank row.</summary>
	static GameObject Shop(GameObject tankSelect, GameObject upgrade)
	{
		SkillScreen(upgrade);
		return TankShop(tankSelect);
	}

	/// <summary>The tank row (MenuTanklarJS), in the Menu's world and active with it, with its bars and
	/// its buy and upgrade buttons on the tank-select screen.</summary>
	static GameObject TankShop(GameObject screen)
	{
		GameObject buy = Obj("satinalbt", screen);
		GameObject upgrade = Obj("tankgelistirbt", screen);
		GameObject row = Obj("tanklar");
		Add<MenuTanklarJS>(row, t =>
		{
			t.puangosterlabel = Label("tankpuan", screen);
			t.satinalBT = buy;
			t.fiyatlabel = Label("tankfiyat", buy);
			t.kirmizibt = Obj("satinalkirmizi", buy);
			t.yesilbt = Obj("satinalyesil", buy);
			t.cangosterge = Picture("cangosterge", screen);
			t.hizgosterge = Picture("hizgosterge", screen);
			t.sonrakicangosterge = Picture("sonrakicangosterge", screen);
			t.sonrakihizgosterge = Picture("sonrakihizgosterge", screen);
			t.gelistirBT = upgrade;
			t.gelistirmelabel = Label("tankgelistirfiyat", upgrade);
			t.gelistirkirmizibt = Obj("tankgelistirkirmizi", upgrade);
			t.gelistiryesilbt = Obj("tankgelistiryesil", upgrade);
		});
		return row;
	}

	/// <summary>The skill screen: the paged skills (MenuBeceriJS), the upgrade and charge centre
	/// (gelistirbtmerkezJS) and the loadout's slot buttons and icons.</summary>
	static void SkillScreen(GameObject screen)
	{
		GameObject centre = Obj("becerimerkez", screen);
		GameObject green = Obj("gelistiryesil", centre);
		GameObject sound = Obj("gelistirses", centre);
		Add<AudioSource>(sound);
		Add<gelistiryesilbtsesCS>(green, s => s.labelses = sound);
		GameObject bar = Obj("gelistirbar", centre);
		Add<gelistirgostergebarJS>(bar, b => { b.bar = Picture("gelistirdolu", bar); b.maxsayi = 4f; });
		GameObject charge = Obj("arttirbt", centre);
		Add<gelistirbtmerkezJS>(centre, m =>
		{
			m.gosterGO = bar;
			m.labelsayigelistir = Label("gelistirfiyat", centre);
			m.puansayigosterge = Label("beceripuan", centre);
			m.yesilbt = green;
			m.kirmizibt = Obj("gelistirkirmizi", centre);
			m.arttirlabelsayi = Label("arttirfiyat", charge);
			m.arttirkirmizibt = Obj("arttirkirmizi", charge);
		});
		GameObject skills = Obj("beceriler", screen);
		foreach (string tag in SkillTags) Obj(tag, skills, tag);
		Add<MenuBeceriJS>(skills, b => { b.gbtmerkez = centre; b.becerisayilabel = Label("becerisayi", screen); });
		Slot(screen, "ozellikbir", "ozelleikbir", "ozelleikiki");
		Slot(screen, "ozellikiki", "ozelleikiki", "ozelleikbir");
		for (int i = 1; i < SkillTags.Length; i++)
		{
			string tag = SkillTags[i];
			Add<gelistirmeyerlestirJS>(Obj(tag + "simge", screen), y => y.beceritag = tag);
		}
		Add<ozellikkaydetCS>(Obj("ozellikkaydetbt", screen), k => { k.ozellikbirst = "testerebt"; k.ozellikikist = "mayinbt"; });
	}

	/// <summary>A loadout slot: its add button and its clear button.</summary>
	static void Slot(GameObject screen, string name, string key, string otherKey)
	{
		Add<becerieklebtJS>(Obj(name + "eklebt", screen), e => { e.kayityer = key; e.digerkayityer = otherKey; });
		Add<becerisilbtJS>(Obj(name + "silbt", screen), s => s.kayityer = key);
	}
}

/*
 * Runs the tank selection screen for three tanks indexed by the static tanksayi: it slides a row
 * of tanks so the current one is in view, shows its health and speed bars for its upgrade level,
 * and offers buy or upgrade buttons priced against the playerpuan preference. Ownership is a
 * preference keyed by the tank's tag (1 means owned), the upgrade level is keyed by tag plus
 * gelistir, and the per-tank tables are fields found by reflection from the same tag. tankkontolfn
 * redraws everything and, for an owned tank, saves it as the chosen one with its stats.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;
[Serializable]
public class MenuTanklarJS : MonoBehaviour
{
	public Text puangosterlabel;
	/// <summary>
	/// Slide speed per second for FixedUpdate; azaltfn sets +50 and arttirfn -50, and it stays set
	/// after arrival because the clamps hold the row in place.
	/// </summary>
	public float objetransfom;
	public bool durum;
	[NonSerialized]
	public static float tanksayi;
	/// <summary>
	/// X positions, one per tank; FixedUpdate's clamp bounds use the same 0, -24 and -48.
	/// </summary>
	public Array pozisyonlar;
	public Array becerikayittaglar;
	public Array tanktaglar;
	public Array tankfiyatlar;
	public Text fiyatlabel;
	public GameObject satinalBT;
	public GameObject kirmizibt;
	public GameObject yesilbt;
	public float toplamboylar;
	public Image cangosterge;
	public Image hizgosterge;
	public Image sonrakicangosterge;
	public Image sonrakihizgosterge;
	public float maxcan;
	public float maxhiz;
	/// <summary>
	/// Upgrade prices by level; the field name must be a tanktaglar entry plus gelistir for the
	/// reflection lookups to find it.
	/// </summary>
	public Array tank1gelistir;
	public Array tank2gelistir;
	public Array tank3gelistir;
	/// <summary>
	/// Health by level, one entry longer than the price table so the next-level bar at level 2
	/// reads index 3; health and speed tables must likewise be named tag plus cangelistir or
	/// hizgelistir.
	/// </summary>
	public Array tank1cangelistir;
	public Array tank1hizgelistir;
	public Array tank2cangelistir;
	public Array tank2hizgelistir;
	public Array tank3cangelistir;
	public Array tank3hizgelistir;
	public GameObject gelistirBT;
	public GameObject gelistirkirmizibt;
	public GameObject gelistiryesilbt;
	public Text gelistirmelabel;
	public MenuTanklarJS()
	{
		pozisyonlar = new Array(new object[]
		{
			0f,
			-24f,
			-48f
		});
		becerikayittaglar = new Array(new object[]
		{
			string.Empty,
			"tank2",
			"tank3"
		});
		tanktaglar = new Array(new object[]
		{
			"tank1",
			"tank2",
			"tank3"
		});
		tankfiyatlar = new Array(new object[]
		{
			0,
			17000,
			25000
		});
		toplamboylar = 1f;
		maxcan = 3600f;
		maxhiz = 10f;
		tank1gelistir = new Array(new object[]
		{
			800f,
			1950f,
			3500f
		});
		tank2gelistir = new Array(new object[]
		{
			1400f,
			2700f,
			5200f
		});
		tank3gelistir = new Array(new object[]
		{
			2000f,
			4000f,
			15200f
		});
		tank1cangelistir = new Array(new object[]
		{
			260f,
			380f,
			700f,
			950f,
			-1f
		});
		tank1hizgelistir = new Array(new object[]
		{
			5f,
			6f,
			7f,
			8f,
			-1f
		});
		tank2cangelistir = new Array(new object[]
		{
			850f,
			1200f,
			1650f,
			1800f,
			-1f
		});
		tank2hizgelistir = new Array(new object[]
		{
			4f,
			4.5f,
			6f,
			7f,
			-1f
		});
		tank3cangelistir = new Array(new object[]
		{
			1200f,
			2000f,
			2800f,
			3600f,
			-1f
		});
		tank3hizgelistir = new Array(new object[]
		{
			5f,
			5.5f,
			6.5f,
			7.6f,
			-1f
		});
	}

	/// <summary>
	/// Copied from becerikayittaglar at the current index each time tankkontolfn runs.
	/// </summary>
	[NonSerialized]
	public static string beceritanktag = string.Empty;
	public void Start()
	{
		AudioListener.volume = 1f;
		// Slows game time to 85 percent for everything after this screen starts, including the
		// Time.deltaTime used by the sliding.
		Time.timeScale = 0.85f;
		QualitySettings.vSyncCount = 1;
	}

	public void puanyazdirfn()
	{
		puangosterlabel.text = PlayerPrefs.GetFloat("playerpuan").ToString();
	}

	public void TankSecEkranKapat()
	{
		object tanktag = tanktaglar[(int)MenuTanklarJS.tanksayi];
		if (!(tanktag is string))
		{
			tanktag = RuntimeServices.Coerce(tanktag, typeof(string));
		}
		// Leaving on a tank that is not owned snaps back to the saved chosen tank, since only
		// owned tanks are written to sectanksayi.
		if (PlayerPrefs.GetFloat((string)tanktag) != 1f)
		{
			MenuTanklarJS.tanksayi = PlayerPrefs.GetFloat("sectanksayi");
			Debug.Log("SEC TANK SAYi111:" + PlayerPrefs.GetFloat("sectanksayi"));
			objetransfom = 0f;
			this.gameObject.transform.position = new Vector3(RuntimeServices.UnboxSingle(pozisyonlar[(int)MenuTanklarJS.tanksayi]), this.transform.position.y, this.transform.position.z);
			durum = true;
		}
	}

	public void OnEnable()
	{
		objetransfom = 0f;
		puangosterlabel.text = PlayerPrefs.GetFloat("playerpuan").ToString();
		Debug.Log("PLAYER PUAN111:" + PlayerPrefs.GetFloat("playerpuan"));
		// Restores the last chosen tank and places the row at its position at once, without
		// sliding.
		MenuTanklarJS.tanksayi = PlayerPrefs.GetFloat("sectanksayi");
		object pozisyon = pozisyonlar[(int)MenuTanklarJS.tanksayi];
		Vector3 position = this.transform.position;
		position.x = RuntimeServices.UnboxSingle(pozisyon);
		this.transform.position = position;
		tankkontolfn();
		durum = true;
	}

	/// <summary>
	/// Spends the price of the current level and raises the level by one; it does not compare the
	/// price with playerpuan, the red and green buttons from tankkontolfn show affordability.
	/// Example: tank2 at level 0 costs 1400 and moves to level 1.
	/// </summary>
	public void gelistirfn()
	{
		object gelistirtablo = this.GetType().GetField(tanktaglar[(int)MenuTanklarJS.tanksayi] + "gelistir").GetValue(this);
		if (!(gelistirtablo is Array))
		{
			gelistirtablo = RuntimeServices.Coerce(gelistirtablo, typeof(Array));
		}
		Array gelistirfiyatlar = (Array)gelistirtablo;
		float gelistir = RuntimeServices.UnboxSingle(gelistirfiyatlar[(int)PlayerPrefs.GetFloat(tanktaglar[(int)MenuTanklarJS.tanksayi] + "gelistir")]);
		PlayerPrefs.SetFloat(tanktaglar[(int)MenuTanklarJS.tanksayi] + "gelistir", PlayerPrefs.GetFloat(tanktaglar[(int)MenuTanklarJS.tanksayi] + "gelistir") + 1f);
		PlayerPrefs.SetFloat("playerpuan", PlayerPrefs.GetFloat("playerpuan") - gelistir);
		tankkontolfn();
		puangosterlabel.text = PlayerPrefs.GetFloat("playerpuan").ToString();
	}

	/// <summary>
	/// Must run after any change to tanksayi, the level or ownership, since it is what refreshes
	/// buttons, bars and the saved choice.
	/// </summary>
	public void tankkontolfn()
	{
		puangosterlabel.text = PlayerPrefs.GetFloat("playerpuan").ToString();
		object becerikayittag = becerikayittaglar[(int)MenuTanklarJS.tanksayi];
		if (!(becerikayittag is string))
		{
			becerikayittag = RuntimeServices.Coerce(becerikayittag, typeof(string));
		}
		MenuTanklarJS.beceritanktag = (string)becerikayittag;
		object gelistirtablo = this.GetType().GetField(tanktaglar[(int)MenuTanklarJS.tanksayi] + "gelistir").GetValue(this);
		if (!(gelistirtablo is Array))
		{
			gelistirtablo = RuntimeServices.Coerce(gelistirtablo, typeof(Array));
		}
		Array gelistirfiyatlar = (Array)gelistirtablo;
		float gelistirfiyat;
		// Level below 3 (the price count) with the tank owned shows the upgrade button; a missing
		// level key reads 0, so a new tank starts at level 0.
		if (PlayerPrefs.GetFloat(tanktaglar[(int)MenuTanklarJS.tanksayi] + "gelistir") < (float)gelistirfiyatlar.length)
		{
			object tanktag = tanktaglar[(int)MenuTanklarJS.tanksayi];
			if (!(tanktag is string))
			{
				tanktag = RuntimeServices.Coerce(tanktag, typeof(string));
			}
			if (PlayerPrefs.GetFloat((string)tanktag) == 1f)
			{
				gelistirfiyat = RuntimeServices.UnboxSingle(gelistirfiyatlar[(int)PlayerPrefs.GetFloat(tanktaglar[(int)MenuTanklarJS.tanksayi] + "gelistir")]);
				this.gelistirmelabel.text = gelistirfiyat.ToString();
				this.gelistirBT.SetActive(true);
				if (PlayerPrefs.GetFloat("playerpuan") < gelistirfiyat)
				{
					this.gelistirkirmizibt.SetActive(true);
					this.gelistiryesilbt.SetActive(false);
				}
				else
				{
					this.gelistirkirmizibt.SetActive(false);
					this.gelistiryesilbt.SetActive(true);
				}
			}
			else
			{
				this.gelistirBT.SetActive(false);
			}
		}
		else
		{
			this.gelistirBT.SetActive(false);
		}
		// gelistirilebilir also governs whether the next-level bars are shown, read before any level
		// change.
		bool gelistirilebilir = PlayerPrefs.GetFloat(tanktaglar[(int)MenuTanklarJS.tanksayi] + "gelistir") < (float)gelistirfiyatlar.length;
		object cantablo = this.GetType().GetField(tanktaglar[(int)MenuTanklarJS.tanksayi] + "cangelistir").GetValue(this);
		if (!(cantablo is Array))
		{
			cantablo = RuntimeServices.Coerce(cantablo, typeof(Array));
		}
		Array canlar = (Array)cantablo;
		float can = RuntimeServices.UnboxSingle(canlar[(int)PlayerPrefs.GetFloat(tanktaglar[(int)MenuTanklarJS.tanksayi] + "gelistir")]);
		// Fill is value times toplamboylar over the maximum; tank1 at level 0 gives 260 / 3600,
		// about 0.072, and speed 5 / 10 = 0.5.
		this.cangosterge.fillAmount = can * this.toplamboylar / this.maxcan;
		if (gelistirilebilir)
		{
			float sonrakican = RuntimeServices.UnboxSingle(canlar[(int)(PlayerPrefs.GetFloat(tanktaglar[(int)MenuTanklarJS.tanksayi] + "gelistir") + 1f)]);
			this.sonrakicangosterge.enabled = true;
			this.sonrakicangosterge.fillAmount = sonrakican * this.toplamboylar / this.maxcan;
		}
		else
		{
			this.sonrakicangosterge.enabled = false;
		}
		object hiztablo = this.GetType().GetField(tanktaglar[(int)MenuTanklarJS.tanksayi] + "hizgelistir").GetValue(this);
		if (!(hiztablo is Array))
		{
			hiztablo = RuntimeServices.Coerce(hiztablo, typeof(Array));
		}
		Array hizlar = (Array)hiztablo;
		float hiz = RuntimeServices.UnboxSingle(hizlar[(int)PlayerPrefs.GetFloat(tanktaglar[(int)MenuTanklarJS.tanksayi] + "gelistir")]);
		this.hizgosterge.fillAmount = hiz * this.toplamboylar / this.maxhiz;
		if (gelistirilebilir)
		{
			float sonrakihiz = RuntimeServices.UnboxSingle(hizlar[(int)(PlayerPrefs.GetFloat(tanktaglar[(int)MenuTanklarJS.tanksayi] + "gelistir") + 1f)]);
			this.sonrakihizgosterge.enabled = true;
			this.sonrakihizgosterge.fillAmount = sonrakihiz * this.toplamboylar / this.maxhiz;
		}
		else
		{
			this.sonrakihizgosterge.enabled = false;
		}
		object sectanktag = tanktaglar[(int)MenuTanklarJS.tanksayi];
		if (!(sectanktag is string))
		{
			sectanktag = RuntimeServices.Coerce(sectanktag, typeof(string));
		}
		// Only owned tanks become the chosen one; sectanksayihiz saved here scales turning and
		// pushing in GirisPlayerkontrolJS.
		if (PlayerPrefs.GetFloat((string)sectanktag) == 1f)
		{
			PlayerPrefs.SetFloat("sectanksayi", MenuTanklarJS.tanksayi);
			PlayerPrefs.SetFloat("sectanksayican", can);
			PlayerPrefs.SetFloat("sectanksayihiz", hiz);
		}
		float tankfiyat = RuntimeServices.UnboxSingle(this.tankfiyatlar[(int)MenuTanklarJS.tanksayi]);
		object satinaltanktag = this.tanktaglar[(int)MenuTanklarJS.tanksayi];
		if (!(satinaltanktag is string))
		{
			satinaltanktag = RuntimeServices.Coerce(satinaltanktag, typeof(string));
		}
		// A missing ownership key reads 0, so any tank not bought shows the buy button with its
		// price.
		if (PlayerPrefs.GetFloat((string)satinaltanktag) == 0f)
		{
			this.satinalBT.SetActive(true);
			if (PlayerPrefs.GetFloat("playerpuan") < tankfiyat)
			{
				this.kirmizibt.SetActive(true);
				this.yesilbt.SetActive(false);
			}
			else
			{
				this.kirmizibt.SetActive(false);
				this.yesilbt.SetActive(true);
			}
			this.fiyatlabel.text = this.tankfiyatlar[(int)MenuTanklarJS.tanksayi].ToString();
		}
		else
		{
			this.satinalBT.SetActive(false);
		}
	}

	/// <summary>
	/// Spends the price and marks the tank owned without its own price check; the following
	/// tankkontolfn call then saves it as the chosen tank.
	/// </summary>
	public void tanksatinal()
	{
		float tankfiyat = RuntimeServices.UnboxSingle(this.tankfiyatlar[(int)MenuTanklarJS.tanksayi]);
		PlayerPrefs.SetFloat("playerpuan", PlayerPrefs.GetFloat("playerpuan") - tankfiyat);
		object tanktag = this.tanktaglar[(int)MenuTanklarJS.tanksayi];
		if (!(tanktag is string))
		{
			tanktag = RuntimeServices.Coerce(tanktag, typeof(string));
		}
		PlayerPrefs.SetFloat((string)tanktag, 1f);
		this.tankkontolfn();
	}

	public void FixedUpdate()
	{
		if (this.durum)
		{
			this.transform.Translate(this.objetransfom * Time.deltaTime, 0f, 0f);
			if (MenuTanklarJS.tanksayi == 0f)
			{
				float x = Mathf.Clamp(this.transform.position.x, -48f, 0f);
				Vector3 position = this.transform.position;
				position.x = x;
				this.transform.position = position;
			}
			else if (MenuTanklarJS.tanksayi == 1f)
			{
				// The middle tank is reached from either side: coming from tank 0 with a negative
				// slide it stops at -24 through the [-24, 0] clamp, and coming from tank 2 with a
				// positive slide it stops there through [-48, -24].
				if (this.objetransfom < 0f)
				{
					float x = Mathf.Clamp(this.transform.position.x, -24f, 0f);
					Vector3 position = this.transform.position;
					position.x = x;
					this.transform.position = position;
				}
				else
				{
					float x = Mathf.Clamp(this.transform.position.x, -48f, -24f);
					Vector3 position = this.transform.position;
					position.x = x;
					this.transform.position = position;
				}
			}
			else if (MenuTanklarJS.tanksayi == 2f)
			{
				float x = Mathf.Clamp(this.transform.position.x, -48f, 0f);
				Vector3 position = this.transform.position;
				position.x = x;
				this.transform.position = position;
			}
		}
	}

	public void azaltfn()
	{
		this.durum = true;
		MenuTanklarJS.tanksayi -= 1f;
		// Clamped to 0 through 2; at 0 the slide still starts, but the [-48, 0] clamp keeps the
		// row at x 0.
		MenuTanklarJS.tanksayi = Mathf.Clamp(MenuTanklarJS.tanksayi, 0f, (float)(this.tanktaglar.length - 1));
		this.objetransfom = 50f;
		this.tankkontolfn();
	}

	public void arttirfn()
	{
		this.durum = true;
		MenuTanklarJS.tanksayi += 1f;
		MenuTanklarJS.tanksayi = Mathf.Clamp(MenuTanklarJS.tanksayi, 0f, (float)(this.tanktaglar.length - 1));
		this.objetransfom = -50f;
		this.tankkontolfn();
	}

	public void Main()
	{
	}
}

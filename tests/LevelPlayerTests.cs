using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 10-12: the player's tank in "seviye1", driven, fired and its skills used as a
/// player does.</summary>
public class LevelPlayerTests
{
	static readonly string[] Skills = { "roketbt", "testerebt", "hortumbt", "mayinbt", "hizlivurbt", "savunmabt" };

	/// <summary>Level 1 with tank 0 (health 200, speed 5), the given controls and skill loadout,
	/// every skill at upgrade level 2 with 2 charges.</summary>
	static tankjs Level(float control, string skillOne = "", string skillTwo = "")
	{
		Scenes.Reset();
		PlayerPrefs.SetFloat("sectanksayi", 0f);
		PlayerPrefs.SetFloat("sectanksayican", 200f);
		PlayerPrefs.SetFloat("sectanksayihiz", 5f);
		PlayerPrefs.SetFloat("kontrolkayit", control);
		PlayerPrefs.SetString("ozelleikbir", skillOne);
		PlayerPrefs.SetString("ozelleikiki", skillTwo);
		foreach (string skill in Skills)
		{
			PlayerPrefs.SetFloat(skill + "sayi", 2f);
			PlayerPrefs.SetFloat(skill + "becerisayi", 2f);
		}
		Application.LoadLevel("seviye1");
		Engine.Frames(2);
		return GameObject.Find("player").GetComponent<tankjs>();
	}

	/// <summary>An enemy as the levels hold one: a "tankroot" on the enemy layer with its target,
	/// and a "tank" body with health.</summary>
	static canjs Enemy(float x, float health)
	{
		canjs body = null;
		Engine.Build(() =>
		{
			GameObject root = new GameObject("dusman") { tag = "tankroot", layer = Scenes.EnemyLayer };
			root.transform.position = new Vector3(x, 0f, 0f);
			root.AddComponent<targetjs>();
			GameObject tank = new GameObject("dusmangovde") { tag = "tank", layer = Scenes.EnemyLayer };
			tank.transform.SetParent(root.transform, false);
			tank.AddComponent<BoxCollider>();
			body = tank.AddComponent<canjs>();
			body.can = health;
			body.anaobjeyoket = true;
			body.duman = Child("duman", tank);
			body.kirmiziGO = Child("kirmizi", tank);
		});
		return body;
	}

	static GameObject Child(string name, GameObject parent)
	{
		GameObject g = new GameObject(name);
		g.transform.SetParent(parent.transform, false);
		g.SetActive(false);
		return g;
	}

	/// <summary>A shell that an enemy launcher has fired with the given power, as its script sets it.</summary>
	static GameObject Shell(canjs source, float power)
	{
		rocketjs.roketguc = power;
		rocketjs.guckatsayi = 1f;
		GameObject shell = (GameObject)Object.Instantiate(Engine.Prefab("roket"));
		shell.layer = Scenes.EnemyLayer;
		shell.GetComponent<rocketjs>().kaynakGO = source.gameObject;
		Engine.Frame();
		return shell;
	}

	/// <summary>A contact of the other object's collider, as its physics would send it.</summary>
	static void Touch(GameObject g, string message, GameObject other)
	{
		Collider c = other.GetComponent<Collider>();
		Engine.SendTo(g, message, message.StartsWith("OnCollision") ? new Collision(c) : (object)c);
	}

	static bool Logged(string start) { return Engine.log.Any(l => l.StartsWith(start)); }

	[Fact]
	public void JoystickPressAndDragDriveAndTurnTheTankAndClickSlowsIt()
	{
		tankjs tank = Level(0f);
		Assert.Null(GameObject.Find("yukaribt"));
		Assert.False(tankjs.tuskontrol);
		Assert.True(tank.audio.isPlaying);
		Engine.Frame();
		Assert.False(tank.transform.Find("motorses").gameObject.activeSelf);
		Assert.False(tank.audio.isPlaying);
		GameObject knob = GameObject.Find("joy");
		Material leftTrack = tank.tankpaletsol.GetComponent<TankPaletBelirleJS>().mat1;

		knob.SendMessage("press");
		knob.transform.position += new Vector3(0.5f, 1f, 0f);
		Engine.Frames(2);
		Assert.Equal(17.9f, float.Parse(tank.joyxGO.name), 1);
		Assert.Equal(55.9f, float.Parse(tank.joyyGO.name), 1);
		Vector3 start = tank.transform.position;
		Engine.Frames(10);
		Vector3 moved = tank.transform.position - start;
		Assert.True(Vector3.Dot(moved.normalized, -tank.transform.right) > 0.9f);
		Engine.Seconds(1f);
		Assert.InRange(tank.transform.eulerAngles.y, 60f, 104f);
		Assert.True(tank.audio.isPlaying && tank.audio.pitch > 0.9f);
		Assert.NotEqual(0f, leftTrack.mainTextureOffset.x);
		Vector3 behind = tank.transform.position - tank.takipkameraGO.transform.position;
		Assert.Equal(10f, new Vector3(behind.x, 0f, behind.z).magnitude, 1);

		knob.SendMessage("click");
		Engine.Frames(3);
		Assert.Equal("sw00", tank.sw.name);
		Assert.Equal(0.95f, tank.rigidbody.velocity.magnitude, 3);
		Assert.True(tank.audio.pitch < 0.5f);
		Assert.False(Logged("Exception"));
	}

	[Fact]
	public void KeysAndAxesDriveAndTurnTheTankOnTheGround()
	{
		tankjs tank = Level(1f);
		Assert.Null(GameObject.Find("joy"));
		Assert.True(tankjs.tuskontrol);
		GameObject ground = tank.transform.Find("yerdurum").gameObject;
		Collider yer = GameObject.FindGameObjectWithTag("yer").GetComponent<Collider>();
		GameObject forward = GameObject.Find("yukaribt");

		Engine.SendTo(ground, "OnTriggerExit", yer);
		Scenes.Press(forward);
		Engine.Seconds(0.2f);
		Assert.Equal(Vector3.zero, tank.transform.position);
		Scenes.Release(forward);
		Engine.SendTo(ground, "OnTriggerStay", yer);
		Scenes.Press(forward);
		Engine.Seconds(0.5f);
		Assert.True(tank.transform.position.x < -1f);
		Scenes.Release(forward);
		Assert.Equal(0.95f, tank.rigidbody.velocity.magnitude, 3);
		float x = tank.transform.position.x;
		GameObject back = GameObject.Find("asagibt");
		Scenes.Press(back);
		Engine.Seconds(0.5f);
		Assert.True(tank.transform.position.x > x);
		Scenes.Release(back);

		foreach (var (button, yaw) in new[] { ("solabt", 339.5f), ("sagabt", 0f) })
		{
			Scenes.Press(GameObject.Find(button));
			Engine.Seconds(0.5f);
			Scenes.Release(GameObject.Find(button));
			Assert.Equal(yaw, tank.transform.eulerAngles.y, 0);
		}

		x = tank.transform.position.x;
		Input.SetAxis("Vertical", 1f);
		Input.SetAxis("Horizontal", 1f);
		Engine.Seconds(0.5f);
		Assert.True(tank.transform.position.x < x - 1f);
		Assert.True(tank.transform.eulerAngles.y > 5f);
		Input.SetAxis("Vertical", 0f);
		Input.SetAxis("Horizontal", 0f);
		Engine.Frame();
		Assert.Equal(0.8f, tank.rigidbody.velocity.magnitude, 3);
		Assert.False(Logged("Exception"));
	}

	[Fact]
	public void FireButtonSpendsARocketThatHurtsAnEnemyAndAHeldShotHitsHarder()
	{
		tankjs tank = Level(1f);
		canjs enemy = Enemy(-20f, 300f);
		GameObject fire = GameObject.Find("bombbt");
		Scenes.Release(fire);
		Scenes.Release(fire);
		Assert.Equal(1f, PlayerPrefs.GetFloat("roketbtbecerisayi"));
		Assert.Null(GameObject.Find("roket(Clone)"));
		Engine.Frame();
		GameObject rocket = GameObject.Find("roket(Clone)");
		Assert.Equal(Scenes.PlayerLayer, rocket.layer);
		Assert.Equal(tank.barrelEnd.forward * 8f, rocket.rigidbody.velocity);
		Touch(rocket, "OnCollisionEnter", enemy.gameObject);
		// Rocket level 2: 65 * (2 + 2 / 8 + 0.6).
		Assert.Equal(300f - 185.25f, enemy.can, 2);
		Assert.True(enemy.kirmiziGO.activeSelf && rocket.transform.Find("duman").gameObject.activeSelf);

		Engine.Seconds(0.4f);
		Scenes.Press(fire);
		Engine.Seconds(3.1f);
		Assert.True(fire.transform.Find("birbucukkat").gameObject.activeSelf);
		Scenes.Release(fire);
		Engine.Frame();
		rocket = GameObject.Find("roket(Clone)");
		Touch(rocket, "OnCollisionEnter", enemy.gameObject);
		Assert.Equal(300f - 185.25f * 2.5f, enemy.can, 2);
		Engine.Frame();
		Assert.True(enemy.duman.activeSelf);
		Engine.Seconds(1.6f);
		Assert.Null(GameObject.Find("dusman"));

		Engine.Seconds(3f);
		Scenes.Release(fire);
		Engine.Frame();
		Assert.Equal(0f, PlayerPrefs.GetFloat("roketbtbecerisayi"));
		Assert.Null(GameObject.Find("roket(Clone)"));
		Assert.False(Logged("Exception"));
	}

	[Fact]
	public void HealthBarAndFlashesFollowThePlayersHealth()
	{
		tankjs tank = Level(1f);
		canjs own = tank.tango.GetComponent<canjs>();
		healtbarjs bar = GameObject.Find("healtbar").GetComponent<healtbarjs>();
		Engine.Seconds(0.2f);
		Assert.Equal(1f, bar.healtuiImage.fillAmount);

		GameObject shell = Shell(Enemy(-20f, 100f), 50f);
		Touch(shell, "OnCollisionEnter", tank.tango);
		Engine.Frame();
		Assert.Equal(150f, own.can);
		Assert.Equal(0.75f, bar.healtuiImage.fillAmount);
		Animation red = own.kirmiziGO.GetComponent<Animation>();
		Assert.True(own.kirmiziGO.activeSelf && red.playing == "ackirmiziisikanim");
		Engine.Seconds(1.3f);
		Assert.False(own.kirmiziGO.activeSelf);

		healtpack pack = new GameObject("healtpack").AddComponent<healtpack>();
		pack.yesilisik = tank.transform.Find("yesilisik").gameObject;
		Touch(pack.gameObject, "OnTriggerEnter", tank.tango);
		Engine.Frame();
		Assert.Equal(200f, own.can);
		Assert.Equal(1f, bar.healtuiImage.fillAmount);
		Assert.Equal("acyesilisikanim", pack.yesilisik.GetComponent<Animation>().playing);
		Engine.Seconds(1.6f);
		Assert.False(pack.yesilisik.activeSelf);
		Assert.False(Logged("Exception"));
	}
}

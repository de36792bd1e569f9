/*
 * Drives the level's player tank through its controls and skills, then checks the results in the
 * scene. Each test starts from Level, which writes the PlayerPrefs the level reads for the tank,
 * the control scheme and the two skill slots, loads "seviye1" and returns the player's tankjs.
 * Enemy builds a small target whose canjs health the attacks are measured on, and Shell makes an
 * incoming enemy shell. Touch sends physics contact messages by hand, so a hit lands on the frame
 * the test picks. Expected numbers follow from the damage formulas written beside the asserts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The player's tank in "seviye1", driven, fired and its skills used as a
/// player does.</summary>
public class LevelPlayerTests
{
	/// <summary>
	/// Level gives each of these skill buttons a "sayi" of 2 and a "becerisayi" of 2. The tests
	/// show "becerisayi" is the charge count: it drops by one for each use.
	/// </summary>
	static readonly string[] Skills = { "roketbt", "testerebt", "hortumbt", "mayinbt", "hizlivurbt", "savunmabt" };

	/// <summary>Level 1 with tank 0 (health 200, speed 5), the given controls and skill loadout,
	/// every skill at upgrade level 2 with 2 charges.</summary>
	static tankjs Level(float control, string skillOne = "", string skillTwo = "")
	{
		Scenes.Reset();
		PlayerPrefs.SetFloat("sectanksayi", 0f);
		PlayerPrefs.SetFloat("sectanksayican", 200f);
		PlayerPrefs.SetFloat("sectanksayihiz", 5f);
		// A value of 0 selects the on-screen joystick and 1 selects buttons and axes. With 0 the
		// first test finds no "yukaribt" and tuskontrol false; with 1 the second finds no "joy"
		// and tuskontrol true.
		PlayerPrefs.SetFloat("kontrolkayit", control);
		// An empty string leaves that slot without a skill. The loadout test shows that buttons
		// for unchosen skills are absent from the scene.
		PlayerPrefs.SetString("ozelleikbir", skillOne);
		PlayerPrefs.SetString("ozelleikiki", skillTwo);
		foreach (string skill in Skills)
		{
			PlayerPrefs.SetFloat(skill + "sayi", 2f);
			PlayerPrefs.SetFloat(skill + "becerisayi", 2f);
		}
		Application.LoadLevel("seviye1");
		// Two frames pass before the player is looked up, and every test's first asserts see that
		// state.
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
			// The root carries the "tankroot" tag, the enemy layer and a targetjs, because the saw
			// test reads targetGO from enemy.transform.root to learn who hit it. The body below
			// carries the collider and the canjs that the attacks reduce.
			GameObject root = new GameObject("dusman") { tag = "tankroot", layer = Scenes.EnemyLayer };
			root.transform.position = new Vector3(x, 0f, 0f);
			root.AddComponent<targetjs>();
			GameObject tank = new GameObject("dusmangovde") { tag = "tank", layer = Scenes.EnemyLayer };
			tank.transform.SetParent(root.transform, false);
			// Touch reads the other object's Collider, so the body needs one to be passed as a
			// contact.
			tank.AddComponent<BoxCollider>();
			body = tank.AddComponent<canjs>();
			body.can = health;
			// With anaobjeyoket set, the rocket test sees the whole "dusman" root gone 1.6 s after
			// the body's health drops under zero.
			body.anaobjeyoket = true;
			// Both effect children start inactive through Child, so a hit turning "kirmizi" on, or
			// a kill turning "duman" on, shows as activeSelf becoming true.
			body.duman = Child("duman", tank);
			body.kirmiziGO = Child("kirmizi", tank);
		});
		return body;
	}

	/// <summary>
	/// Makes an empty child that starts inactive. SetParent with false keeps its zero local
	/// position, so the child sits at the parent's origin.
	/// </summary>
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
		// The damage comes from these statics. guckatsayi is held at 1 so the power passes through
		// unscaled: the health test loses 50 (200 to 150) and the shield test reflects 30 (100 to
		// 70).
		rocketjs.roketguc = power;
		rocketjs.guckatsayi = 1f;
		GameObject shell = (GameObject)Object.Instantiate(Engine.Prefab("roket"));
		shell.layer = Scenes.EnemyLayer;
		// The shield test relies on kaynakGO, because a reflected shell hurts the object named
		// here.
		shell.GetComponent<rocketjs>().kaynakGO = source.gameObject;
		// One frame lets the new shell run before anything touches it.
		Engine.Frame();
		return shell;
	}

	/// <summary>A contact of the other object's collider, as its physics would send it.</summary>
	static void Touch(GameObject g, string message, GameObject other)
	{
		// Unity passes a Collision to OnCollision* messages and the Collider itself to OnTrigger*
		// messages, so the message name decides which argument is built.
		Collider c = other.GetComponent<Collider>();
		Engine.SendTo(g, message, message.StartsWith("OnCollision") ? new Collision(c) : (object)c);
	}


	/// <summary>The knob held fully to one side for 8 s: the tank's turn in that time, in degrees,
	/// added up frame by frame.</summary>
	static float Turned(tankjs tank, GameObject knob, float side)
	{
		// The knob is set side units along x from the joystick's centre point; 1 and -1 hold it at
		// either edge.
		knob.transform.position = knob.GetComponent<denemejoyJS>().centerPt + new Vector3(side, 0f, 0f);
		float turned = 0f, yaw = tank.transform.eulerAngles.y;
		// 400 frames are the 8 s of the summary, so each frame is 0.02 s. The later frame counts
		// use the same step.
		for (int i = 0; i < 400; i++)
		{
			Engine.Frame();
			// Each frame's change is wrapped into the range -180 to 180 before it is added, so
			// crossing 0/360 does not read as almost a full turn. From 359 to 1: (1 - 359 + 540) %
			// 360 - 180 = 2, not -358. The total can therefore go past 360.
			turned += (tank.transform.eulerAngles.y - yaw + 540f) % 360f - 180f;
			yaw = tank.transform.eulerAngles.y;
		}
		return turned;
	}

	[Fact]
	public void JoystickPressAndDragDriveAndTurnTheTankAndClickSlowsIt()
	{
		// With the joystick scheme the engine sound plays at load; one frame later, standing
		// still, the motor sound object is off and the audio has stopped.
		tankjs tank = Level(0f);
		Assert.Null(GameObject.Find("yukaribt"));
		Assert.False(tankjs.tuskontrol);
		Assert.True(tank.audio.isPlaying);
		Engine.Frame();
		Assert.False(tank.transform.Find("motorses").gameObject.activeSelf);
		Assert.False(tank.audio.isPlaying);
		GameObject knob = GameObject.Find("joy");
		Material leftTrack = tank.tankpaletsol.GetComponent<TankPaletBelirleJS>().mat1;

		// After a press, moving the knob by (0.5, 1) makes joyxGO and joyyGO carry 17.9 and 55.9
		// as their names two frames later. The test reads them back as floats.
		knob.SendMessage("press");
		knob.transform.position += new Vector3(0.5f, 1f, 0f);
		Engine.Frames(2);
		Assert.Equal(17.9f, float.Parse(tank.joyxGO.name), 1);
		Assert.Equal(55.9f, float.Parse(tank.joyyGO.name), 1);
		Vector3 start = tank.transform.position;
		Engine.Frames(10);
		Vector3 moved = tank.transform.position - start;
		// The tank moves along -right, so -transform.right is its forward here. The camera and
		// dash asserts use the same axis.
		Assert.True(Vector3.Dot(moved.normalized, -tank.transform.right) > 0.9f);
		Engine.Seconds(1f);
		Assert.True(tank.audio.isPlaying && tank.audio.pitch > 0.9f);
		Assert.NotEqual(0f, leftTrack.mainTextureOffset.x);
		Vector3 behind = tank.transform.position - tank.takipkameraGO.transform.position;
		// The y part is dropped, so only the ground-plane distance counts: the follow camera stays
		// 10 units behind.
		Assert.Equal(10f, new Vector3(behind.x, 0f, behind.z).magnitude, 1);
		Assert.True(Vector3.Dot(behind.normalized, -tank.transform.right) > 0.9f);
		// Held fully to either side, the tank keeps turning that way, past half a turn.
		Assert.True(Turned(tank, knob, 1f) > 180f);
		Assert.True(Turned(tank, knob, -1f) < -180f);

		// Three frames after a click the speed is 0.95, the same figure seen after releasing
		// forward or when the dash ends, and the engine pitch falls under 0.5.
		knob.SendMessage("click");
		Engine.Frames(3);
		Assert.Equal("sw00", tank.sw.name);
		Assert.Equal(0.95f, tank.rigidbody.velocity.magnitude, 3);
		Assert.True(tank.audio.pitch < 0.5f);
		Play.NoExceptions();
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

		// Leaving the "yer" trigger marks the tank as off the ground: forward held for 0.2 s moves
		// it nowhere. OnTriggerStay puts it back on the ground, and then 0.5 s of forward carries
		// it more than 1 unit along -x.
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
		// Once the button is released the speed settles at 0.95.
		Assert.Equal(0.95f, tank.rigidbody.velocity.magnitude, 3);
		float x = tank.transform.position.x;
		GameObject back = GameObject.Find("asagibt");
		Scenes.Press(back);
		Engine.Seconds(0.5f);
		Assert.True(tank.transform.position.x > x);
		Scenes.Release(back);

		// Half a second on the left button leaves the yaw at 339.5, a 20.5 degree turn. Half a
		// second on the right brings it back to 0, so both directions turn at the same rate.
		foreach (var (button, yaw) in new[] { ("solabt", 339.5f), ("sagabt", 0f) })
		{
			Scenes.Press(GameObject.Find(button));
			Engine.Seconds(0.5f);
			Scenes.Release(GameObject.Find(button));
			Assert.Equal(yaw, tank.transform.eulerAngles.y, 0);
		}

		x = tank.transform.position.x;
		// The axes drive as well: with both at 1 for 0.5 s the tank moves more than 1 unit and
		// turns past 5 degrees. The frame after they return to 0 the speed is 0.8, not the 0.95
		// seen after button driving.
		Input.SetAxis("Vertical", 1f);
		Input.SetAxis("Horizontal", 1f);
		Engine.Seconds(0.5f);
		Assert.True(tank.transform.position.x < x - 1f);
		Assert.True(tank.transform.eulerAngles.y > 5f);
		Input.SetAxis("Vertical", 0f);
		Input.SetAxis("Horizontal", 0f);
		Engine.Frame();
		Assert.Equal(0.8f, tank.rigidbody.velocity.magnitude, 3);
		Play.NoExceptions();
	}

	[Fact]
	public void FireButtonSpendsARocketThatHurtsAnEnemyAndAHeldShotHitsHarder()
	{
		tankjs tank = Level(1f);
		canjs enemy = Enemy(-20f, 900f);
		GameObject fire = GameObject.Find("bombbt");
		// Two releases in one frame spend only one charge (2 to 1). The rocket appears only on the
		// next frame.
		Scenes.Release(fire);
		Scenes.Release(fire);
		Assert.Equal(1f, PlayerPrefs.GetFloat("roketbtbecerisayi"));
		Assert.Null(GameObject.Find("roket(Clone)"));
		Engine.Frame();
		GameObject rocket = GameObject.Find("roket(Clone)");
		Assert.Equal(Scenes.PlayerLayer, rocket.layer);
		// The rocket is fired on the player's layer at speed 8 along the barrel end's forward.
		Assert.Equal(tank.barrelEnd.forward * 8f, rocket.rigidbody.velocity);
		Touch(rocket, "OnCollisionEnter", enemy.gameObject);
		// Rocket level 2: 65 * (2 + 2 / 8 + 0.6), times the tank's multiplier 2.
		Assert.Equal(900f - 370.5f, enemy.can, 2);
		Assert.True(enemy.kirmiziGO.activeSelf && rocket.transform.Find("duman").gameObject.activeSelf);

		// The button is held for 3.1 s, after a 0.4 s gap, and then shows its "birbucukkat" child.
		Engine.Seconds(0.4f);
		Scenes.Press(fire);
		Engine.Seconds(3.1f);
		Assert.True(fire.transform.Find("birbucukkat").gameObject.activeSelf);
		Scenes.Release(fire);
		Engine.Frame();
		rocket = GameObject.Find("roket(Clone)");
		Touch(rocket, "OnCollisionEnter", enemy.gameObject);
		// The held shot does 2.5 times the tap's damage: 370.5 * 2.5 = 926.25, more than the
		// enemy's starting 900. The smoke shows a frame later and the root is gone 1.6 s after
		// that.
		Assert.Equal(900f - 370.5f * 2.5f, enemy.can, 2);
		Engine.Frame();
		Assert.True(enemy.duman.activeSelf);
		Engine.Seconds(1.6f);
		Assert.Null(GameObject.Find("dusman"));

		// Three seconds later a release leaves the count at 0 and puts no rocket in the scene.
		Engine.Seconds(3f);
		Scenes.Release(fire);
		Engine.Frame();
		Assert.Equal(0f, PlayerPrefs.GetFloat("roketbtbecerisayi"));
		Assert.Null(GameObject.Find("roket(Clone)"));
		Play.NoExceptions();
	}

	[Fact]
	public void HealthBarAndFlashesFollowThePlayersHealth()
	{
		tankjs tank = Level(1f);
		canjs own = tank.tango.GetComponent<canjs>();
		healtbarjs bar = GameObject.Find("healtbar").GetComponent<healtbarjs>();
		Engine.Seconds(0.2f);
		// At full health the bar is full.
		Assert.Equal(1f, bar.healtuiImage.fillAmount);

		GameObject shell = Shell(Enemy(-20f, 100f), 50f);
		Touch(shell, "OnCollisionEnter", tank.tango);
		Engine.Frame();
		// A shell of power 50 takes health from 200 to 150, and the bar fills to 150 / 200 = 0.75.
		// The red flash plays "ackirmiziisikanim" and is off again within 1.3 s.
		Assert.Equal(150f, own.can);
		Assert.Equal(0.75f, bar.healtuiImage.fillAmount);
		Animation red = own.kirmiziGO.GetComponent<Animation>();
		Assert.True(own.kirmiziGO.activeSelf && red.playing == "ackirmiziisikanim");
		Engine.Seconds(1.3f);
		Assert.False(own.kirmiziGO.activeSelf);

		// A bare healtpack is wired to the tank's "yesilisik" light. One contact from tango brings
		// health back to 200 and the bar to 1, and the light is off after 1.6 s.
		healtpack pack = new GameObject("healtpack").AddComponent<healtpack>();
		pack.yesilisik = tank.transform.Find("yesilisik").gameObject;
		Touch(pack.gameObject, "OnTriggerEnter", tank.tango);
		Engine.Frame();
		Assert.Equal(200f, own.can);
		Assert.Equal(1f, bar.healtuiImage.fillAmount);
		Assert.Equal("acyesilisikanim", pack.yesilisik.GetComponent<Animation>().playing);
		Engine.Seconds(1.6f);
		Assert.False(pack.yesilisik.activeSelf);
		Play.NoExceptions();
	}

	[Fact]
	public void LoadoutShowsSawAndMineButtonsThatSpendAChargeHurtAnEnemyOnceAndRefill()
	{
		tankjs tank = Level(1f, "testerebt", "mayinbt");
		// The first chosen slot sits at (50, 145, 0) and the second at (150, 40, 0). The shield
		// test finds its single skill at the same first-slot place.
		Assert.Equal(new Vector3(50f, 145f, 0f), GameObject.Find("testerebt").transform.localPosition);
		Assert.Equal(new Vector3(150f, 40f, 0f), GameObject.Find("mayinbt").transform.localPosition);
		Assert.Null(GameObject.Find("hortumbt"));
		Assert.Null(GameObject.Find("hizlivurbt"));
		Assert.Null(GameObject.Find("savunmabt"));
		canjs enemy = Enemy(-3f, 500f);
		canjs own = tank.tango.GetComponent<canjs>();

		GameObject sawButton = GameObject.Find("testerebt");
		Scenes.Release(sawButton);
		Scenes.Release(sawButton);
		Assert.Equal(1f, PlayerPrefs.GetFloat("testerebtbecerisayi"));
		Engine.Frame();
		Assert.True(tank.testere.activeSelf);
		// The tank's own tango is touched first, then the enemy twice. Only one enemy hit counts
		// and the tank keeps 200, so the saw ignores its own tank and an enemy it has already
		// hurt.
		Touch(tank.testere, "OnTriggerEnter", tank.tango);
		Touch(tank.testere, "OnTriggerEnter", enemy.gameObject);
		Touch(tank.testere, "OnTriggerEnter", enemy.gameObject);
		// Saw level 2 on tank 0: 40 * 1 * (2 + 2 / 2 + 1), times the tank's multiplier 2.
		Assert.Equal(500f - 320f, enemy.can);
		Assert.Equal(200f, own.can);
		// After the hit, the enemy root's target becomes the player tank.
		Assert.Same(tank.gameObject, enemy.transform.root.GetComponent<targetjs>().targetGO);
		// The saw is off within 2.6 s, and the button is active again 2.7 s after that.
		Engine.Seconds(2.6f);
		Assert.False(tank.testere.activeSelf);
		Engine.Seconds(2.7f);
		Assert.True(sawButton.GetComponent<testerebtjs>().aktif);

		Scenes.Release(GameObject.Find("mayinbt"));
		Engine.Frames(2);
		GameObject mine = GameObject.Find("mayin(Clone)");
		// The mine is dropped at the tank's position, and its light goes off within 0.6 s.
		Assert.Equal(tank.transform.position, mine.transform.position);
		GameObject light = mine.transform.Find("isik").gameObject;
		Assert.True(light.activeSelf);
		Engine.Seconds(0.6f);
		Assert.False(light.activeSelf);
		// The mine follows the saw's pattern: it ignores its own tank and hurts the enemy once,
		// taking the 180 left after the saw down to 58.
		Touch(mine, "OnCollisionStay", tank.tango);
		Touch(mine, "OnCollisionStay", enemy.gameObject);
		Touch(mine, "OnCollisionStay", enemy.gameObject);
		// Mine level 2: 20 * (2 + 2 / 8 + 0.8), times the tank's multiplier 2.
		Assert.Equal(180f - 122f, enemy.can);
		Assert.True(tank.mayinyazi.activeSelf);
		// The mine is gone 2.1 s later and its text is off 1 s after that. One of the two mine
		// charges has been spent.
		Engine.Seconds(2.1f);
		Assert.Null(GameObject.Find("mayin(Clone)"));
		Engine.Seconds(1f);
		Assert.False(tank.mayinyazi.activeSelf);
		Assert.Equal(1f, PlayerPrefs.GetFloat("mayinbtbecerisayi"));
		Play.NoExceptions();
	}

	[Fact]
	public void HoseSpinsATouchingEnemyAndDashPushesTheTankAndHurtsOnce()
	{
		tankjs tank = Level(1f, "hortumbt", "hizlivurbt");
		canjs enemy = Enemy(-3f, 500f);
		Scenes.Release(GameObject.Find("hortumbt"));
		Engine.Frames(2);
		Assert.Equal(1f, PlayerPrefs.GetFloat("hortumbtbecerisayi"));
		GameObject hose = GameObject.Find("hortum(Clone)");
		// After the enter and one stay, the enemy root stands at 20 degrees, and the tank's own
		// stay leaves the tank at 0. After the exit, a further stay leaves the root at 20.
		Touch(hose, "OnTriggerEnter", enemy.gameObject);
		Touch(hose, "OnTriggerStay", enemy.gameObject);
		Touch(hose, "OnTriggerStay", tank.tango);
		Assert.Equal(20f, enemy.transform.root.eulerAngles.y, 2);
		Assert.Equal(0f, tank.transform.eulerAngles.y);
		Touch(hose, "OnTriggerExit", enemy.gameObject);
		Touch(hose, "OnTriggerStay", enemy.gameObject);
		Assert.Equal(20f, enemy.transform.root.eulerAngles.y, 2);
		// Hose level 2 lasts 3 + 2 * 2 seconds.
		Engine.Seconds(6.8f);
		Assert.NotNull(GameObject.Find("hortum(Clone)"));
		Engine.Seconds(0.3f);
		Assert.Null(GameObject.Find("hortum(Clone)"));

		Scenes.Release(GameObject.Find("hizlivurbt"));
		Engine.Frame();
		// The dash sets the static movement lock, turns on the dash and arrow objects, and moves
		// the tank at 8 along its forward.
		Assert.True(tankjs.hareketengelle && tank.hizlivurusGO.activeSelf && tank.sariok.activeSelf);
		Assert.Equal(8f, Vector3.Dot(tank.rigidbody.velocity, -tank.transform.right), 3);
		Touch(tank.hizlivurusGO, "OnTriggerEnter", tank.tango);
		// As with the saw, the dash ignores its own tank and hurts the enemy only once.
		Touch(tank.hizlivurusGO, "OnTriggerEnter", enemy.gameObject);
		Touch(tank.hizlivurusGO, "OnTriggerEnter", enemy.gameObject);
		// Dash level 2: 20 * (2 + 2 / 4 + 0.9), times the tank's multiplier 2.
		Assert.Equal(500f - 136f, enemy.can);
		Assert.Equal(200f, tank.tango.GetComponent<canjs>().can);
		GameObject flash = tank.hizlivurusGO.transform.Find("carpisik").gameObject;
		Assert.True(flash.activeSelf && flash.transform.Find("mavi").gameObject.activeSelf);
		// After 0.8 s the dash is over, the lock is cleared and the speed settles at 0.95. The
		// arrow stays until about 1.1 s.
		Engine.Seconds(0.8f);
		Assert.False(tank.hizlivurusGO.activeSelf);
		Assert.False(tankjs.hareketengelle);
		Assert.Equal(0.95f, tank.rigidbody.velocity.magnitude, 3);
		Engine.Seconds(0.3f);
		Assert.False(tank.sariok.activeSelf);
		Play.NoExceptions();
	}

	[Fact]
	public void ShieldHeldDrainsTurnsShellsBackAndGoesOnReleaseOrWhenSpent()
	{
		tankjs tank = Level(1f, "savunmabt");
		GameObject button = GameObject.Find("savunmabt");
		Assert.Equal(new Vector3(50f, 145f, 0f), button.transform.localPosition);
		// Shield level 2: 20 * (2 + 2 / 8 + 0.8).
		Assert.Equal(61f, tankjs.shield, 1);
		// Ten frames (0.2 s) of holding place the shield at the tank and drain 1.5 from it, about
		// 7.5 a second.
		Scenes.Press(button);
		Engine.Frames(10);
		GameObject shield = GameObject.Find("0protectGO(Clone)player0");
		Assert.Equal(tank.transform.position, shield.transform.position);
		Assert.Equal(61f - 1.5f, tankjs.shield, 3);

		canjs enemy = Enemy(-20f, 100f);
		GameObject mirror = shield.transform.Find("protectaynala").gameObject;
		// The reflected shell of power 30 hurts its source (100 to 70), and the tank stays at 200.
		Touch(Shell(enemy, 30f), "OnCollisionEnter", mirror);
		Assert.Equal(70f, enemy.can);
		Assert.Equal(200f, tank.tango.GetComponent<canjs>().can);
		// The tank inside the turret's trigger makes the turret fire. Its reflected shell brings
		// the turret body to 40 within 2.1 s, and the shell is destroyed, which Unity's == null
		// reports as null.
		Engine.SendTo(GameObject.Find("kule"), "OnTriggerStay", tank.tango.GetComponent<Collider>());
		Engine.Frames(2);
		GameObject turretShell = GameObject.Find("kuleates(Clone)");
		Touch(turretShell, "OnCollisionEnter", mirror);
		Engine.Seconds(2.1f);
		Assert.Equal(40f, GameObject.Find("kulegovde").GetComponent<canjs>().can);
		Assert.Equal(200f, tank.tango.GetComponent<canjs>().can);
		Assert.True(turretShell == null);

		float held = tankjs.shield;
		// Ten frames after release the shield object is gone and the shield value has regained
		// only 0.1, much slower than it drains.
		Scenes.Release(button);
		Engine.Frames(10);
		Assert.Null(GameObject.Find("0protectGO(Clone)player0"));
		Assert.Equal(held + 0.1f, tankjs.shield, 3);
		// Held for 8 s, the shield object is gone even though the button is pressed, protectsw is
		// false and the charge count is still 2. The shield spends its own value, not a charge.
		Scenes.Press(button);
		Engine.Seconds(8f);
		Assert.Null(GameObject.Find("0protectGO(Clone)player0"));
		Assert.False(tank.protectsw);
		Assert.Equal(2f, PlayerPrefs.GetFloat("savunmabtbecerisayi"));
		Play.NoExceptions();
	}
}

/*
 * Plays the built levels from a fresh start and checks enemies, hazards, pickups, the end screens
 * and the hidden rewards. Open runs the first-launch scene for its defaults and resets the static
 * fields that outlive a scene load, then loads "seviye" + n. Shoot fires through the real fire
 * button and delivers the hit by message; Destroy repeats it until the body is beaten, and Load
 * walks through the loading screen. The health figures trace back to fixed amounts per contact,
 * such as 5 for each "alev" contact.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Enemies, hazards, pickups, the level's end and its hidden rewards, played in the levels.</summary>
public class LevelTests
{
	/// <summary>The first launch's defaults, then the level; the scripts' statics as a new run has them.</summary>
	static void Open(int n)
	{
		Play.Open("ilk");
		Engine.Frames(1);
		// Static fields keep their values across LoadLevel, so each one is set back to its new-run
		// value. Otherwise one test's score, reward or laser state would carry into the next.
		tankjs.scmc = 0f;
		merkezbilgi.oduldurum = false;
		seviye5gizliodulJS.durum = true;
		lazerLineRenderer.durum = lazerLineRenderer.degmedurum = false;
		rocketjs.guckatsayi = 1f;
		Application.LoadLevel("seviye" + n);
		Engine.Frames(2);
	}

	static GameObject Go(string name) { return GameObject.Find(name); }
	static Collider Tank { get { return Go("tango").GetComponent<Collider>(); } }
	static canjs TankHealth { get { return Go("tango").GetComponent<canjs>(); } }

	/// <summary>Fires a rocket from the fire button and hits the target with it.</summary>
	static void Shoot(GameObject target, float after = 2.6f)
	{
		Scenes.Press(Go("bombbt"));
		Scenes.Release(Go("bombbt"));
		Engine.Frames(1);
		// The rocket is taken as the last untagged object that holds a rocketjs, and its hit is
		// sent straight to the target's collider. The after wait, 2.6 s by default, lets the
		// target react before the next step.
		GameObject rocket = GameObject.FindGameObjectsWithTag("Untagged").Last(g => g.GetComponent<rocketjs>() != null);
		Engine.SendTo(rocket, "OnCollisionEnter", new Collision(target.GetComponent<Collider>()));
		Engine.Seconds(after);
	}

	static void Destroy(GameObject body)
	{
		while (body != null && body.GetComponent<canjs>().can >= 1f) Shoot(body);
	}


	/// <summary>Through the loading screen, as its start button is pressed.</summary>
	static void Load(string button, string level)
	{
		// The button's "sonrakifn" opens "yukle". After 1.5 s, "baslafn" on "yukleme" starts the
		// level. Both waits must succeed.
		Go(button).SendMessage("sonrakifn");
		Assert.True(Play.Until("yukle"));
		Engine.Seconds(1.5f);
		Go("yukleme").SendMessage("baslafn");
		Assert.True(Play.Until(level));
	}

	[Fact]
	public void TurretFiresAtTankInReachAndFallsToRocketsCounted()
	{
		Open(1);
		// The counter shows the number of standing turrets, here 1.
		Assert.Equal("1", Go("kulesayi").GetComponent<UnityEngine.UI.Text>().text);
		// With the tank in its trigger, the turret fires within two frames. The shell starts in
		// state Yesil with its green hologram on, and it takes 60 from the tank (200 to 140).
		Engine.SendTo(Go("kule"), "OnTriggerStay", Tank);
		Engine.Frames(2);
		GameObject shell = Go("kuleates(Clone)");
		Assert.Equal(Atesdurum.Yesil, shell.GetComponent<kuleatesjs>().state);
		Assert.True(shell.transform.Find("yesilholo").gameObject.activeSelf);
		Engine.SendTo(shell, "OnCollisionEnter", new Collision(Tank));
		Assert.Equal(140f, TankHealth.can);
		Assert.True(shell.transform.Find("patlama").gameObject.activeSelf);

		Shoot(Go("kulegovde"));
		// One rocket takes 78 of the turret's 100. The "dolu" bar is scaled to health / 100 *
		// 0.35, so 22 * 0.35 / 100 = 0.077.
		Assert.Equal(100f - 78f, Go("kulegovde").GetComponent<canjs>().can);
		Assert.Equal(22f * 0.35f / 100f, Go("dolu").transform.localScale.x, 3);
		Shoot(Go("kulegovde"));
		// The second rocket destroys the turret. It is counted once in yokedilenkule and once in
		// the pref, the counter drops to 0, and the object is gone after 1.1 s.
		Assert.Equal(1, merkezbilgi.yokedilenkule);
		Assert.Equal("0", Go("kulesayi").GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal(1f, PlayerPrefs.GetFloat("istyikilankule"));
		Engine.Seconds(1.1f);
		Assert.Null(Go("kule"));
		Play.NoExceptions();
	}

	[Theory, InlineData(true), InlineData(false)]
	public void EnemyTankThatSeesThePlayerOrIsHitDrivesAtItAndFires(bool drive)
	{
		Open(1);
		GameObject enemy = Go("dusmantank");
		// With its target cleared, the enemy must notice the player by itself: either the tank
		// drives forward for 0.3 s, or the tank shoots it.
		enemy.GetComponent<dusmantankjs>().target = null;
		if (drive)
		{
			Engine.SendTo(Go("yerdurum"), "OnTriggerStay", GameObject.FindGameObjectWithTag("yer").GetComponent<Collider>());
			Scenes.Press(Go("yukaribt"));
			Engine.Seconds(0.3f);
			Scenes.Release(Go("yukaribt"));
		}
		else Shoot(Go("dusmangovde"));
		Engine.Seconds(0.5f);
		// Half a second later its NavMeshAgent is heading for the player, the enemy has moved past
		// x = -11, and it has fired a rocket on the enemy layer with itself as the source.
		Assert.True(Vector3.Distance(enemy.GetComponent<NavMeshAgent>().destination, Go("player").transform.position) < 0.5f);
		Assert.True(enemy.transform.position.x > -11f);
		GameObject rocket = Go("roket(Clone)");
		Assert.Equal(Scenes.EnemyLayer, rocket.layer);
		Assert.Same(enemy, rocket.GetComponent<rocketjs>().kaynakGO);
		Engine.SendTo(rocket, "OnCollisionEnter", new Collision(Tank));
		// The rocket does 50 * guckatsayi, and Open set that multiplier to 1, so health goes from
		// 200 to 150.
		Assert.Equal(200f - 50f * rocketjs.guckatsayi, TankHealth.can);
		while (Go("dusmangovde").GetComponent<canjs>().can >= 1f) Shoot(Go("dusmangovde"), 0.4f);
		Assert.False(enemy.GetComponent<NavMeshAgent>().enabled);
		Play.NoExceptions();
	}

	[Fact]
	public void PatrolDrivesRoundItsWaypoints()
	{
		Open(1);
		Transform patrol = Go("devriye").transform;
		float farthest = 0f;
		// The frame advances after each sample, 150 frames (3 s) per loop. x peaks between 18.5
		// and 18.7 in the first loop and dips to 11.3 to 11.5 in the second, so the patrol goes
		// back and forth between those points.
		for (int i = 0; i < 150; i++, Engine.Frame()) farthest = Mathf.Max(farthest, patrol.position.x);
		Assert.InRange(farthest, 18.5f, 18.7f);
		float nearest = farthest;
		for (int i = 0; i < 150; i++, Engine.Frame()) nearest = Mathf.Min(nearest, patrol.position.x);
		Assert.InRange(nearest, 11.3f, 11.5f);
	}

	[Fact]
	public void LauncherBarrelLasersFireAndBottomBoundaryHurtAndEndAsWritten()
	{
		Open(1);
		GameObject launcher = Go("roketatar");
		// An enter followed by a stay makes the launcher fire within 0.4 s, and its rocket takes
		// 20 (200 to 180).
		Engine.SendTo(launcher, "OnTriggerEnter", Tank);
		Engine.SendTo(launcher, "OnTriggerStay", Tank);
		Engine.Seconds(0.4f);
		Assert.Same(launcher, Go("roket(Clone)").GetComponent<rocketjs>().kaynakGO);
		Engine.SendTo(Go("roket(Clone)"), "OnCollisionEnter", new Collision(Tank));
		Assert.Equal(180f, TankHealth.can);
		Engine.Seconds(2.6f);
		// After 2.6 s the launcher fires again. This rocket hits the barrel, whose smoke then
		// turns on and takes another 20 on contact.
		Engine.SendTo(launcher, "OnTriggerStay", Tank);
		Engine.Seconds(0.4f);
		Engine.SendTo(Go("roket(Clone)"), "OnCollisionEnter", new Collision(Go("varil").GetComponent<Collider>()));
		Engine.Frames(1);
		GameObject smoke = Go("varil").transform.Find("duman").gameObject;
		Assert.True(smoke.activeSelf);
		Engine.SendTo(smoke, "OnTriggerEnter", Tank);
		Assert.Equal(160f, TankHealth.can);

		Go("player").transform.position = new Vector3(20f, 0f, -20f);
		while (!lazerLineRenderer.durum) Engine.Frame();
		Engine.Frames(1);
		Assert.Equal(155f, TankHealth.can);
		Engine.Seconds(2.9f);
		Assert.Equal(155f, TankHealth.can);
		Engine.Seconds(0.2f);
		Assert.Equal(150f, TankHealth.can);
		Go("player").transform.position = Vector3.zero;
		Assert.True(Go("lazerisin").GetComponent<CapsuleCollider>().enabled);
		// The beam's own trigger takes 20, and two "alev" stays in the same frame take 5 each.
		Engine.SendTo(Go("lazerisin"), "OnTriggerEnter", Tank);
		Assert.Equal(130f, TankHealth.can);
		Engine.SendTo(Go("alev"), "OnTriggerStay", Tank);
		Engine.SendTo(Go("alev"), "OnTriggerStay", Tank);
		Assert.Equal(120f, TankHealth.can);

		// Touching the bottom boundary opens the failure screen within 2.1 s even though the tank
		// has health left.
		Engine.SendTo(Go("altsinir"), "OnCollisionEnter", new Collision(Tank));
		Engine.Seconds(2.1f);
		Assert.NotNull(Go("basarisiz"));
		Play.NoExceptions();
	}

	[Fact]
	public void PacksTouchedByTheTankDoWhatTheirCodeSaysAndGo()
	{
		Open(1);
		GameObject group = Go("paketler");
		// Only one child of the pack group starts active.
		Assert.Single(group.transform.Cast<Transform>(), t => t.gameObject.activeSelf);
		for (int i = 0; i < 32; i++) Engine.SendTo(Go("alev"), "OnTriggerStay", Tank);
		GameObject health = Go("saglikpaketi"), bombs = Go("bombapaketi"), defencePack = Go("defanspaketi");
		Quaternion turned = health.transform.rotation;
		Engine.Frames(1);
		Assert.NotEqual(turned, health.transform.rotation);
		// The 32 "alev" contacts at 5 each leave 40, so the health pack's result of 190 means it
		// added 150. The health pack also turns every frame.
		Engine.SendTo(health, "OnTriggerEnter", Tank);
		Assert.Equal(190f, TankHealth.can);
		Assert.True(Go("yesilisik").activeSelf);
		Engine.SendTo(bombs, "OnTriggerEnter", Tank);
		// The bombs pack sets the rocket charges to 60.
		Assert.Equal(60f, PlayerPrefs.GetFloat("roketbtbecerisayi"));
		float shield = tankjs.shield;
		Engine.SendTo(Go("kalkanpaketi"), "OnTriggerEnter", Tank);
		// A second contact with the shield pack adds nothing, so the gain is 50 in total.
		Engine.SendTo(Go("kalkanpaketi"), "OnTriggerEnter", Tank);
		Assert.Equal(shield + 50f, tankjs.shield);
		Engine.SendTo(Go("ikikatpaketi"), "OnTriggerEnter", Tank);
		Assert.True(Go("ikikatsimge").GetComponent<UnityEngine.UI.Image>().enabled);
		Engine.SendTo(defencePack, "OnTriggerEnter", Tank);
		// Packs that were taken are destroyed within 1.1 s.
		Engine.Seconds(1.1f);
		Assert.True(health == null && bombs == null && defencePack == null);

		GameObject defence = Go("protectaynala");
		// The mirror sits 0.985 above the tank and turns a turret shell back on the turret (down
		// to 40).
		Assert.Equal(Go("tango").transform.position.y + 0.985f, defence.transform.position.y);
		Engine.SendTo(Go("kule"), "OnTriggerStay", Tank);
		Engine.Frames(2);
		Engine.SendTo(Go("kuleates(Clone)"), "OnCollisionEnter", new Collision(defence.GetComponent<Collider>()));
		Assert.Equal(40f, Go("kulegovde").GetComponent<canjs>().can);
		// After 22.2 s the multiplier is back at 1 and its icon is gone; kattetikle shows the icon
		// again. The mirror is gone 1 s later.
		Engine.Seconds(22.2f);
		Assert.Equal(1f, Go("player").GetComponent<tankjs>().vuruskatlar);
		Assert.Null(Go("ikikatsimge"));
		Go("player").GetComponent<tankjs>().kattetikle();
		Assert.True(Go("ikikatsimge").GetComponent<UnityEngine.UI.Image>().enabled);
		Engine.Seconds(1f);
		Assert.Null(Go("protectaynala"));
		Play.NoExceptions();
	}

	[Fact]
	public void DestroyedEnemyDropsPointsThatAddToTheScoreAndTheEndScreenHasTimedPoints()
	{
		Open(1);
		Destroy(Go("kulegovde"));
		UnityEngine.UI.Text score = Go("score").GetComponent<UnityEngine.UI.Text>();
		// The score reads "100" once the turret is destroyed. The points object it drops turns
		// every frame.
		Assert.Equal("100", score.text);
		GameObject points = Go("puan(Clone)");
		Quaternion turned = points.transform.rotation;
		Engine.Frames(1);
		Assert.NotEqual(turned, points.transform.rotation);
		// After two contacts in one frame the text reads "50" and the pickup sound plays. A points
		// object found 1 s later brings the text to "100", and scmc is then 100 * 145.
		Engine.SendTo(points, "OnTriggerEnter", Tank);
		Engine.SendTo(points, "OnTriggerEnter", Tank);
		Engine.Frames(1);
		Assert.Equal("50", score.text);
		Assert.True(points.GetComponent<AudioSource>().isPlaying);
		Engine.Seconds(1f);
		Engine.SendTo(Go("puan(Clone)"), "OnTriggerEnter", Tank);
		Engine.Frames(1);
		Assert.Equal("100", score.text);
		Assert.Equal(100f * 145f, tankjs.scmc);

		// On the end screen, the "GET" button changes playerpuan to 2000 - 100 + 600 and shows
		// "reklam". One second later the button's text reads "04:59".
		Engine.SendTo(Go("altsinir"), "OnCollisionEnter", new Collision(Tank));
		Engine.Seconds(2.1f);
		Assert.Equal("GET", Go("puantoplayazi").GetComponent<UnityEngine.UI.Text>().text);
		Go("puantoplabt").SendMessage("puantoplafn");
		Assert.Equal(2000f - 100f + 600f, PlayerPrefs.GetFloat("playerpuan"));
		Assert.True(Go("reklam").activeSelf);
		Engine.Seconds(1f);
		Assert.Equal("04:59", Go("puantoplayazi").GetComponent<UnityEngine.UI.Text>().text);
		Play.NoExceptions();
	}

	[Fact]
	public void EachEnemyDropsItsOwnPointCount()
	{
		Open(1);
		((GameObject)Object.Instantiate(Go("kule"))).GetComponent<kulejs>().puanver = 250f;
		((GameObject)Object.Instantiate(Go("dusmantank"))).GetComponent<dusmantankjs>().puanver = 250f;
		Engine.Frames(1);
		Destroy(Go("kulegovde"));
		Destroy(Go("dusmangovde"));
		Assert.Equal(2 + 2, GameObject.FindGameObjectsWithTag("Untagged").Count(g => g.name == "puan(Clone)"));
	}

	[Fact]
	public void EveryEnemyDownOpensTheWinScreenLaterAndNextLevelGoesOn()
	{
		Open(1);
		Destroy(Go("kulegovde"));
		Shoot(Go("dusmangovde"));
		// The last shot is followed by an 8.4 s wait, and "bitis" is still absent then. The
		// success screen appears 0.2 s later.
		Shoot(Go("dusmangovde"), 8.4f);
		Assert.Null(Go("bitis"));
		string clock = Go("zaman").GetComponent<UnityEngine.UI.Text>().text;
		Engine.Seconds(0.2f);
		Assert.NotNull(Go("basarili"));
		// The win marks the level "bitirildi" and stores the clock text, "0:07". It shows 1 turret
		// and 1 tank destroyed and sets playerpuan to 2020.
		Assert.Equal("bitirildi", PlayerPrefs.GetString("seviye1"));
		Assert.Equal(clock, PlayerPrefs.GetString("seviye1zaman"));
		Assert.Equal("1", Go("yokedilenkule").GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal("1", Go("yokedilentank").GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal(2020f, PlayerPrefs.GetFloat("playerpuan"));
		Assert.Equal("0:07", clock);

		// "sonrakibt" leads through the loading screen to "seviye2".
		Load("sonrakibt", "seviye2");
		Play.NoExceptions();
	}

	[Fact]
	public void ClockCountsAndPauseStopsItTillContinueOrTheMenu()
	{
		Open(1);
		Engine.Seconds(10.5f);
		UnityEngine.UI.Text clock = Go("zaman").GetComponent<UnityEngine.UI.Text>();
		// After 10.5 s the clock shows "0:10", whole seconds only.
		Assert.Equal("0:10", clock.text);
		// Pause sets the time scale and the sound to 0 and removes the control camera, and the
		// clock holds for 5 s.
		Go("durdurbt").SendMessage("durudurfn");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Null(Go("kontrolkamera"));
		Engine.Seconds(5f);
		Assert.Equal("0:10", clock.text);
		Scenes.Release(Go("devambt"));
		// Continue resumes at a time scale of 0.85, not 1, and brings back the cameras and
		// "ekran".
		Assert.Equal(0.85f, Time.timeScale);
		Assert.Null(Go("durdurmenu"));
		Assert.NotNull(Go("kontrolkamera"));
		Assert.NotNull(Go("minimapkamera"));
		Assert.NotNull(Go("ekran"));
		Engine.Seconds(1f);
		Assert.Equal("0:11", clock.text);
		Assert.True(Go("player").GetComponent<tankjs>().enabled);

		Go("durdurbt").SendMessage("durudurfn");
		// Going to the menu from pause goes through "yukle". Once the menu has loaded, the time
		// scale is 0.85 and the volume 1.
		Go("durdurmenubt").SendMessage("yuklefn");
		Assert.True(Play.Until("yukle"));
		Assert.True(Play.Until("Menu", 2f));
		Engine.Frames(1);
		Assert.Equal(0.85f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		Play.NoExceptions();
	}

	[Fact]
	public void TankDestroyedOpensTheLossScreenTakesPointsNeverBelowZeroAndReplayRestarts()
	{
		Open(1);
		PlayerPrefs.SetFloat("playerpuan", 60f);
		// Forty contacts, one per frame at 5 each, take exactly the 200 the tank has.
		for (int i = 0; i < 40; i++, Engine.Frame()) Engine.SendTo(Go("alev"), "OnTriggerStay", Tank);
		Assert.True(Go("tango").transform.Find("duman").gameObject.activeSelf);
		Assert.False(Go("player").GetComponent<GirisPlayerkontrolJS>().enabled);
		Engine.Seconds(2.1f);
		Assert.NotNull(Go("basarisiz"));
		Assert.Null(Go("basarili"));
		// A 100-point penalty against 60 points leaves 0, not -40, while the loss text still reads
		// "-100". The level is not marked as done.
		Assert.Equal(0f, PlayerPrefs.GetFloat("playerpuan"));
		Assert.Equal("-100", Go("toplamodulbasarisiz").GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal("", PlayerPrefs.GetString("seviye1"));

		// Replay reloads "seviye1" with the tank back at 200 and no end screen.
		Go("yenidenbt").SendMessage("yenidenfn");
		Engine.Frames(2);
		Assert.Equal("seviye1", Application.loadedLevelName);
		Assert.Equal(200f, TankHealth.can);
		Assert.Null(Go("bitis"));
		Play.NoExceptions();
	}

	[Fact]
	public void RewardFoundThenWinMarksItDoneForReplayAndLevelSelect()
	{
		Open(1);
		GameObject reward = Go("gizliodul");
		// Staying inside for 1 s does not give the reward, but 5.1 s does: its "odul" child turns
		// on and the pref becomes "alindi".
		Engine.SendTo(reward, "OnTriggerEnter", Tank);
		Engine.Seconds(1f);
		Engine.SendTo(reward, "OnTriggerExit", Tank);
		Assert.False(merkezbilgi.oduldurum);
		Engine.SendTo(reward, "OnTriggerEnter", Tank);
		Engine.Seconds(5.1f);
		Engine.SendTo(reward, "OnTriggerExit", Tank);
		Assert.True(reward.transform.Find("odul").gameObject.activeSelf);
		Assert.Equal("alindi", PlayerPrefs.GetString("seviye1gizliodul"));
		Destroy(Go("kulegovde"));
		Destroy(Go("dusmangovde"));
		// After the win the end screen shows the reward and the pref becomes "bitti".
		Engine.Seconds(8.5f);
		Assert.True(Go("bitis").transform.Find("odul").gameObject.activeSelf);
		Assert.Equal("bitti", PlayerPrefs.GetString("seviye1gizliodul"));

		// On replay the reward object is absent, and the menu's level select shows "gizliodulvar"
		// for "seviye1".
		Go("yenidenbt").SendMessage("yenidenfn");
		Engine.Frames(2);
		Assert.Null(Go("gizliodul"));
		Engine.SendTo(Go("altsinir"), "OnCollisionEnter", new Collision(Tank));
		Engine.Seconds(2.1f);
		Load("menubt", "Menu");
		Go("oynabt").SendMessage("degistirfn");
		Engine.Seconds(0.2f);
		Assert.True(Go("seviye1").transform.Find("gizliodulvar").gameObject.activeSelf);
		Play.NoExceptions();
	}

	[Theory, InlineData(2, "OnTriggerEnter"), InlineData(3, "OnTriggerStay"), InlineData(7, "OnTriggerEnter")]
	public void RewardTouchedByTheTankIsMarked(int level, string contact)
	{
		Open(level);
		// At these levels a single contact of the given kind gives the reward at once.
		Engine.SendTo(Go("gizliodul"), contact, Tank);
		Assert.True(Go("gizliodul").transform.Find("odul").gameObject.activeSelf);
		Assert.Equal("alindi", PlayerPrefs.GetString("seviye" + level + "gizliodul"));
		Assert.True(merkezbilgi.oduldurum);
	}

	[Fact]
	public void LevelFiveRewardTurretCountsAndGivesTheRewardWhenDestroyedUnlessDone()
	{
		Open(5);
		// Leaving the level with the turret standing gives no reward.
		Application.LoadLevel("seviye5");
		Engine.Frames(2);
		Assert.Equal("", PlayerPrefs.GetString("seviye5gizliodul"));
		// The counter of 2 includes the reward turret. Destroying that turret gives the level's
		// reward.
		Assert.Equal("2", Go("kulesayi").GetComponent<UnityEngine.UI.Text>().text);
		Destroy(Go("odulkule").transform.Find("kulegovde").gameObject);
		Engine.Seconds(1.1f);
		Assert.Null(Go("odulkule"));
		Assert.True(Go("gizliodul").transform.Find("odul").gameObject.activeSelf);
		Assert.Equal("alindi", PlayerPrefs.GetString("seviye5gizliodul"));
		Assert.True(merkezbilgi.oduldurum);

		// Once the reward is marked "bitti", the reward turret is absent on load and the counter
		// shows 1.
		PlayerPrefs.SetString("seviye5gizliodul", "bitti");
		Application.LoadLevel("seviye5");
		Engine.Frames(2);
		Assert.Null(Go("odulkule"));
		Assert.Equal("1", Go("kulesayi").GetComponent<UnityEngine.UI.Text>().text);
		Play.NoExceptions();
	}

	[Fact]
	public void LevelSevenLiftCarriesTheTankWithItsBarrierSoundMinimapAndHealer()
	{
		Open(7);
		Transform lift = Go("asansor").transform, player = Go("player").transform, barrier = Go("engel").transform;
		// The tank is placed at (40, 7, 0). The inner trigger starts the lift, which after 8 s is
		// near y 18.9 with the barrier down and the tank 1 above the lift.
		player.position = new Vector3(40f, 7f, 0f);
		Engine.SendTo(Go("ictetik"), "OnTriggerEnter", Tank);
		Engine.Seconds(8f);
		Assert.True(barrier.eulerAngles.z <= 2.5f);
		Assert.InRange(lift.position.y, 18.8f, 18.95f);
		Assert.Equal(lift.position.y + 1f, player.position.y, 3);
		// 250 frames of the outer trigger raise the barrier past 85 degrees.
		for (int i = 0; i < 250; i++, Engine.Frame()) Engine.SendTo(Go("distetik"), "OnTriggerStay", Tank);
		Assert.True(barrier.eulerAngles.z >= 85f);

		// The lift sound plays while the lift is inside its trigger and stops when the lift
		// leaves.
		Engine.SendTo(Go("asansorses"), "OnTriggerStay", lift.GetComponent<Collider>());
		Assert.True(Go("asansorses").GetComponent<AudioSource>().isPlaying);
		Engine.SendTo(Go("asansorses"), "OnTriggerExit", lift.GetComponent<Collider>());
		Assert.False(Go("asansorses").GetComponent<AudioSource>().isPlaying);
		Engine.SendTo(Go("minimaptetik"), "OnTriggerEnter", Tank);
		// The minimap trigger moves the minimap camera to (40, 50, 0).
		Assert.Equal(new Vector3(40f, 50f, 0f), Go("minimapkamera").transform.position);
		Engine.SendTo(Go("alev"), "OnTriggerStay", Tank);
		Engine.SendTo(Go("iyilestirici"), "OnTriggerStay", Tank);
		// One "alev" contact takes 5 and one healer contact gives back 1: 200 - 5 + 1 = 196.
		Assert.Equal(196f, TankHealth.can);
		Assert.True(Go("iyilestirici").transform.Find("yesilisik").gameObject.activeSelf);

		// After an exit and a new inner-trigger contact, the lift goes back down to about y 6 and
		// the tank still rides 1 above it.
		Engine.SendTo(lift.gameObject, "OnTriggerExit", Tank);
		Engine.SendTo(Go("ictetik"), "OnTriggerEnter", Tank);
		Engine.Seconds(8f);
		Assert.InRange(lift.position.y, 5.9f, 6.05f);
		Assert.Equal(lift.position.y + 1f, player.position.y, 3);
		Play.NoExceptions();
	}

	[Fact]
	public void LevelEightPlatformTurnsAndLiftsTheTankWhenEnemiesAreDown()
	{
		Open(8);
		Transform platform = Go("Donenbolum").transform, player = Go("player").transform;
		// The platform turns while the tank is on it.
		Engine.SendTo(platform.gameObject, "OnTriggerStay", Tank);
		Quaternion turned = platform.rotation;
		Engine.Seconds(1f);
		Assert.NotEqual(turned, platform.rotation);
		Destroy(Go("kulegovde"));
		Engine.Seconds(1.1f);
		// Once the turret is destroyed and counted, the platform stops turning. Within 6 s it
		// rises above y 10 with the tank 0.5 above it and "altsinir" 30 below the tank.
		Assert.Equal(1f, platform.GetComponent<s8dondurmeCS>().yokedilen);
		turned = platform.rotation;
		Engine.Seconds(1f);
		Assert.Equal(turned, platform.rotation);
		Engine.Seconds(6f);
		Assert.True(platform.position.y > 10f);
		Assert.Equal(platform.position.y + 0.5f, player.position.y, 3);
		Assert.Equal(platform.position.y + 0.5f - 30f, Go("altsinir").transform.position.y, 3);
		// At the top the minimap camera sits at (4, 35, 3) and the platform turns again.
		Assert.Equal(new Vector3(4f, 35f, 3f), Go("minimapkamera").transform.position);
		turned = platform.rotation;
		Engine.Seconds(1f);
		Assert.NotEqual(turned, platform.rotation);
		Play.NoExceptions();
	}

	[Fact]
	public void LevelTenBoxesBrokenStayGoneOnReplay()
	{
		Open(10);
		// A broken box is marked "alindi0" in its pref and stays gone after a reload.
		Shoot(Go("kutu1"));
		Assert.Null(Go("kutu1"));
		Assert.Equal("alindi0", PlayerPrefs.GetString("s10kutu1"));
		Assert.Equal("", PlayerPrefs.GetString("s10kutu2"));
		Application.LoadLevel("seviye10");
		Engine.Frames(2);
		Assert.Null(Go("kutu1"));
		// The box left whole is back; broken, it is marked too.
		Assert.NotNull(Go("kutu2"));
		// Once "kutu2" is also broken, it is marked the same way and "gizliodul" is present.
		Shoot(Go("kutu2"));
		Assert.Equal("alindi0", PlayerPrefs.GetString("s10kutu2"));
		Assert.NotNull(Go("gizliodul"));
		Play.NoExceptions();
	}
}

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
	static void Shoot(GameObject target)
	{
		Scenes.Press(Go("bombbt"));
		Scenes.Release(Go("bombbt"));
		Engine.Frames(1);
		Engine.SendTo(Go("roket(Clone)"), "OnCollisionEnter", new Collision(target.GetComponent<Collider>()));
		Engine.Seconds(2.6f);
	}

	static void Destroy(string body)
	{
		while (Go(body) != null && Go(body).GetComponent<canjs>().can >= 1f) Shoot(Go(body));
	}

	[Fact]
	public void TurretFiresAtTankInReachAndFallsToRocketsCounted()
	{
		Open(1);
		Assert.Equal("1", Go("kulesayi").GetComponent<UnityEngine.UI.Text>().text);
		Engine.SendTo(Go("kule"), "OnTriggerStay", Tank);
		Engine.Frames(2);
		GameObject shell = Go("kuleates(Clone)");
		Assert.Equal(Atesdurum.Yesil, shell.GetComponent<kuleatesjs>().state);
		Assert.True(shell.transform.Find("yesilholo").gameObject.activeSelf);
		Engine.SendTo(shell, "OnCollisionEnter", new Collision(Tank));
		Assert.Equal(140f, TankHealth.can);
		Assert.True(shell.transform.Find("patlama").gameObject.activeSelf);

		Shoot(Go("kulegovde"));
		Assert.Equal(100f - 78f, Go("kulegovde").GetComponent<canjs>().can);
		Assert.Equal(22f * 0.35f / 100f, Go("dolu").transform.localScale.x, 3);
		Shoot(Go("kulegovde"));
		Assert.Equal(1, merkezbilgi.yokedilenkule);
		Assert.Equal("0", Go("kulesayi").GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal(1f, PlayerPrefs.GetFloat("istyikilankule"));
		Engine.Seconds(1.1f);
		Assert.Null(Go("kule"));
		Assert.DoesNotContain(Engine.log, l => l.StartsWith("Exception"));
	}

	[Theory, InlineData(true), InlineData(false)]
	public void EnemyTankThatSeesThePlayerOrIsHitDrivesAtItAndFires(bool drive)
	{
		Open(1);
		GameObject enemy = Go("dusmantank");
		if (drive)
		{
			Engine.SendTo(Go("yerdurum"), "OnTriggerStay", GameObject.FindGameObjectWithTag("yer").GetComponent<Collider>());
			Scenes.Press(Go("yukaribt"));
			Engine.Seconds(0.3f);
			Scenes.Release(Go("yukaribt"));
		}
		else Shoot(Go("govde"));
		Engine.Seconds(0.5f);
		Assert.True(Vector3.Distance(enemy.GetComponent<NavMeshAgent>().destination, Go("player").transform.position) < 0.5f);
		Assert.True(enemy.transform.position.x > -11f);
		GameObject rocket = Go("roket(Clone)");
		Assert.Equal(Scenes.EnemyLayer, rocket.layer);
		Assert.Same(enemy, rocket.GetComponent<rocketjs>().kaynakGO);
		Engine.SendTo(rocket, "OnCollisionEnter", new Collision(Tank));
		Assert.Equal(200f - 50f * rocketjs.guckatsayi, TankHealth.can);
	}

	[Fact]
	public void PatrolDrivesRoundItsWaypoints()
	{
		Open(1);
		Transform patrol = Go("devriye").transform;
		float farthest = 0f;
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
		Engine.SendTo(launcher, "OnTriggerEnter", Tank);
		Engine.SendTo(launcher, "OnTriggerStay", Tank);
		Engine.Seconds(0.4f);
		Assert.Same(launcher, Go("roket(Clone)").GetComponent<rocketjs>().kaynakGO);
		Engine.SendTo(Go("roket(Clone)"), "OnCollisionEnter", new Collision(Tank));
		Assert.Equal(180f, TankHealth.can);
		Engine.Seconds(2.6f);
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
		Engine.SendTo(Go("lazerisin"), "OnTriggerEnter", Tank);
		Assert.Equal(130f, TankHealth.can);
		Engine.SendTo(Go("alev"), "OnTriggerStay", Tank);
		Engine.SendTo(Go("alev"), "OnTriggerStay", Tank);
		Assert.Equal(120f, TankHealth.can);

		Engine.SendTo(Go("altsinir"), "OnCollisionEnter", new Collision(Tank));
		Engine.Seconds(2.1f);
		Assert.True(Go("basarisiz").activeSelf);
		Assert.DoesNotContain(Engine.log, l => l.StartsWith("Exception"));
	}
}

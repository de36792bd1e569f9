using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The multiplayer arena: this client against the other player, whom the tests stand in
/// for through the network stand-in's remote player, its tank's copy and the streams it sends.</summary>
public class ArenaTests
{
	/// <summary>
	/// Both fields are static and set only by Arrives, so a helper that reads them needs Arrives to
	/// have run in the same test; a second Arrives overwrites them.
	/// </summary>
	static PhotonPlayer other;
	static GameObject copy;

	/// <summary>From the first launch through the Menu's multiplayer button and the loading screen
	/// into the arena, before its first frame; the loadout is what the Menu would have saved.</summary>
	static void EnterArena(string loadout = "")
	{
		Scenes.Reset();
		Application.LoadLevel(0);
		Assert.True(Play.Until("Menu"));
		// The loadout is written only once the Menu is up, and FromMenu follows right after, so it
		// is in place when the arena loads; the default empty string gives no skill.
		PlayerPrefs.SetString("ozelleikbir", loadout);
		FromMenu();
	}

	/// <summary>
	/// The second match in the leaving-or-destroyed test also enters the arena through here,
	/// reaching the Menu from a finished match rather than through EnterArena.
	/// </summary>
	static void FromMenu()
	{
		GameObject.Find("multiplayerbt").SendMessage("yuklefn");
		Assert.True(Play.Until("yukle"));
		Engine.Seconds(1.5f);
		GameObject.Find("yukleme").SendMessage("baslafn");
		Assert.True(Play.Until(Scenes.Arena));
	}

	/// <summary>In the arena as "Player1", with the other player arrived, its tank's copy named and
	/// at full health, and the own tank on the ground.</summary>
	static GameObject Match(string loadout = "")
	{
		EnterArena(loadout);
		return Arrives();
	}

	static GameObject Arrives()
	{
		// In the first test, the room exists 0.8 seconds after the first frame and the player is
		// named 0.6 seconds later, so 1.5 seconds leaves both in place before the other player is
		// added.
		Engine.Seconds(1.5f);
		other = PhotonNetwork.AddRemotePlayer("Player2");
		// The copy stands at z = 20, facing the own tank, which the first test finds at z = -20.
		copy = PhotonNetwork.InstantiateRemote("MPPlayerPRE", new Vector3(0f, 0f, 20f), Quaternion.identity, other);
		// The root stream gives the name, then a float and a bool; the streaming test shows the
		// float becoming the copy's AudioSource pitch and the bool whether it plays.
		copy.GetComponent<PhotonView>().Receive("Player2tnk", 1f, false);
		// Its first stream can come before the copy's Start.
		Body(copy).GetComponent<PhotonView>().Receive(520f, 520f, "Rakip");
		Engine.Frames(1);
		GameObject tank = GameObject.Find("Player1tnk");
		// The stub physics delivers no contacts, so the ground's trigger contact is sent by hand
		// to the own tank's yerdurum child, and 0.6 seconds then pass with it.
		Engine.SendTo(tank.transform.Find("yerdurum").gameObject, "OnTriggerStay", GameObject.Find("yer").GetComponent<Collider>());
		Engine.Seconds(0.6f);
		return tank;
	}

	/// <summary>
	/// Body, Hull and Health all reach the child Tank1, which carries the hull's BoxCollider and
	/// the canCS health, on either tank.
	/// </summary>
	static GameObject Body(GameObject tank) { return tank.transform.Find("Tank1").gameObject; }
	static Collider Hull(GameObject tank) { return Body(tank).GetComponent<BoxCollider>(); }
	static canCS Health(GameObject tank) { return Body(tank).GetComponent<canCS>(); }

	/// <summary>A network object of the other player's, as this client receives it with its first stream.</summary>
	static GameObject Theirs(string prefab, Vector3 at, params object[] stream)
	{
		// The object is owned by other and receives its first stream before any frame passes.
		GameObject g = PhotonNetwork.InstantiateRemote(prefab, at, Quaternion.identity, other);
		g.GetComponent<PhotonView>().Receive(stream);
		return g;
	}

	/// <summary>
	/// The rocket's stream holds its power first; the tests read the damage back, for example power
	/// 200 takes own health from 520 to 320.
	/// </summary>
	static GameObject TheirRocket(float power) { return Theirs("MroketPRE", copy.transform.position, power, 9, "roketPlayer2", "Player2tnk", 1f); }

	/// <summary>
	/// C#'s % keeps the sign of the dividend, so both ends are wrapped into -180..180: turning from
	/// 350 to 10 gives (10 - 350) % 360 = -340, plus 360 = 20.
	/// </summary>
	static float Turned(float from, float to)
	{
		float d = (to - from) % 360f;
		return d > 180f ? d - 360f : d < -180f ? d + 360f : d;
	}


	[Fact]
	public void EnteringTheArenaCreatesTheRoomWaitsForTheOtherPlayerThenStartsTheClock()
	{
		EnterArena();
		Engine.Frames(1);
		Assert.True(PhotonNetwork.connectedToServer);
		Engine.Seconds(0.8f);
		Assert.Equal("mtw1", PhotonNetwork.room.name);
		Assert.True(PhotonNetwork.isMasterClient);
		GameObject wait = GameObject.Find("beklemeekran");
		Assert.EndsWith("\nMultiplayer", Play.Find<Text>("baslik").text);
		Assert.Equal("Waiting other player.", Play.Find<Text>("bekleniyor").text);
		GameObject tank = GameObject.Find("Player1tnk");
		Assert.Equal(new Vector3(0f, 0f, -20f), tank.transform.position);
		Engine.Seconds(0.6f);
		Assert.Equal("Player1", PhotonNetwork.playerName);
		Assert.Equal("Player1", GameObject.FindGameObjectWithTag("mpplayerad").name);
		Assert.False(tank.GetComponent<tankCS>().enabled);
		Assert.False(tank.GetComponent<GirisPlayerkontrolCS>().enabled);

		// Only this arrival closes the waiting screen and enables both tank scripts, which the
		// checks just before it find disabled.
		PhotonNetwork.AddRemotePlayer("Player2");
		Assert.False(wait.activeSelf);
		Assert.True(tank.GetComponent<tankCS>().enabled);
		Assert.True(tank.GetComponent<GirisPlayerkontrolCS>().enabled);
		Assert.NotNull(GameObject.Find("muzik"));
		Engine.Seconds(1.2f);
		Assert.Equal("0:02", Play.Find<Text>("zaman").text);
		Play.NoExceptions();
	}

	/// <summary>
	/// With one player waiting in mtw1, this client joins it as Player2tnk at z = 20. If a late
	/// joiner fills mtw1 after the room list was read, it leaves as third and makes mtw2 as
	/// Player1tnk at z = -20. With 19 others online it gives up, disconnected, with no tank.
	/// </summary>
	[Theory]
	[InlineData(1, 0, 0, "mtw1", "mtw1", "Player2tnk", 20f)]
	[InlineData(1, 1, 0, null, "mtw2", "Player1tnk", -20f)]
	[InlineData(0, 0, 19, null, null, null, 0f)]
	public void MatchmakingJoinsAOnePlayerRoomLeavesAsThirdAndGivesUpPastNineteenOnline(int waiting, int joinedSinceTheList, int online, string first, string room, string tank, float z)
	{
		EnterArena();
		for (int i = 0; i < waiting; i++) PhotonNetwork.AddRemotePlayer("waiting" + i, "mtw1");
		for (int i = 0; i < online; i++) PhotonNetwork.AddRemotePlayer("online" + i);
		// This frame is when the room list is read; players added after it count only as late
		// joiners.
		Engine.Frames(1);
		for (int i = 0; i < joinedSinceTheList; i++) PhotonNetwork.AddRemotePlayer("late" + i, "mtw1");
		// After 0.8 seconds the first room has been joined; the next 2 seconds let a full room be
		// left and a new one made.
		Engine.Seconds(0.8f);
		Assert.Equal(first, PhotonNetwork.room?.name);
		Engine.Seconds(2f);
		Assert.Equal(room, PhotonNetwork.room?.name);
		Assert.Equal(room != null, PhotonNetwork.connectedToServer);
		Assert.Equal(room == null, Play.Find<Text>("durum").text == "En yüksek oyuncu sayısına ulaşıldı.");
		GameObject spawned = GameObject.FindGameObjectWithTag("Player");
		Assert.Equal(tank, spawned?.name);
		if (spawned != null) Assert.Equal(z, spawned.transform.position.z);
		// The joiner's waiting screen closed at once, and its music is on.
		Assert.Equal(tank == "Player2tnk", GameObject.Find("muzik") != null);
		Play.NoExceptions();
	}

	[Theory]
	[InlineData("beklememenubt", "Click")]
	[InlineData("menubt", "baglantiyikes", "yuklefn")]
	public void LeavingButtonsDisconnectAndGoBackToTheMenu(string button, params string[] handlers)
	{
		EnterArena();
		Engine.Seconds(1.5f);
		Assert.NotNull(PhotonNetwork.room);
		// The Menu button is in the pause menu; in a match, the pause stops only the own tank.
		if (button == "menubt")
		{
			PhotonNetwork.AddRemotePlayer("Player2");
			GameObject.Find("durdurbt").SendMessage("durudurfn");
			Assert.False(GameObject.Find("Player1tnk").GetComponent<tankCS>().enabled);
			Assert.Null(GameObject.Find("kontrol"));
			Assert.NotNull(GameObject.Find("durdurmenu"));
			Assert.Equal(0.85f, Time.timeScale);
		}
		GameObject b = GameObject.Find(button);
		// The handlers are sent in the listed order: the pause menu's button gets baglantiyikes
		// before yuklefn, while the waiting screen's button gets Click alone.
		foreach (string handler in handlers) b.SendMessage(handler);
		Assert.False(PhotonNetwork.connectedToServer);
		Assert.Null(PhotonNetwork.room);
		Assert.True(Play.Until("yukle", 1f));
		Assert.True(Play.Until("Menu", 3f));
		Play.NoExceptions();
	}

	[Fact]
	public void OpeningTheMenuClosesAConnectionLeftOpen()
	{
		EnterArena();
		Engine.Seconds(1.5f);
		// The Menu is loaded directly here, with no button handler, and the connection and room
		// are still gone.
		Application.LoadLevel("Menu");
		Assert.False(PhotonNetwork.connectedToServer);
		Assert.Null(PhotonNetwork.room);
	}

	[Fact]
	public void OwnTankDrivesByKeysAndButtonsAndItsRocketHurtsTheOtherTank()
	{
		GameObject tank = Match();
		Vector3 start = tank.transform.position;
		Input.SetAxis("Vertical", 1f);
		Engine.Seconds(0.5f);
		Input.SetAxis("Vertical", 0f);
		Assert.True(Vector3.Distance(start, tank.transform.position) > 2f);
		Vector3 keys = tank.transform.position;
		GameObject drive = GameObject.Find("asagibt");
		Scenes.Press(drive);
		Engine.Seconds(0.5f);
		Scenes.Release(drive);
		Assert.True(Vector3.Distance(keys, tank.transform.position) > 1f);
		float heading = tank.transform.eulerAngles.y;
		Scenes.Press(GameObject.Find("solabt"));
		Engine.Seconds(0.5f);
		Scenes.Release(GameObject.Find("solabt"));
		// Half a second on solabt turns the tank 15 to 20 degrees to the negative side, and the
		// same time on sagabt brings it back within a degree, so both buttons turn at the same
		// rate.
		Assert.InRange(Turned(heading, tank.transform.eulerAngles.y), -20f, -15f);
		Scenes.Press(GameObject.Find("sagabt"));
		Engine.Seconds(0.5f);
		Scenes.Release(GameObject.Find("sagabt"));
		Assert.InRange(Turned(heading, tank.transform.eulerAngles.y), -1f, 1f);

		GameObject fire = GameObject.Find("bombbt");
		Scenes.Press(fire);
		Assert.NotNull(GameObject.Find("bomba"));
		// Holding fire for 3.6 seconds makes birbucukkat appear and sets bessaniyekat to 1.5; the
		// rocket appears only after the release and two frames.
		Engine.Seconds(3.6f);
		Assert.NotNull(GameObject.Find("birbucukkat"));
		Assert.Equal(1.5f, tank.GetComponent<tankCS>().bessaniyekat);
		Scenes.Release(fire);
		Engine.Frames(2);
		GameObject rocket = GameObject.Find("roketPlayer1");
		Assert.True(rocket.GetComponent<PhotonView>().isMine);
		Assert.Equal(39f, PlayerPrefs.GetFloat("roketbtbecerisayi"));
		Engine.SendTo(rocket, "OnCollisionEnter", new Collision(Hull(copy)));
		// The hit lowers the copy's health at once, from 520 to 502; the bars catch up only after
		// the next frame.
		Assert.Equal(502f, Health(copy).can);
		Engine.Frames(1);
		Assert.Equal(502f / 520f, copy.GetComponentInChildren<MPplayerHealtCS>().image.fillAmount);
		Assert.Equal(502f / 520f, Play.Find<Image>("gostergesol").fillAmount);
		Assert.Equal("Rakip", Play.Find<Text>("dusmanisim").text);
		// The own bar stays full, and the own tank's overhead health image is hidden, while the
		// copy's shows 502/520.
		Assert.Equal(1f, Play.Find<Image>("saglikbar").fillAmount);
		Assert.False(tank.GetComponentInChildren<MPplayerHealtCS>().image.enabled);
		Play.NoExceptions();
	}

	[Theory]
	[InlineData("testerebt", "testere", "OnTriggerStay", 485f, 0f)]
	[InlineData("mayinbt", "MPmayinPRE(Clone)", "OnCollisionEnter", 488f, 0f)]
	[InlineData("hizlivurbt", "hizlivurus", "OnTriggerEnter", 475f, 0f)]
	[InlineData("hortumbt", "MPHortumPRE(Clone)", "OnTriggerStay", 520f, 20f)]
	public void SkillButtonsSpendAChargeAndTheirPartHitsTheOtherTank(string skill, string part, string contact, float health, float turn)
	{
		Match(skill);
		float heading = copy.transform.eulerAngles.y;
		GameObject.Find(skill).SendMessage("OnClick");
		Assert.Equal(0f, PlayerPrefs.GetFloat(skill + "becerisayi"));
		Engine.Frames(2);
		GameObject hit = GameObject.Find(part);
		Assert.True(hit.GetComponent<PhotonView>().isMine);
		// A collision contact gets a Collision that wraps the copy's hull; trigger contacts get
		// the hull Collider itself.
		Engine.SendTo(hit, contact, contact == "OnCollisionEnter" ? new Collision(Hull(copy)) : (object)Hull(copy));
		Assert.Equal(health, Health(copy).can);
		Assert.Equal(turn, Turned(heading, copy.transform.eulerAngles.y), 3);
		Engine.Seconds(1f);
		Play.NoExceptions();
	}

	[Fact]
	public void ShieldsStopTheOtherPlayersRocketsAndTheMirrorSendsOneBack()
	{
		GameObject tank = Match("savunmabt");
		// With the shield off, no step asks the network to remove a shield that isn't there.
		Assert.DoesNotContain(Engine.log, l => l.Contains("nothing to destroy"));
		Collider hull = Hull(tank);
		GameObject button = GameObject.Find("savunmabt");
		// While the button is held, the shield is spawned under a name ending in Player1, and the
		// own shield value drops below maxshield.
		Scenes.Press(button);
		Engine.Seconds(1f);
		GameObject shield = GameObject.Find("MPProtectPRE(Clone)Player1");
		Assert.True(shield.GetComponent<PhotonView>().isMine);
		tankCS own = tank.GetComponent<tankCS>();
		Assert.True(own.shield < own.maxshield);
		GameObject rocket = TheirRocket(50f);
		// A rocket from the other player entering the shield turns on its duman child.
		Engine.SendTo(shield, "OnTriggerEnter", rocket.GetComponent<Collider>());
		Assert.True(rocket.transform.Find("duman").gameObject.activeSelf);
		Scenes.Release(button);
		Engine.Frames(2);
		Assert.Null(GameObject.Find("MPProtectPRE(Clone)Player1"));

		// Four seconds on, kalkanpaket refills the shield to maxshield.
		Engine.Seconds(4f);
		Engine.SendTo(GameObject.Find("kalkanpaket"), "OnTriggerEnter", hull);
		Assert.Equal(own.maxshield, own.shield);
		Engine.SendTo(GameObject.Find("surelidefanspaket"), "OnTriggerEnter", hull);
		Engine.SendTo(GameObject.Find("aynalapaket"), "OnTriggerEnter", hull);
		Engine.Frames(2);
		Assert.True(GameObject.Find("MPsurelidefans1Player1tnk").GetComponent<PhotonView>().isMine);
		GameObject mirror = GameObject.Find("protectaynalaPlayer1tnk");
		Assert.Equal(tank.transform.position.x, mirror.transform.position.x);
		// The mirror sends the 50-power rocket back to the copy: its health goes from 520 to 470.
		Engine.SendTo(mirror, "OnTriggerEnter", TheirRocket(50f).GetComponent<Collider>());
		Assert.Equal(470f, Health(copy).can);
		Engine.Seconds(1.5f);
		Assert.Null(GameObject.Find("aynalayeri"));
		Play.NoExceptions();
	}

	[Fact]
	public void PacksAndPointsGoToTheTankThatTakesThemAndTheBarrelsGasHurts()
	{
		GameObject tank = Match();
		Collider hull = Hull(tank);
		canCS health = Health(tank);
		// A 200-power rocket takes own health from 520 to 320, and canpaket then adds 150, up to
		// 470.
		Engine.SendTo(TheirRocket(200f), "OnCollisionEnter", new Collision(hull));
		Assert.Equal(320f, health.can);
		Engine.Seconds(4.5f);
		Engine.SendTo(GameObject.Find("canpaket"), "OnTriggerEnter", hull);
		Assert.Equal(470f, health.can);
		Assert.True(tank.transform.Find("canartisik").gameObject.activeSelf);
		// The other player's tank gets nothing here, and the own tank takes it once.
		foreach (Collider c in new[] { Hull(copy), hull, hull }) Engine.SendTo(GameObject.Find("roketpaket"), "OnTriggerEnter", c);
		Assert.Equal(60f, PlayerPrefs.GetFloat("roketbtbecerisayi"));
		Engine.SendTo(GameObject.Find("ikikatpaket"), "OnTriggerEnter", hull);
		Assert.Equal(2f, tank.GetComponent<tankCS>().vuruskatlar);
		GameObject point = GameObject.Find("puan");
		Engine.SendTo(point, "OnTriggerEnter", hull);
		Assert.True(point.GetComponent<AudioSource>().isPlaying);
		Engine.Frames(1);
		Assert.Equal("50", Play.Find<Text>("score").text);
		Assert.Equal(7250f, tank.GetComponent<tankCS>().scmc);
		Assert.True(GameObject.Find("canpaket").GetComponent<healtPackCS>().alindi);
		// 1.5 seconds after they are taken, the taken packs are gone, and two puan objects are
		// still present.
		Engine.Seconds(1.5f);
		Assert.Null(GameObject.Find("canpaket"));
		Assert.Null(GameObject.Find("roketpaket"));
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Untagged").Count(g => g.name == "puan"));

		// Only the release of the fire button is needed to launch a rocket here; it was never
		// pressed.
		Scenes.Release(GameObject.Find("bombbt"));
		Engine.Frames(2);
		GameObject barrel = GameObject.Find("varil");
		Engine.SendTo(GameObject.Find("roketPlayer1"), "OnCollisionEnter", new Collision(barrel.GetComponent<Collider>()));
		Engine.Seconds(1.5f);
		Engine.SendTo(GameObject.Find("varilduman"), "OnTriggerEnter", hull);
		// The barrel's gas takes 20 health, from 470 to 450, and the barrel is gone 3.5 seconds
		// later.
		Assert.Equal(450f, health.can);
		Engine.Seconds(3.5f);
		Assert.Null(GameObject.Find("varil"));
		// Double damage again, once the first one's icon has drained, shows the icon again.
		Engine.Seconds(18f);
		tank.GetComponent<tankCS>().kattetikle();
		Assert.True(Play.Find<Image>("ikikatsimge").enabled);
		Play.NoExceptions();
	}

	[Fact]
	public void OwnViewsWriteTheirStateAndTheOtherPlayersCopiesApplyWhatTheyReceive()
	{
		GameObject tank = Match();
		// The own views' last written streams: the root sends name, pitch 1 and not playing; the
		// body sends health, maximum and an empty name; canyeri sends -1.
		Assert.Equal(new object[] { "Player1tnk", 1f, false }, tank.GetComponent<PhotonView>().lastSent.written.ToArray());
		Assert.Equal(new object[] { 520f, 520f, "" }, Body(tank).GetComponent<PhotonView>().lastSent.written.ToArray());
		Assert.Equal(new object[] { -1 }, GameObject.Find("canyeri").GetComponent<PhotonView>().lastSent.written.ToArray());

		Assert.Equal("Player2tnk", copy.name);
		copy.GetComponent<PhotonView>().Receive("Player2tnk", 1.2f, true);
		Assert.Equal(1.2f, copy.GetComponent<AudioSource>().pitch);
		Assert.True(copy.GetComponent<AudioSource>().isPlaying);
		GameObject mine = Theirs("MPmayinPRE", tank.transform.position, "Player2tnk", 90f, 32f, 1f, false);
		// The mine's stream carries 32, and its hit takes own health from 520 to 488, a drop of
		// 32.
		Engine.SendTo(mine, "OnCollisionEnter", new Collision(Hull(tank)));
		Assert.Equal(488f, Health(tank).can);
		Engine.Frames(1);
		Assert.Equal(488f / 520f, Play.Find<Image>("saglikbar").fillAmount, 4);
		float heading = tank.transform.eulerAngles.y;
		Engine.SendTo(Theirs("MPHortumPRE", tank.transform.position, "MPHortumPRE(Clone)", "Player2tnk"), "OnTriggerStay", Hull(tank));
		Assert.Equal(20f, Turned(heading, tank.transform.eulerAngles.y), 3);
		Body(copy).GetComponent<PhotonView>().Receive(156f, 520f, "Rakip");
		Engine.Frames(1);
		// The copy's body stream of 156 out of 520 shows as 156 / 520 = 0.3 on gostergesag.
		Assert.Equal(0.3f, Play.Find<Image>("gostergesag").fillAmount, 4);
		Engine.Seconds(1f);
		Play.NoExceptions();
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void TheOtherPlayerLeavingOrItsTankDestroyedWinsOwnHealthTheirMaximumAndTheScore(bool leaves)
	{
		GameObject tank = Match();
		// The rocket takes own health from 520 to 420, and puan adds 50 points.
		Engine.SendTo(TheirRocket(100f), "OnCollisionEnter", new Collision(Hull(tank)));
		Engine.SendTo(GameObject.Find("puan"), "OnTriggerEnter", Hull(tank));
		Engine.Seconds(1.5f);
		if (leaves) PhotonNetwork.RemoveRemotePlayer(other);
		else
		{
			// The destroyed case sends health 0 in the copy's body stream, then the oyunbitirfn
			// RPC on merkez.
			Body(copy).GetComponent<PhotonView>().Receive(0f, 520f, "Rakip");
			GameObject.Find("merkez").GetComponent<PhotonView>().ReceiveRPC("oyunbitirfn");
		}
		// The score before the match is 2000; the win adds own health 420, their maximum 520 and
		// the 50 points. The result screen's total, 990, counts only what was added.
		Assert.Equal(2000f + 420f + 520f + 50f, PlayerPrefs.GetFloat("playerpuan"));
		Assert.False(PhotonNetwork.connectedToServer);
		Assert.NotNull(GameObject.Find("basarili"));
		Assert.Null(GameObject.Find("kontrol"));
		Assert.Null(GameObject.Find("Display"));
		// The volume is 0 on the result screen and is back at 1 one frame after the Menu loads.
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("420", Play.Find<Text>("sonuccan").text);
		Assert.Equal("990", Play.Find<Text>("sonuctoplam").text);
		Assert.Equal("HEALT:", Play.Find<Text>("canyazi").text);
		Assert.Equal("COLLECTED POıNTS:", Play.Find<Text>("puanyazi").text);
		Assert.Equal("STATISTIC", Play.Find<Text>("istatistikbaslik").text);
		Play.NoExceptions();
		GameObject.Find("bitismenubt").SendMessage("Click");
		Assert.True(Play.Until("Menu", 3f));
		Engine.Frames(1);
		Assert.Equal(1f, AudioListener.volume);

		// A second match in the same session drives, and its win adds own health and their maximum.
		PhotonNetwork.RemoveRemotePlayer(other);
		FromMenu();
		tank = Arrives();
		Vector3 start = tank.transform.position;
		Scenes.Press(GameObject.Find("asagibt"));
		Engine.Seconds(0.5f);
		Assert.True(Vector3.Distance(start, tank.transform.position) > 1f);
		PhotonNetwork.RemoveRemotePlayer(other);
		Assert.NotNull(GameObject.Find("basarili"));
		// The second win, at full health and with no points, adds 520 + 520 to the 2990.
		Assert.Equal(2990f + 520f + 520f, PlayerPrefs.GetFloat("playerpuan"));
		Play.NoExceptions();
	}

	[Theory]
	[InlineData(2000f, 1500f, false)]
	[InlineData(300f, 0f, true)]
	public void OwnTankDestroyedLosesFiveHundredPointsNeverBelowZero(float points, float left, bool destroyed)
	{
		GameObject tank = Match();
		PlayerPrefs.SetFloat("playerpuan", points);
		// The health script's own default: a destroyed part is removed.
		Health(tank).yoketdurum = destroyed;
		// A 520-power rocket takes all 520 health.
		Engine.SendTo(TheirRocket(520f), "OnCollisionEnter", new Collision(Hull(tank)));
		Engine.Seconds(4.5f);
		Assert.Null(GameObject.Find("Player1tnk"));
		// The own tank is gone 4.5 seconds after the hit, and the basarisiz screen appears only
		// within the next 2.5 seconds.
		Assert.Null(GameObject.Find("basarisiz"));
		Engine.Seconds(2.5f);
		Assert.NotNull(GameObject.Find("basarisiz"));
		Assert.Equal(left, PlayerPrefs.GetFloat("playerpuan"));
		Assert.False(PhotonNetwork.connectedToServer);
		Assert.Equal("-500", Play.Find<Text>("sonuckayip").text);
		Assert.Equal("When it loses game 500 points is reduced.", Play.Find<Text>("bilgiyazi").text);
		Play.NoExceptions();
	}
}

/*
 * Runs one networked player tank. Start reads the stored tank choice and upgrade levels, picks the
 * tank body and derives its stats, and finds the scene objects it needs by tag. Only the owning
 * client gives health and a name to the canCS component on tango. Each physics step, FixedUpdate
 * reads joystick values that UI objects expose through their names, then steers and pushes the
 * rigidbody. It also consumes one-shot flags (speedattsw, testeresw, mayinsw, hortumsw and the
 * bomb button) to spawn networked skill objects. Copies owned by other clients disable this script
 * in tankgoruntulefn, so that per-step logic does not run for them.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms;
using System;
using UnityEngine.UI;
using Photon;
public class tankCS : Photon.MonoBehaviour {

	public bool yeredeg = false;
	/// <summary>
	/// The integer overload of Random.Range excludes its upper bound, so the suffix runs from 0 to
	/// 599.
	/// </summary>
	public string tankAd= "player" + UnityEngine.Random.Range(0,600);
	public GameObject canartisikGO;
	public  ArrayList beceritanktaglar;
	public GameObject tankyon;
	public bool hareketengelle;
	public GameObject tankgorunumGO;
	public GameObject takipkameraGO;	
	public float enfazlax;
	public GameObject joyxGO;
	public GameObject joyyGO;
	public float joyxfloat;
	public float joyyfloat;
	public GameObject sw;
	public float Radians;
	public float Degrees;
	public GameObject playerses;
	public bool multiplayerSW;
	public GameObject nesneolusturmaGO;

	public GameObject tankpaletsol;
	public GameObject tankpaletsag;
	
	/// <summary>
	/// Track values written in FixedUpdate: the rounded joystick y integer-divided by 7 while
	/// driving, or plus and minus 0.2 while turning.
	/// </summary>
	public float paletsolbilgi;
	public float paletsagbilgi;
	public float bessaniyekat = 1f;
	/// <summary>
	/// FixedUpdate scales the rigidbody velocity back to this magnitude whenever it is exceeded.
	/// </summary>
	public float maxSpeed = 8;
	/// <summary>
	/// Static, so every tankCS instance shares one PlayerPrefs key prefix. testyazdirfn sets it
	/// from the local tank choice, and Start needs it set before deriving stats.
	/// </summary>
	static string tanktag1;
	/// <summary>
	/// True once the joystick gives nonzero input and false after a release; it decides whether
	/// playerses is renamed "dur" or "devam".
	/// </summary>
	public bool hareketsw = false;
	/// <summary>
	/// While true, FixedUpdate skips the joystick release and reset branch.
	/// </summary>
	public bool tuskontrol = false;
	private AudioClip tankhareketses;
	public GameObject mayinyazi;
	public GameObject mayinyazist;
	/// <summary>
	/// Saw damage derived in Start; with tank choice 0 and saw level 2 it is 35 * 1 * (2 + 1 + 1) =
	/// 140.
	/// </summary>
	public float tessterehasar;
	
	public GameObject tango;
	public MeshCollider tankmesh;

	public GameObject tankGO2;
	public MeshCollider tank2mesh;
	public GameObject tank2zirhGO;
	public Transform tank3Prefab;
	public Transform tank3bilgi;

	public GameObject sariok;

	public Rigidbody rocketPrefab;
	public Transform HortumPrefab;
	public Transform MayinPrefab;
	public Transform barrelEnd;
	public float maxhealt;
	public float maxshield;
	/// <summary>
	/// Drains by 0.15 per physics step while protectsw is set, regains 0.01 per step otherwise, and
	/// is clamped to 0..maxshield each step.
	/// </summary>
	public float shield;
	/// <summary>
	/// Multiplier handed to every spawned skill and the saw; Start and katsayisifirla both put it
	/// back to 1.
	/// </summary>
	public float vuruskatlar;
	public GameObject katlivurmaGO;
	/// <summary>
	/// The follow camera's yaw, added to the turn target so steering is relative to the camera.
	/// </summary>
	public float eklesayi=0;
	public GameObject testere;
	public bool testeresw;
	public bool hortumsw;
	public bool mayinsw;
	public bool speedattsw;

	public GameObject cmgo;
	public GameObject hizlivurusGO;
	public float hizlivurushasar;
	public bool protectsw;
	public GameObject protectGO;
	public Collider protectgost;
	public GameObject donenbolum;
	public float siradakidonus;
	float tankhiz;

	public float scoresayi;
	public float scmc;
	public UnityEngine.UI.Text scoretextm;
	public float vurmasayi;

	/// <summary>
	/// Runs from Start after tankgoruntulefn. It ends by choosing tanktag1, which Start's stat
	/// formulas then read.
	/// </summary>
	private void testyazdirfn(){
		
		// Only a tank that is both on the master client and owned here stays off layer 20.
		if(!PhotonNetwork.isMasterClient || !photonView.isMine){
			tango.layer=20;
			this.gameObject.layer= 20;
		}
		tankyon=GameObject.FindGameObjectWithTag("mpplayeryon").gameObject;	
		Debug.Log ("iLK PUAN:" + PlayerPrefs.GetFloat ("playerpuan"));
		
		
		QualitySettings.SetQualityLevel (2);
		QualitySettings.vSyncCount = 1;
		Application.targetFrameRate = 50;
		
		// FindGameObjectWithTag returns only active objects, so the spark objects are handed to
		// the saw and switched on while still active, and only then deactivated.
		testere.GetComponent<deneme11>().sp=GameObject.FindGameObjectWithTag("MPkivilcim1");
		testere.GetComponent<deneme11>().spc=GameObject.FindGameObjectWithTag("MPkivilcim2");
		GameObject.FindGameObjectWithTag("MPkivilcim1").gameObject.GetComponent<AudioSource>().enabled=true;
		GameObject.FindGameObjectWithTag("MPkivilcim1").gameObject.GetComponent<ParticleRenderer>().enabled=true;
		GameObject.FindGameObjectWithTag("MPkivilcim2").gameObject.GetComponent<AudioSource>().enabled=true;
		GameObject.FindGameObjectWithTag("MPkivilcim2").gameObject.GetComponent<ParticleRenderer>().enabled=true;
		GameObject.FindGameObjectWithTag("MPkivilcim2").gameObject.SetActive(false);
		GameObject.FindGameObjectWithTag("MPkivilcim1").gameObject.SetActive(false);
		Debug.Log ("CAN=" + PlayerPrefs.GetFloat ("sectanksayican"));
		Debug.Log ("HıZ=" + PlayerPrefs.GetFloat ("sectanksayihiz"));
		Debug.Log ("TANK:" + PlayerPrefs.GetFloat (tanktag1 + "roketbtsayi"));
		Debug.Log ("ROKET:" + PlayerPrefs.GetFloat (tanktag1 + "roketbtsayi"));
		Debug.Log ("TESTERE HASAR====" + tessterehasar + "GELiŞTiRME:" + PlayerPrefs.GetFloat (tanktag1 + "testerebtsayi"));

		tank2mesh=tankGO2.GetComponent<MeshCollider>();

		Debug.Log("SHiELD MAX:"+  maxshield + "GELiŞTiRME:" + PlayerPrefs.GetFloat (tanktag1+"savunmabtsayi"));
		Debug.Log("HıZLı VUR HASAR:::"+ hizlivurushasar + "GELiŞTiRME:" + PlayerPrefs.GetFloat (tanktag1+"hizlivurbtsayi"));
		

		// These layer rules are global to the physics scene, not tied to this tank, so calling
		// them again for another tank changes nothing.
		Physics.IgnoreLayerCollision (0, 10);
		Physics.IgnoreLayerCollision (10, 8);
		Physics.IgnoreLayerCollision (10, 10);
		Physics.IgnoreLayerCollision (15, 8);
		Physics.IgnoreLayerCollision (15, 9);
		
		Debug.Log ("VURMASAYi:::" + vurmasayi);
		
		// Choice 0 gives an empty prefix, so keys read as "testerebtsayi"; choice 1 gives
		// "tank2testerebtsayi". Any other value leaves the previous prefix in place.
		if (PlayerPrefs.GetFloat ("sectanksayi") == 0) {
			
			tanktag1 = string.Empty;
		}
		
		else if (PlayerPrefs.GetFloat ("sectanksayi") == 1) {
			tanktag1 = "tank2";			
			
		}
		
		else if (PlayerPrefs.GetFloat ("sectanksayi") == 2) {
			tanktag1 = "tank3";			
			
			
		}
	}

	void OnCollisionEnter(Collision tanktemas){
		if(tanktemas.gameObject.tag =="yer"){
			
		}			
		// Assigning constraints replaces every flag, so touching a wall leaves only the Y position
		// frozen and frees rotation.
		if(tanktemas.gameObject.tag=="duvar"){
			Debug.Log(tanktemas.gameObject.tag);
			
			this.gameObject.rigidbody.constraints= RigidbodyConstraints.FreezePositionY;

		}
		
	}
	
	void OnCollisionExit(Collision tanktemas2){
		if(tanktemas2.gameObject.tag =="yer"){
			
		}			
		// Leaving a wall likewise replaces all constraints with just the Y rotation lock.
		if(tanktemas2.gameObject.tag=="duvar"){
			
			rigidbody.constraints= RigidbodyConstraints.FreezeRotationY;
			
		}
		
	}
	/// <summary>
	/// The order is needed: tankgoruntulefn may disable this script for remote copies, testyazdirfn
	/// must set tanktag1 before the stat formulas below, and mpayarlafn finds the UI objects
	/// FixedUpdate uses.
	/// </summary>
	void Start () {		
		Debug.Log ("TANK SAYı :" + PlayerPrefs.GetFloat ("sectanksayi"));
		tankgoruntulefn ();
	
		scoretextm = GameObject.FindGameObjectWithTag ("mpscoretext").GetComponent<Text> ();
		
		vuruskatlar = 1;
		AudioListener.volume = 1f;
		testyazdirfn ();
		
		mpayarlafn ();
		hareketsw = false;
		Resources.UnloadUnusedAssets ();
	
		scoresayi = 0f;
		tessterehasar = 35f * (PlayerPrefs.GetFloat ("sectanksayi") + 1) * (PlayerPrefs.GetFloat (tanktag1 + "testerebtsayi") + PlayerPrefs.GetFloat (tanktag1 + "testerebtsayi") / 2 + 1);
		tankhiz = PlayerPrefs.GetFloat ("sectanksayihiz");
		maxhealt = PlayerPrefs.GetFloat ("sectanksayican") * 2;
		// At defence level 0 the shield is 20 * 0.8 = 16; at level 8 it is 20 * (8 + 1 + 0.8) =
		// 196.
		maxshield = 20f * (PlayerPrefs.GetFloat (tanktag1 + "savunmabtsayi") + PlayerPrefs.GetFloat (tanktag1 + "savunmabtsayi") / 8 + 0.8f);
		// At level 0 this is 50 * 0.9 = 45.
		hizlivurushasar = 50f * (PlayerPrefs.GetFloat (tanktag1 + "hizlivurbtsayi") + PlayerPrefs.GetFloat (tanktag1 + "hizlivurbtsayi") / 4 + 0.9f);
		// Rocket power: at level 0 this is 30 * 0.6 = 18; at level 8 it is 30 * (8 + 1 + 0.6) =
		// 288.
		vurmasayi = 30 * (PlayerPrefs.GetFloat (tanktag1 + "roketbtsayi") + PlayerPrefs.GetFloat (tanktag1 + "roketbtsayi") / 8 + 0.6f);
		Debug.Log ("th:" + tessterehasar + "rh:" + vurmasayi + Mathf.Abs (0));
		// A copy of another player's tank takes its health and name from its owner's stream.
		if (photonView.isMine) {
			tango.GetComponent<canCS>().can = maxhealt;
			tango.GetComponent<canCS>().maxcan = maxhealt;
			tango.GetComponent<canCS>().MPplayerAd = PlayerPrefs.GetString ("MPisim");
		}
		shield = maxshield;
		paletsolbilgi = 0;
		paletsagbilgi = 0;
		rigidbody.angularDrag = 25;
		mayinyazist = mayinyazi.gameObject;
		Debug.Log (mayinyazist);
		// Fetches the score text again once, 1.5 seconds times timeScale after Start.
		Invoke ("scoretexayarlafn", 1.5f * Time.timeScale);
		if (photonView.isMine) {
			GameObject.FindGameObjectWithTag ("MPCanvas").gameObject.GetComponent<MPArayuzHazirlaCS> ().goruntulefn ();
		}
	}
	
	void scoretexayarlafn(){
		scoretextm = GameObject.FindGameObjectWithTag ("mpscoretext").GetComponent<Text> ();
		
	}
	/// <summary>
	/// Finds the follow camera, joystick and switch objects and the mine label by tag. It schedules
	/// itself again after a very short delay while tankyon, the score text or sw is still null.
	/// </summary>
	void mpayarlafn(){
		
		takipkameraGO=GameObject.FindGameObjectWithTag("mptakipkamera").gameObject;
		joyxGO=GameObject.FindGameObjectWithTag("JX").gameObject;
		joyyGO = GameObject.FindGameObjectWithTag ("JY").gameObject;
		sw=GameObject.FindGameObjectWithTag ("SW").gameObject;
		// cmgo and takipkameraGO both end up as the follow camera; FixedUpdate reads cmgo's yaw.
		cmgo= takipkameraGO = GameObject.FindGameObjectWithTag ("mptakipkamera").gameObject;
		mayinyazi=GameObject.FindGameObjectWithTag("mpmayintetik").gameObject;
		// Kept hidden here; the mine spawn in FixedUpdate passes this object on to mayinCS.
		mayinyazi.gameObject.SetActive(false);
		
		scoretextm = GameObject.FindGameObjectWithTag ("mpscoretext").GetComponent<Text> ();
		if (photonView.isMine) tango.GetComponent<canCS>().can = maxhealt;
		Debug.Log ("maxhealt::::::::::" + maxhealt);
		
		if (tankyon==null || scoretextm.text==null || sw== null) {
			Invoke ("mpayarlafn", Time.deltaTime * 0.05f);		
		}
		
	}

	/// <summary>
	/// Ends play for this tank. It hides the body, stops input and camera follow, and tells the
	/// central object that the player is out. It records this object's name as the loser after
	/// triggering the fast ending, then destroys the tank across the network.
	/// </summary>
	public void bitirme(){
		tankgorunumGO.SetActive(false);
		GetComponent<GirisPlayerkontrolCS>().enabled=false;
		GameObject.FindGameObjectWithTag("mptakipkamera").gameObject.GetComponent<SmoothFollowCS>().enabled=false;
		GameObject.FindGameObjectWithTag("merkezgo").GetComponent<merkezbilgiCS>().playerdurum=false;
		GameObject.FindGameObjectWithTag("merkezgo").GetComponent<merkezbilgiCS>().oyunbitirtetiklefnhizli();
	
		GameObject.FindGameObjectWithTag("merkezgo").GetComponent<merkezbilgiCS>().kaybedenad=gameObject.name;
		PhotonNetwork.Destroy(this.gameObject);
		
		
		
	}
	
	/// <summary>
	/// Shows the multiplier indicator and schedules the reset after 23.2 times timeScale seconds;
	/// it only logs vuruskatlar and does not change it.
	/// </summary>
	public void kattetikle()
	{
		Debug.Log("KAT...........................................:"+vuruskatlar);
		
		Invoke("katsayisifirla",23.2f*Time.timeScale);
		Debug.Log("KAT...........................................:"+vuruskatlar);
		katlivurmaGO.SetActive(true);
		
	}
	
	void katsayisifirla()
	{
		vuruskatlar=1;
		katlivurmaGO.SetActive(false);
	}
	
	/// <summary>
	/// Choice 1 copies tank2's mesh and transform onto tango's collider. Choice 2 shows tank3,
	/// rescales tango, hides the default body and stops tango colliding with the saw.
	/// </summary>
	private void tankgoruntulefn()
	{
		
		if(PlayerPrefs.GetFloat("sectanksayi")==0)
		{
			tank2zirhGO.SetActive(false);
			tank3bilgi.gameObject.SetActive(false);			
		}

		
		
		if(PlayerPrefs.GetFloat("sectanksayi")==1)
		{
			
			tango.GetComponent<MeshCollider>().sharedMesh=tank2mesh.mesh;
			tango.transform.position=tankGO2.transform.position;
			tango.transform.rotation=tankGO2.transform.rotation;
			tango.transform.localScale=tankGO2.transform.localScale;	
			tank2zirhGO.SetActive(true);
			tank3bilgi.gameObject.SetActive(false);	
			Debug.Log("TANK 2................................................................................");
		}
		
		
		if(PlayerPrefs.GetFloat("sectanksayi")==2){
			tank3bilgi.gameObject.SetActive(true);
			tango.transform.localScale=new Vector3(9.101957f,8.033617f,4.346701f);
			tankgorunumGO.SetActive (false);
			
			tank2zirhGO.SetActive(false);
			Physics.IgnoreCollision(tango.gameObject.collider,testere.gameObject.collider);
			
			
			Debug.Log("TANK 3................................................................................");
		}
		
		// A copy owned by another client turns off this script and its input component.
		if(!photonView.isMine){
			
			
			this.enabled=false;
			GetComponent<GirisPlayerkontrolCS>().enabled=false;
			
		}
		
	}
	
	void FixedUpdate(){
		
		// A total of zero never triggers the end, so the check waits until enemies are counted.
		if (GameObject.FindGameObjectWithTag ("merkezgo").GetComponent<merkezbilgiCS> ().toplamdusman > 0) {
						if (GameObject.FindGameObjectWithTag ("merkezgo").GetComponent<merkezbilgiCS> ().yokedilendusman >= GameObject.FindGameObjectWithTag ("merkezgo").GetComponent<merkezbilgiCS> ().toplamdusman) {
								GameObject.FindGameObjectWithTag ("merkezgo").GetComponent<merkezbilgiCS> ().oyunbitirtetiklefn ();
						}
				}
		// tankyon copies only the tank's yaw, with pitch and roll held at zero.
		tankyon.gameObject.transform.eulerAngles=new Vector3(0,transform.eulerAngles.y,0);
		Debug.Log("YERE DEG:"+ yeredeg + "hareket:"+ hareketengelle);

		// Records the largest joystick x seen; nothing here lowers it again.
		if (enfazlax < joyxfloat) {
						enfazlax = joyxfloat;
				}

		
		if(tuskontrol){
			
		}
		else{
			
			
			// The switch object's name carries the joystick state. Renaming "sw0" to "sw00" makes
			// this reset run once per release. normalized * 0.95 cuts any speed, for example 8, to
			// 0.95, and a zero velocity stays zero.
			if(sw.gameObject.name=="sw0"){
				paletsagbilgi=0;
				paletsolbilgi=0;
				
				hareketsw=false;
				sw.gameObject.name="sw00";
				Debug.Log("JOYSTiCK111111111");
				joyxfloat =0;
				joyyfloat=0;
				rigidbody.velocity=rigidbody.velocity.normalized * 0.95f;
				
			}else if(Mathf.Abs(joyxfloat)+Mathf.Abs(joyyfloat)!=0){
				hareketsw=true;
			}
		}
		// playerses is signalled through its name and only ever activated here, never deactivated.
		if(!hareketsw){
			
			playerses.name="dur";
			
		}else if(hareketsw){
			playerses.name="devam";
			playerses.SetActive(true);
			
		}
		
		scoretextm.text=scoresayi.ToString();
		shield = Mathf.Clamp (shield, 0, maxshield);
		
		// One-shot dash. A velocity change of 60 along -right is the same direction the joystick
		// drive uses for forward. hareketengelle is set here and nothing here clears it.
		if (speedattsw) {

						speedattsw = false;
						hareketengelle = true;						
						hizlivurusGO.SetActive (true);
						hizlivurusGO.gameObject.GetComponent<hizlivurusCS> ().vurusguc = hizlivurushasar;
						hizlivurusGO.gameObject.GetComponent<hizlivurusCS> ().guckatsayi = vuruskatlar;
						rigidbody.AddForce (transform.right * -60, ForceMode.VelocityChange);
						sariok.SetActive (true);
				
						// Counts every skill use; the saw, mine and tornado branches add to the
						// same key.
						PlayerPrefs.SetFloat ("istkullanilanbeceri", PlayerPrefs.GetFloat ("istkullanilanbeceri") + 1);
			
				}
		// The shield object is found by a name made of the prefab clone name plus the player name,
		// set when it is spawned; it is removed only while it exists, and once a step.
		GameObject kalkanGO=GameObject.Find ("MPProtectPRE(Clone)"+PhotonNetwork.playerName);
		if(shield<1 && kalkanGO!=null){
			PhotonNetwork.Destroy(kalkanGO);kalkanGO=null;
		}
		if(!protectsw && kalkanGO!=null){
			PhotonNetwork.Destroy(kalkanGO);kalkanGO=null;
					
		}
		
		// Starting from 16, the shield drains to the 1 cutoff in 100 steps (15 / 0.15); at that
		// point the shield object is destroyed and protectsw cleared.
		if(protectsw){
			if(shield>1){
				shield-=0.15f;
				Debug.Log(shield);
				if(GameObject.Find ("MPProtectPRE(Clone)"+PhotonNetwork.playerName)==null){
					PhotonNetwork.Destroy(GameObject.Find ("MPProtectPRE(Clone)"+PhotonNetwork.playerName));
					
					// Named with the player name so the Find calls above and in the rocket branch
					// can locate it next step.
					GameObject clonekalkan1= PhotonNetwork.Instantiate("MPProtectPRE", transform.position,transform.rotation, 0);
					Physics.IgnoreCollision(tango.collider,clonekalkan1.collider);
					clonekalkan1.name="MPProtectPRE(Clone)"+PhotonNetwork.playerName;
					clonekalkan1.SetActive(true);
					clonekalkan1.GetComponent<surelidefansCS>().playertank=this.gameObject;
					clonekalkan1.GetComponent<surelidefansCS>().tankad=gameObject.name;
				}
			}else {
				if(kalkanGO!=null){PhotonNetwork.Destroy(kalkanGO);}
				protectsw=false;
			}
		}
		else{
			// Regeneration is slow: refilling from 0 to 16 takes 1600 steps.
			shield+=0.01f;
		}
		
		if(testeresw){
			testeresw=false;
			testere.SetActive(true);
			testere.GetComponent<deneme11>().guckatsayi=vuruskatlar;
			PlayerPrefs.SetFloat("istkullanilanbeceri",PlayerPrefs.GetFloat("istkullanilanbeceri")+1);
		}
		
		if(mayinsw){
			mayinsw=false;
			
			GameObject corryklonnemayin1= PhotonNetwork.Instantiate("MPmayinPRE", transform.position,transform.rotation, 0);
			corryklonnemayin1.gameObject.layer=gameObject.layer;
			corryklonnemayin1.GetComponent<mayinCS>().guckatsayi=vuruskatlar;
			corryklonnemayin1.GetComponent<mayinCS>().tankad=name;
			corryklonnemayin1.GetComponent<mayinCS>().mayinyazigo=mayinyazi;
			// Mine damage at mine level 0 is 40 * 0.8 = 32; it uses the same level formula as the
			// shield.
			corryklonnemayin1.GetComponent<mayinCS>().vurmaguc=40*(PlayerPrefs.GetFloat(tanktag1+"mayinbtsayi")+PlayerPrefs.GetFloat(tanktag1+"mayinbtsayi")/8+0.8f);
			corryklonnemayin1.GetComponent<mayinCS>().kaynakGO=tango.gameObject;
			Physics.IgnoreCollision(tango.gameObject.collider,corryklonnemayin1.gameObject.collider);
			
			corryklonnemayin1.transform.position=new Vector3(transform.localPosition.x,transform.localPosition.y,transform.localPosition.z);
			corryklonnemayin1.gameObject.SetActive(true);
			PlayerPrefs.SetFloat("istkullanilanbeceri",PlayerPrefs.GetFloat("istkullanilanbeceri")+1);
			
		}
		
		if(hortumsw){
			hortumsw=false;
			
			GameObject hortumcloneStart= PhotonNetwork.Instantiate("MPHortumPRE", transform.position,transform.rotation,0);
			hortumcloneStart.gameObject.layer=gameObject.layer;
			hortumcloneStart.GetComponent<hortumCS>().tagbilgi=tanktag1;
			hortumcloneStart.GetComponent<hortumCS>().tankad=gameObject.name;
			hortumcloneStart.transform.position=new Vector3(transform.localPosition.x,transform.localPosition.y,transform.localPosition.z);
			hortumcloneStart.gameObject.SetActive(true);
			PlayerPrefs.SetFloat("istkullanilanbeceri",PlayerPrefs.GetFloat("istkullanilanbeceri")+1);
			
		}
		
		// The bomb button exposes a flag that is cleared here, so each press fires one rocket.
		if (GameObject.FindGameObjectWithTag("bombbutton").GetComponent<bombbuttonCS>().bomb){
			GameObject.FindGameObjectWithTag("bombbutton").GetComponent<bombbuttonCS>().bomb=false;
			GameObject playerroketclone= PhotonNetwork.Instantiate("MroketPRE",barrelEnd.position,barrelEnd.rotation,0); 
			// The rocket ignores the tank and any of this player's shield objects, so it does not
			// hit its own launcher.
			Physics.IgnoreCollision(tango.collider,playerroketclone.collider,true);
			playerroketclone.GetComponent<rocketCS>().tankad=this.gameObject.name;
			playerroketclone.gameObject.name= "roket"+PhotonNetwork.playerName;
			playerroketclone.GetComponent<rocketCS>().guckatsayi=vuruskatlar;
			if(GameObject.Find ("MPProtectPRE(Clone)"+PhotonNetwork.playerName)){					
				Physics.IgnoreCollision(GameObject.Find ("MPProtectPRE(Clone)"+PhotonNetwork.playerName).collider,playerroketclone.collider,true);
			}

			if(GameObject.Find ("protectaynala"+PhotonNetwork.playerName+"tnk")){					
				Physics.IgnoreCollision(GameObject.Find ("protectaynala"+PhotonNetwork.playerName+"tnk").collider,playerroketclone.collider);				
			}
			if(GameObject.Find ("MPsurelidefans1"+PhotonNetwork.playerName+"tnk")){					
				Physics.IgnoreCollision(GameObject.Find ("MPsurelidefans1"+PhotonNetwork.playerName+"tnk").collider,playerroketclone.collider);
				
			}
			playerroketclone.gameObject.layer = 9;
			playerroketclone.rigidbody.AddForce(barrelEnd.forward * 400);
			playerroketclone.GetComponent<rocketCS>().roketguc=vurmasayi;
			// The rocket's child objects are renamed to carry this tank's root name and its first
			// child's name.
			playerroketclone.transform.Find("PlayerAd").gameObject.name=transform.root.gameObject.name;
			playerroketclone.transform.Find("VurmaSayi").gameObject.name=transform.GetChild(0).name;
			
		}
		
		// Caps speed after every force of this step has been applied.
		if (rigidbody.velocity.magnitude > maxSpeed) {	
			rigidbody.velocity = rigidbody.velocity.normalized * maxSpeed;
		}
		
		eklesayi=cmgo.transform.rotation.eulerAngles.y;
		
		// Only "sw1" drives the tank. The joystick values are parsed from object names, so
		// float.Parse throws if a name is not numeric.
		switch(sw.gameObject.name){
		case "sw1":
			joyxfloat = float.Parse(joyxGO.name);
			joyyfloat= float.Parse(joyyGO.name);
			
			// Degrees is converted from the Radians left by the previous step, because Radians is
			// only updated further down.
			Degrees = (360 * Radians) / (2 * Mathf.PI);
			if(tango.GetComponent<canCS>().can>0){
				// The speed setting enters twice, once read directly and once through tankhiz.
				// With y = 50 and a speed of 4, the force is 50 * 4 * 4 * deltaTime = 800 *
				// deltaTime. No force is applied once health reaches 0.
				rigidbody.AddForce(transform.right * -(joyyfloat*PlayerPrefs.GetFloat("sectanksayihiz") * (tankhiz)) * Time.deltaTime);		
				
				// RoundToInt returns an int, so this divides by 7 as integers: y = 50 gives 7 and
				// y = 6 gives 0.
				paletsagbilgi=Mathf.RoundToInt(joyyfloat)/7;
				paletsolbilgi=Mathf.RoundToInt(joyyfloat)/7;
			}
			
			Debug.Log("sag>"+paletsagbilgi+"sol>"+paletsolbilgi);
			// Turning starts past 15 on the x axis. For x = 40, atan2(40, 40) is 45 degrees. The
			// target yaw is that angle plus 80 plus the camera yaw, and the tank slerps toward it
			// by tankhiz * deltaTime / 5 each step.
			if(Mathf.Abs(joyxfloat) > 15) {
				// When y is -20 or lower the angle is negated and the track values swap sign, so
				// reversing turns the other way.
				if(joyyfloat>-20){
					paletsagbilgi=0.2f;
					paletsolbilgi=-0.2f;
					
					Radians = Mathf.Atan2(joyxfloat, 40f);
					
					
					
					siradakidonus=Degrees+80+eklesayi;
					donenbolum.transform.eulerAngles=new Vector3(0,siradakidonus,0);
					transform.rotation=Quaternion.Slerp (transform.rotation, donenbolum.transform.rotation,tankhiz*(Time.deltaTime/5));
				}
				else{
					paletsagbilgi=-0.2f;
					paletsolbilgi=0.2f;
					
					Radians = Mathf.Atan2(joyxfloat, 40f);
					
					
					
					siradakidonus=-Degrees+80+eklesayi;
					donenbolum.transform.eulerAngles=new Vector3(0,siradakidonus,0);
					transform.rotation=Quaternion.Slerp (transform.rotation, donenbolum.transform.rotation,tankhiz*(Time.deltaTime/5));
				}
				
				
			}
			break;
		}
		
		
		
	}

	/// <summary>
	/// Keeps the travel direction but cuts the speed magnitude to 0.95, the same as a joystick
	/// release.
	/// </summary>
	public void hareketdurdur(){
		rigidbody.velocity=rigidbody.velocity.normalized*0.95f;;
		
	}

}

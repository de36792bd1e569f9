/*
 * Runs a match's clock, score tally and end screen. sayfn counts up once per scaled second by
 * re-invoking itself while zamansayma is true, and it also caches the other player's maximum
 * health the first time that player's tank is found. Either end trigger clears zamansayma, so the
 * clock stops and the slow trigger can only fire once, and then runs oyunbitirfn. oyunbitirfn
 * disconnects from Photon, then picks the success or failure panel from playerdurum and adds to or
 * subtracts from the "playerpuan" total kept in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class merkezbilgiCS : Photon.MonoBehaviour {
	/// <summary>
	/// Reset to 0 whenever a level loads.
	/// </summary>
	public int kulesayi;
	public Text uikulesayi;
	public int saniyesayi;
	public int dakikasayi;
	public Text zamantext;
	public GameObject basariligo;
	public GameObject basarisizgo;
	/// <summary>
	/// Keeps the clock running, and lets oyunbitirtetiklefn schedule the end only once.
	/// </summary>
	public bool zamansayma=true;
	public GameObject odulsimge;
	public GameObject odulyoksimge;
	/// <summary>
	/// Prefix for every PlayerPrefs key this class writes about the current game.
	/// </summary>
	public string oyunisim=string.Empty;
	public GirisPlayerkontrolCS giriskontrol;
	public bool oduldurum;
	/// <summary>
	/// True selects the success branch of oyunbitirfn and false the failure branch; Start sets it
	/// true.
	/// </summary>
	public bool playerdurum=true;
	public int toplamdusman;
	public int yokedilendusman;
	public int yokedilenkule;
	public int yokedilentank;
	public GameObject bitisGO;
	public Text yokedilenkuleui;
	public Text yokedilentankui;
	public Text bonusodului;
	public Text toplamodului;
	public Text toplamodulBasarisizui;
	public Text zamansayitxt;
	/// <summary>
	/// 0 means the other player's tank has not been found yet, so sayfn keeps searching until it
	/// holds that tank's maxcan.
	/// </summary>
	public float digerplayercan=0;
	public string kaybedenad;
	public float pscore;
	public bool bitmedurum=false;
	void OnLevelWasLoaded(){
		Debug.Log("seviye yüklendi");
		kulesayi=0;
	}
	/// <summary>
	/// Polls until the object tagged "mpplayerad" no longer has the placeholder name "PlayerAd". It
	/// then takes the GirisPlayerkontrolCS from the object named after it plus "tnk", and otherwise
	/// retries after a very short Invoke delay.
	/// </summary>
	private void adkontrolfn(){
		if(GameObject.FindGameObjectWithTag("mpplayerad").name!="PlayerAd"){
			Debug.Log("kontrolson:"+GameObject.FindGameObjectWithTag("mpplayerad").name+"tnk");
			giriskontrol=GameObject.Find(GameObject.FindGameObjectWithTag("mpplayerad").name+"tnk").gameObject.GetComponent<GirisPlayerkontrolCS>();
		}else{
			Invoke("adkontrolfn",0.5f*Time.deltaTime);		
		}
		

	}
	void Start () {
	adkontrolfn();
	this.yokedilendusman=-1;
	toplamdusman=0;
	if(PlayerPrefs.GetString(oyunisim)!=string.Empty){
			Debug.Log("Oyun daha önce başarılı şekilde bitirildi....");			
		}
		
	saniyesayi=0;
	dakikasayi=0;
		this.yokedilendusman=0;
		this.yokedilenkule=0;
		this.yokedilentank=0;
		playerdurum=true;	
	}
	/// <summary>
	/// Ends the match 8.5 scaled seconds later; further calls do nothing once zamansayma is false.
	/// </summary>
	public void oyunbitirtetiklefn(){
		if(zamansayma){
			Debug.Log("OYUN BiTTi TETiKLE");
			zamansayma=false;
			Invoke("oyunbitirfn",8.5f*Time.timeScale);
		}
	}
/// <summary>
/// Ends the game on the other clients through an RPC at once, and locally after 2 scaled seconds
/// through tetiklezaman.
/// </summary>
public void oyunbitirtetiklefnhizli(){
	zamansayma=false;
	photonView.RPC("oyunbitirfn",PhotonTargets.Others,new object[0]);
	Invoke("tetiklezaman",2*Time.timeScale);
}
	public void tetiklezaman(){
		oyunbitirfn();
	}
	[RPC]
	public void oyunbitirfn(){
		bitmedurum=true;
		float can=0;
		if(playerdurum){
			can=giriskontrol.gameObject.transform.Find("Tank1").GetComponent<canCS>().can;
			
		}

		PhotonNetwork.Disconnect();
		bitisGO.SetActive(true);
			if(playerdurum){
	
				if(oduldurum){
					odulsimge.SetActive(true);
					odulyoksimge.SetActive(false);
					PlayerPrefs.SetString(oyunisim+"gizliodul","bitti");
	
				}else{
					odulsimge.SetActive(false);
					odulyoksimge.SetActive(true);
				}
				// scmc grows in steps of 145 per point (see puanAlCS), so dividing by 145 gives
				// points; e.g. 7250 gives 50.
				pscore=giriskontrol.gameObject.GetComponent<tankCS>().scmc/145f;
				PlayerPrefs.SetString(oyunisim+"zaman",zamantext.text);
				basariligo.SetActive(true);
				basarisizgo.SetActive(false);
				PlayerPrefs.SetString(oyunisim,"bitirildi");
				// Total = health + other player's max health + points + 10 per destroyed tower or
				// tank; e.g. 80+100+50+(2+1)*10 = 260.
				PlayerPrefs.SetFloat("playerpuan",PlayerPrefs.GetFloat("playerpuan")+(can+digerplayercan+pscore+((yokedilenkule+yokedilentank)*10)));
				Debug.Log(PlayerPrefs.GetFloat("playerpuan"));
				yokedilentankui.text=pscore.ToString();
				yokedilenkuleui.text=can.ToString();
				bonusodului.text=(((yokedilenkule+yokedilentank)*10)+digerplayercan).ToString();
				toplamodului.text=(can+digerplayercan+pscore+((yokedilenkule+yokedilentank)*10)).ToString();
				Debug.Log("TOPLAMUı:............"+(digerplayercan+pscore+((yokedilenkule+yokedilentank)*10)));
				zamansayitxt.text=zamantext.text;
			}else if(!playerdurum){
				basariligo.SetActive(false);
				basarisizgo.SetActive(true);
				// A failure costs 500 points, and the total is then clamped to 0..1e9, so 300
				// becomes 0, not -200.
				PlayerPrefs.SetFloat("playerpuan",PlayerPrefs.GetFloat("playerpuan")-500);
				PlayerPrefs.SetFloat("playerpuan",Mathf.Clamp(PlayerPrefs.GetFloat("playerpuan"),0,1000000000));
				toplamodulBasarisizui.text="-500";
				
			}
	}
	/// <summary>
	/// Each call adds one second and rolls 60 seconds into a minute. It pads single-digit seconds,
	/// so 1 minute 5 seconds shows "1:05".
	/// </summary>
	public void sayfn(){
		if(zamansayma){
		saniyesayi++;
		if(saniyesayi>59){
			dakikasayi++;
			saniyesayi=0;
		}
		if(saniyesayi<10){
			zamantext.text=dakikasayi.ToString()+":0"+saniyesayi.ToString();
		}else{
			zamantext.text=dakikasayi.ToString()+":"+saniyesayi.ToString();
		}
		Invoke("sayfn",Time.timeScale);
		}
		if(digerplayercan==0){
		foreach (GameObject plgo in GameObject.FindGameObjectsWithTag("Player")) {
		if(plgo.name!=PhotonNetwork.playerName+"tnk"){
				digerplayercan=plgo.transform.Find("Tank1").GetComponent<canCS>().maxcan;
					break;
				}
			}
		}

	}
	void kulesayigunc(){
		
	}
}

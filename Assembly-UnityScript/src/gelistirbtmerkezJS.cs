/*
 * Runs an upgrade screen. The ARR arrays hold the point cost of each upgrade level per tank and
 * skill. ayarlafn picks one array by reflection, shows the cost for the stored level, updates the
 * progress bar and sets the green and red buttons through butonayarla. gelistirbasarili spends
 * playerpuan to raise the stored level and then refreshes the screen. beceriattir buys an extra
 * skill count priced from ARRarttir at the page index MenuBeceriJS.goruntunumara. A cost of -1
 * marks a step that cannot be bought.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[System.Serializable]
public class gelistirbtmerkezJS : MonoBehaviour {
	/// <summary>
	/// Holds the cost of the next level, set by ayarlafn; butonayarla and gelistirbasarili read it,
	/// so ayarlafn has to run first.
	/// </summary>
	public static int gereklisayi;
	public GameObject gosterGO;

	/// <summary>
	/// Indices 0-3 give the cost of reaching the next level; index 4 holds -1 and is reached once
	/// the stored level is 4, which the button checks treat as the cap.
	/// </summary>
	public Array ARRroketbt=new Array(2000 ,5000 ,8000 ,12000 ,-1);
	public Array ARRsavunmabt=new Array(2000 ,5000 ,7000 ,9000 ,-1);
	public Array ARRhortumbt=new Array(1000 ,3000 ,4500 ,6000 ,-1);
	public Array ARRtesterebt=new Array(3000 ,6000 ,9000 ,12000 ,-1);
	public Array ARRhizlivurbt=new Array(2000 ,6000 ,9000 ,11000 ,-1);
	public Array ARRmayinbt=new Array(1000 ,5000 ,7000 ,9000 ,-1);

	public Array ARRtank2roketbt=new Array(2000 ,5800 ,6000 ,7000 ,-1);
	public Array ARRtank2savunmabt=new Array(5000 ,6000 ,7000 ,10000 ,-1);
	public Array ARRtank2hortumbt=new Array(2000 ,5000 ,6000 ,9000 ,-1);
	public Array ARRtank2testerebt=new Array(2500 ,3400 ,6000 ,8000 ,-1);
	public Array ARRtank2hizlivurbt=new Array(3000 ,5000 ,7000 ,12000 ,-1);
	public Array ARRtank2mayinbt=new Array(1500 ,3200 ,5000 ,7000 ,-1);

	public Array ARRtank3roketbt=new Array(4000 ,6000 ,10000 ,16000 ,-1);
	public Array ARRtank3savunmabt=new Array(2000 ,4000 ,6000 ,9000 ,-1);
	public Array ARRtank3hortumbt=new Array(2000 ,4000 ,7000 ,9000 ,-1);
	public Array ARRtank3testerebt=new Array(2500 ,4000 ,6000 ,10000 ,-1);
	public Array ARRtank3hizlivurbt=new Array(3000 ,6200 ,7900 ,9800 ,-1);
	public Array ARRtank3mayinbt=new Array(2500 ,2200 ,5000 ,75000 ,-1);
	public static string tagbilgi = string.Empty;
	public Text labelsayigelistir;
	public Text puansayigosterge;

	public void Start () {

		
		
	}

	public void butonayarla(){
		Debug.Log(gereklisayi);
		// The green button shows when the stored points cover the cost; otherwise the red one
		// shows.
		if(PlayerPrefs.GetFloat("playerpuan")>=gereklisayi){
			yesilbt.SetActive(true);
			kirmizibt.SetActive(false);
		}else{
			yesilbt.SetActive(false);
			kirmizibt.SetActive(true);
		}
		if(PlayerPrefs.GetFloat(MenuTanklarJS.beceritanktag+tagbilgi+"sayi")==4){
					
						kirmizibt.SetActive(true);
							yesilbt.SetActive(false);
					
						}
	}

	public void Update () {

	}

	public void gelistirbasarili(){
					// The level key is beceritanktag + tagbilgi + "sayi". Whether the points cover
					// the cost is decided earlier, in butonayarla, through which button is shown.
					PlayerPrefs.SetFloat(MenuTanklarJS.beceritanktag+tagbilgi+"sayi",PlayerPrefs.GetFloat(MenuTanklarJS.beceritanktag+tagbilgi+"sayi")+1);
					PlayerPrefs.SetFloat("playerpuan",PlayerPrefs.GetFloat("playerpuan")-gereklisayi);
					Debug.Log(PlayerPrefs.GetFloat(MenuTanklarJS.beceritanktag+tagbilgi+"sayi")+"GELiŞTiRiLDi PUAN:"+PlayerPrefs.GetFloat("playerpuan"));
					ayarlafn();
					if(PlayerPrefs.GetFloat(MenuTanklarJS.beceritanktag+tagbilgi+"sayi")==4){
						kirmizibt.SetActive(true);
							yesilbt.SetActive(false);
					}
	}
	public GameObject yesilbt;
	public GameObject kirmizibt;

	/// <summary>
	/// Indexed by MenuBeceriJS.goruntunumara; the -1 at index 1 makes that page unpurchasable.
	/// </summary>
	public Array ARRarttir=new Array(50 ,-1 ,110 ,130 ,180 ,200 );
	public Text arttirlabelsayi;
	public GameObject arttirkirmizibt;

	public void beceriattir(){
		float ekleinciysayi=System.Convert.ToSingle(ARRarttir[MenuBeceriJS.goruntunumara]);
		
		// A cost of -1 is never bought, whatever the points.
		if(PlayerPrefs.GetFloat("playerpuan")>=ekleinciysayi && ekleinciysayi!=-1){
				PlayerPrefs.SetFloat(tagbilgi+"becerisayi",PlayerPrefs.GetFloat(tagbilgi+"becerisayi")+1);
				PlayerPrefs.SetFloat("playerpuan",PlayerPrefs.GetFloat("playerpuan")-ekleinciysayi);
			
		}
	}

	public void ayarlafn(){
		
	float ekleinciysayi=System.Convert.ToSingle(ARRarttir[MenuBeceriJS.goruntunumara]);
		if(ekleinciysayi!=-1){
				arttirlabelsayi.text=ARRarttir[MenuBeceriJS.goruntunumara].ToString();
				arttirkirmizibt.SetActive(false);
			// The red button covers the purchase when the points fall short of the cost.
			if(!(PlayerPrefs.GetFloat("playerpuan")>=ekleinciysayi)  && ekleinciysayi!=-1){
					arttirkirmizibt.SetActive(true);
				}
		}else{
				arttirlabelsayi.text="-";
				arttirkirmizibt.SetActive(true);
		}
		
	if(PlayerPrefs.GetFloat(MenuTanklarJS.beceritanktag+tagbilgi+"sayi")==4){
					
						kirmizibt.SetActive(true);
							yesilbt.SetActive(false);
					
						}

		gelistirgostergebarJS gelistirgostergeScript = (gelistirgostergebarJS)gosterGO.GetComponent("gelistirgostergebarJS");
		
		
		puansayigosterge.text=PlayerPrefs.GetFloat("playerpuan").ToString();
		
		Debug.Log("PUAN:"+PlayerPrefs.GetFloat("playerpuan"));
		Debug.Log("TANK TAG:"+MenuTanklarJS.beceritanktag);
		// Builds the field name, e.g. tank tag "tank2" with tagbilgi "roketbt" reads
		// ARRtank2roketbt.
		Array deneme = (Array)this.GetType().GetField("ARR"+MenuTanklarJS.beceritanktag+tagbilgi).GetValue(this);
		
					// At stored level 3 in ARRtank2roketbt this shows 7000; at level 4 it shows
					// -1, which the end of this method replaces with "-".
					labelsayigelistir.text=deneme[(int)PlayerPrefs.GetFloat(MenuTanklarJS.beceritanktag+tagbilgi+"sayi")].ToString();
					gereklisayi=System.Convert.ToInt32(deneme[(int)PlayerPrefs.GetFloat(MenuTanklarJS.beceritanktag+tagbilgi+"sayi")]);
					gelistirgostergeScript.sayi=PlayerPrefs.GetFloat(MenuTanklarJS.beceritanktag+tagbilgi+"sayi");
					gelistirgostergeScript.guncelle();
					
					butonayarla();
					if(gereklisayi==-1){
						labelsayigelistir.text="-";
					}
	}
}

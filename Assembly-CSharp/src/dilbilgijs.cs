/*
 * Holds the localized UI strings as static fields and fills them with English or Turkish text.
 * OnEnable first applies the saved quality level, then reads the "dilbilgist" preference and loads
 * the matching language, using English when the key is empty. Other components copy these fields
 * into their labels in their own OnEnable, so new text only appears once those objects are enabled
 * again. The static sw flag, set by the language button and the settings menu, makes dildegistirfn
 * turn the object tagged "ayarlarmenu" off and on to force that refresh.
 */
using UnityEngine;

public class dilbilgijs : MonoBehaviour {
	
	/// <summary>
	/// Looked up by tag only when sw is set; it is the menu object that dildegistirfn disables and
	/// enables again.
	/// </summary>
	public static GameObject ayarlarmenu;
	
	/// <summary>
	/// Each string starts empty and stays empty until dildegistirfn runs with "en" or "tr", so any
	/// label read before then shows blank text.
	/// </summary>
	public static string ayarlaryazi = string.Empty;
	public static string kontrolyazi = string.Empty;
	public static string goruntukalite = string.Empty;
	public static string muzikduzey = string.Empty;
	public static string sfxduzey = string.Empty;
	public static string tuslaryazib = string.Empty;
	public static string mayinpatlamayazi = string.Empty;
	public static string devamyazi = string.Empty;
	public static string cikisyazi = string.Empty;
	public static string menuyazi = string.Empty;
	public static string zaferyazi = string.Empty;
	public static string yikilankuletxt = string.Empty;
	public static string yoktankyaz = string.Empty;
	public static string toplampuanyazi = string.Empty;
	public static string bonusodulyazi = string.Empty;
	public static string sonrakiyazi = string.Empty;
	public static string basarisizyazi = string.Empty;
	public static string basarisizbilgiyazi = string.Empty;
	public static string MPbasarisizbilgiyazi = string.Empty;
	public static string seviyeyazi = string.Empty;
	public static string gerekliyazi = string.Empty;
	public static string oynayazi = string.Empty;
	public static string tanksecyazi = string.Empty;
	public static string gelistiryazi = string.Empty;
	public static string canyazi = string.Empty;
	public static string hizyazi = string.Empty;
	public static string satinalyazi = string.Empty;
	public static string ekleyazi = string.Empty;
	public static string arttiryazi = string.Empty;
	public static string atilanroketyazi = string.Empty;
	public static string kullanilanbeceriyazi = string.Empty;
	public static string istatistikyazi = string.Empty;
	public static string oyundagecendakika = string.Empty;
	public static string oyunbitisyazi = string.Empty;
	public static string multiplayerhata1yazi = string.Empty;
	/// <summary>
	/// Unlike the fields above, this one and the later string fields start as null until a language
	/// is loaded.
	/// </summary>
	public static string multiplayerhata2yazi;
	public static string hatayazi = string.Empty;
	public static string tamamyazi = string.Empty;
	public static string multiplayerad;
	public static string digeroyuncubekleniyoryazi;
	public static string toplananpuanyazi;
	public static string isimyazi;
	/// <summary>
	/// When true, the next dildegistirfn call clears it and refreshes the settings menu;
	/// dilbtjs.OnClick and menu1yazilarCS.OnEnable set it.
	/// </summary>
	public static bool sw;
	public static string multiplayerhata3yazi;
	
	// Use this for initialization
	void OnEnable () {
		// Quality is applied here so the saved "kalite" choice takes effect each time this object
		// is enabled.
		kaliteayarlafn();
		
		Debug.Log(PlayerPrefs.GetString("dilbilgist"));
		// A stored value other than "en", "tr" or empty matches no branch, so the strings keep
		// whatever they held before.
		if (PlayerPrefs.GetString("dilbilgist") == "en")
		{
			dildegistirfn("en");
		}
		else if (PlayerPrefs.GetString("dilbilgist") == "tr")
		{
			dildegistirfn("tr");
		}
		else if (PlayerPrefs.GetString("dilbilgist") == string.Empty)
		{
			dildegistirfn("en");
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Maps the saved "kalite" letter to a quality index: "l" gives 1, "m" gives 2 and "h" gives 3.
	/// An empty or unknown value leaves the current quality level as it is.
	/// </summary>
	public void kaliteayarlafn(){
		if (PlayerPrefs.GetString("kalite") == "l")
		{
			QualitySettings.SetQualityLevel(1);
		}
		else if (PlayerPrefs.GetString("kalite") == "m")
		{
			QualitySettings.SetQualityLevel(2);		
		}
		else if (PlayerPrefs.GetString("kalite") == "h")
		{
			QualitySettings.SetQualityLevel(3);
		}
	}
	
	/// <summary>
	/// Overwrites the string fields with the chosen language. Any durum other than "en" or "tr"
	/// changes no text, but the refresh below still runs if sw is set.
	/// </summary>
	public static void dildegistirfn(string durum){
		if (durum == "en"){
			ayarlaryazi = "SETTINGS";
			kontrolyazi = "CONTROL";
			goruntukalite = "GRAPH QUALITY";
			muzikduzey = "MUSIC VOLUME";
			sfxduzey = "SFX VOLUME";
			tuslaryazib = "KEYS";
			mayinpatlamayazi = "Mine Exploded";
			devamyazi = "RESUME";
			cikisyazi = "EXIT";
			menuyazi = "MENU";
			zaferyazi = "VıCTORY";
			yikilankuletxt = "COLLAPSED TOWER:";
			yoktankyaz = "DESTROYED TANKS:";
			toplampuanyazi = "TOTAL SCORE:";
			bonusodulyazi = "BONUS AWARD:";
			sonrakiyazi = "NEXT";
			basarisizyazi = "DEFEAT";
			basarisizbilgiyazi = "When it loses game 100 points is reduced.";
			MPbasarisizbilgiyazi = "When it loses game 500 points is reduced.";
			seviyeyazi = "LEVEL";
			gerekliyazi = "REQUiRED";
			oynayazi = "PLAY";
			tanksecyazi = "SELECT TANK";
			gelistiryazi = "IMPROVE";
			canyazi = "HEALT";
			hizyazi = "SPEED";
			satinalyazi = "BUY";
			ekleyazi = "ADD";
			arttiryazi = "INCREASE";
			atilanroketyazi = "THROWN ROCKET";
			istatistikyazi = "STATISTIC";
			kullanilanbeceriyazi = "USED SKILL";
			oyundagecendakika = "PASSED TO MINUTE IN GAME";
			oyunbitisyazi = "Thaks for Playing.";
			multiplayerhata1yazi = "Name place should not be empty.";
			hatayazi = "ERROR";
			tamamyazi = "OK";
			multiplayerhata2yazi = "Server is full.";
			multiplayerad = "Multiplayer";
			digeroyuncubekleniyoryazi = "Waiting other player.";
			toplananpuanyazi = "COLLECTED POıNTS:";
			isimyazi = "NAME";
			multiplayerhata3yazi = "Failed to connect.";
		}
		
		if (durum == "tr"){
			ayarlaryazi = "AYARLAR";
			kontrolyazi = "KONTROL";
			goruntukalite = "GÖRÜNTÜ KALİTESİ";
			muzikduzey = "MÜZİK DÜZEYİ";
			sfxduzey = "SFX DÜZEYİ";
			tuslaryazib = "TUŞLAR";
			mayinpatlamayazi = "Mayın Patladı";
			devamyazi = "DEVAM";
			cikisyazi = "ÇIKIŞ";
			menuyazi = "MENÜ";
			zaferyazi = "ZAFER";
			yikilankuletxt = "YıKıLAN KULE:";
			yoktankyaz = "YOK EDiLEN TANK:";
			toplampuanyazi = "TOPLAM PUAN:";
			bonusodulyazi = "BONUS ÖDÜL:";
			sonrakiyazi = "SONRAKi";
			basarisizyazi = "BAŞARıSıZ";
			basarisizbilgiyazi = "Her oyun kaybettiğinde 100 puan azalır.";
			MPbasarisizbilgiyazi = "Her oyun kaybettiğinde 500 puan azalır.";
			seviyeyazi = "SEViYE";
			gerekliyazi = "GEREKLi";
			oynayazi = "OYNA";
			tanksecyazi = "TANK SEÇ";
			gelistiryazi = "GELiŞTiR";
			canyazi = "CAN";
			hizyazi = "HIZ";
			satinalyazi = "SATIN AL";
			ekleyazi = "EKLE";
			arttiryazi = "ARTTIR";
			atilanroketyazi = "ATILAN ROKET";
			istatistikyazi = "İSTATİSTİK";
			kullanilanbeceriyazi = "KULLANILAN BECERI";
			oyundagecendakika = "OYUNDA GEÇEN ZAMAN";
			oyunbitisyazi = "Oynadığınız için teşekkürler.";
			multiplayerhata1yazi = "İsim alanı boş bırakılmamalıdır.";
			hatayazi = "HATA";
			tamamyazi = "TAMAM";
			
			multiplayerhata2yazi = "Sunucuda en yüksek oyuncu sayısına ulaşıldı.";
			multiplayerad = "Çoklu Oyunculu";
			digeroyuncubekleniyoryazi = "Diğer oyuncu bekleniyor.";
			toplananpuanyazi = "TOPLANAN PUAN:";
			isimyazi = "İSİM";
			multiplayerhata3yazi = "Bağlantı sağlanılamadı.";
		}
		
		// Turning the menu off and on fires OnEnable on its children, which read the new strings
		// again. If no active object has the tag, the lookup returns null and the SetActive call
		// throws.
		if (sw){
			sw = false;
			ayarlarmenu = GameObject.FindGameObjectWithTag("ayarlarmenu");
			ayarlarmenu.SetActive(false);
			ayarlarmenu.SetActive(true);
		}
	}
}

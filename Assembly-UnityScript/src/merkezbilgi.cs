/*
 * Holds the level's shared state: static tower, enemy and kill counters that other scripts change
 * directly, a minute:second clock and the end screens. The clock ticks in sayfn once per scaled
 * second while zamansayma is true. oyunbitirtetiklefn stops the clock, and after a delay
 * oyunbitirfn shows the win or loss panel based on the static playerdurum and updates the saved
 * points.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class merkezbilgi : MonoBehaviour{
	public string oyunisim = string.Empty;
	public static int kulesayi ;
	public bool zamansayma = true;
	public   UnityEngine.UI.Text uikulesayi  ;
	public int saniyesayi = 0;
	public int dakikasayi = 0;
	public   UnityEngine.UI.Text zamantext  ;
	public  GameObject basariligo  ;
	public  GameObject basarisizgo  ;
	public  GameObject odulsimge  ;
	public  GameObject odulyoksimge  ;
	public  GirisPlayerkontrolJS giriskontrol  ;
	public static bool oduldurum ;
	public static int toplamdusman ;
	public static bool playerdurum = true;
	public int yokedilendusman = 0;
	public static int yokedilenkule ;
	public static int yokedilentank ;
	public  GameObject bitisGO  ;
	public   UnityEngine.UI.Text yokedilenkuleui  ;
	public   UnityEngine.UI.Text yokedilentankui  ;
	public   UnityEngine.UI.Text bonusodului  ;
	public   UnityEngine.UI.Text toplamodului  ;
	public   UnityEngine.UI.Text toplamodulBasarisizui  ;
	public   UnityEngine.UI.Text zamansayitxt  ;
	public virtual  void OnLevelWasLoaded() {
		// Only the tower count is reset on level load; Start resets the other static counters.
		kulesayi = 0 ;
	}
	public virtual  void Start() {
		yokedilendusman = -1 ;
		toplamdusman = 0 ;
		saniyesayi = 0 ;
		dakikasayi = 0 ;
		yokedilendusman = 0 ;
		yokedilenkule = 0 ;
		yokedilentank = 0 ;
		playerdurum = true ;
		// This schedules the first clock tick. Each sayfn call then schedules the next one.
		Invoke("sayfn", Time.timeScale) ;
	}
	public virtual  void oyunbitirtetiklefn() {
		// The guard makes this run only once: a later call finds zamansayma already false and
		// schedules nothing.
		if (zamansayma == true) {
			Debug.Log("OYUN BiTTi TETiKLE") ;
			zamansayma = false ;
			Invoke("oyunbitirfn", (8.5f * Time.timeScale)) ;
		}
	}
	/// <summary>
	/// Unlike the guarded version, this always schedules oyunbitirfn after 2 seconds, so repeated
	/// calls can queue it more than once.
	/// </summary>
	public virtual  void oyunbitirtetiklefnhizli() {
		zamansayma = false ;
		Invoke("oyunbitirfn", 2) ;
	}
	public virtual  void oyunbitirfn() {
		giriskontrol.enabled = false ;
		bitisGO.SetActive(true) ;
		if (playerdurum == true) {
			if (oduldurum) {
				odulsimge.SetActive(true) ;
				odulyoksimge.SetActive(false) ;
				PlayerPrefs.SetString((oyunisim + "gizliodul"), "bitti") ;
			} else {
				odulsimge.SetActive(false) ;
				odulyoksimge.SetActive(true) ;
			}
			PlayerPrefs.SetString((oyunisim + "zaman"), zamantext.text) ;
			basariligo.SetActive(true) ;
			basarisizgo.SetActive(false) ;
			// kulejs.Start checks this "bitirildi" value to make the towers stronger when the
			// level is replayed.
			PlayerPrefs.SetString(oyunisim, "bitirildi") ;
			// Earned points are tankjs.scmc / 145 plus 10 per destroyed tower or tank. For
			// example, 2900 and 3 kills give 20 + 30 = 50.
			PlayerPrefs.SetFloat("playerpuan", (PlayerPrefs.GetFloat("playerpuan") + ((tankjs.scmc / 145) + ((yokedilenkule + yokedilentank) * 10)))) ;
			Debug.Log(PlayerPrefs.GetFloat("playerpuan")) ;
			yokedilenkuleui.text = yokedilenkule.ToString() ;
			yokedilentankui.text = yokedilentank.ToString() ;
			bonusodului.text = ((yokedilenkule + yokedilentank) * 10).ToString() ;
			toplamodului.text = ((tankjs.scmc / 145) + ((yokedilenkule + yokedilentank) * 10)).ToString() ;
			zamansayitxt.text = zamantext.text ;
		} else if (!playerdurum) {
			basariligo.SetActive(false) ;
			basarisizgo.SetActive(true) ;
			// A loss costs 100 points, and the total is then clamped to 0–999999999 so it never
			// goes below zero.
			PlayerPrefs.SetFloat("playerpuan", (PlayerPrefs.GetFloat("playerpuan") - 100)) ;
			PlayerPrefs.SetFloat("playerpuan", Mathf.Clamp(PlayerPrefs.GetFloat("playerpuan"), 0, 999999999)) ;
			toplamodulBasarisizui.text = "-100" ;
		}
	}
	public virtual  void sayfn() {
		if (zamansayma == true) {
			saniyesayi ++ ;
			// For example, after 1:59 the next tick shows 2:00, and seconds under 10 get a leading
			// zero, as in 2:05.
			if (saniyesayi > 59) {
				dakikasayi ++ ;
				saniyesayi = 0 ;
			}
			if (saniyesayi < 10) {
				zamantext.text = ((("" + dakikasayi) + ":0") + saniyesayi) ;
			} else {
				zamantext.text = ((("" + dakikasayi) + ":") + saniyesayi) ;
			}
			// Rescheduling stops once zamansayma is false, which freezes the time shown.
			Invoke("sayfn", Time.timeScale) ;
		}
	}
	public virtual  void kulesayigunc() {
		uikulesayi.text = ("" + kulesayi) ;
	}
	public virtual  void Main() {
	}
}

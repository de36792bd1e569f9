/*
 * On enable, hides the controls, display and minimap, mutes all audio through AudioListener, and
 * logs the saved points one second later.
 */
using UnityEngine;

public class bitisekranacCS : MonoBehaviour {
	public GameObject kontrol;
	public GameObject display;
	public GameObject minimap;
	private GoogleMobileAds.Api.InterstitialAd reklamObjesi;
	void OnEnable () {
		Invoke("puanyaz",1f);
		kontrol.SetActive(false);
		display.SetActive(false);
		minimap.SetActive(false);
		AudioListener.volume=0;
	}

	void puanyaz(){
		Debug.Log("BiTiŞ PUAN PUAN:"+PlayerPrefs.GetFloat("playerpuan"));
	}

	void Update () {
	}
}

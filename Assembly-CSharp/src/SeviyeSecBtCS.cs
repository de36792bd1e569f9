/*
 * Drives one level-select button. Its level number is its own base plus the page offset from the
 * parent's SeviyesayiCS. It hides itself when the previous level is not finished or when the
 * number passes the maximum. After 0.1 s it fills the labels, the hidden-reward icons, the saved
 * time and, for finished levels, a point cost. Pressing it stores the chosen level and loads the
 * yukle scene, charging that cost when the level is replayed.
 */
using UnityEngine;
using UnityEngine.UI;
public class SeviyeSecBtCS : MonoBehaviour {
	public int seviyesayi=1;
	public int defaultseviyesayi=-1;
	public float maxseviye=16;
	public Text zaman;
	public Text seviyead;
	public GameObject puangerek;
	public Text gereklipuanlabel;

	public float gereklipuan; 
	public Text gerekliyazi;

	public GameObject gizliodulvar;
	public GameObject gizliodulyok;

	void OnEnable(){
		// The inspector number is kept once as the base, so repeated enables never add the page
		// offset twice.
		if(defaultseviyesayi==-1){
			defaultseviyesayi=seviyesayi;
		}
		maxseviye=transform.parent.gameObject.GetComponent<SeviyesayiCS>().maxseviye;
		Debug.Log(gameObject.transform.parent.gameObject);
		// For example, a base of 3 on page 1 (offset 8) gives level 11.
		seviyesayi=defaultseviyesayi+transform.parent.gameObject.GetComponent<SeviyesayiCS>().seviyesayi;

		// Level 1 is always open; level n needs seviye(n-1) marked bitirildi.
		if((PlayerPrefs.GetString("seviye"+(seviyesayi-1))!="bitirildi" && seviyesayi!=1) || seviyesayi>maxseviye){
			gameObject.SetActive(false);
		}

		Invoke("guncellefn",0.1f);
	}
	void guncellefn(){
		gerekliyazi.text=dilbilgijs.gerekliyazi;
		if(PlayerPrefs.GetString("seviye"+seviyesayi+"gizliodul")=="bitti"){
			
			gizliodulvar.SetActive(true);
			gizliodulyok.SetActive(false);
		}else{
			gizliodulvar.SetActive(false);
			gizliodulyok.SetActive(true);
		}
		seviyead.text=dilbilgijs.seviyeyazi+" "+seviyesayi;
		zaman.text=PlayerPrefs.GetString("seviye"+seviyesayi+"zaman");
		
		puangerek.SetActive(false);
		if(PlayerPrefs.GetString("seviye"+seviyesayi)=="bitirildi"){
			puangerek.SetActive(true);
			gereklipuanlabel.text=gereklipuan.ToString();
		}
	}
	public void girisfn(){
		if(PlayerPrefs.GetString("seviye"+seviyesayi)=="bitirildi"){
			// Replaying a finished level subtracts its cost and then clamps the total to
			// 0..999999999, so points never go negative.
			PlayerPrefs.SetFloat("playerpuan",PlayerPrefs.GetFloat("playerpuan")-gereklipuan);
			PlayerPrefs.SetFloat("playerpuan",Mathf.Clamp(PlayerPrefs.GetFloat("playerpuan"),0,999999999f));
			PlayerPrefs.SetString("yuklenecekseviye","seviye"+seviyesayi);	
			Application.LoadLevel("yukle");
		}else{
			PlayerPrefs.SetString("yuklenecekseviye","seviye"+seviyesayi);
			Application.LoadLevel("yukle");
		}
	}


}

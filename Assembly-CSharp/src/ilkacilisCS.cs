/*
 * At startup, if the first-run marker key is empty, writes default settings and progress into
 * PlayerPrefs. In either case it loads the "Menu" scene after 4.2 seconds.
 */
using UnityEngine;

public class ilkacilisCS : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// The marker is written first, and once it exists none of the defaults below are written
		// again. Changing a default here therefore only reaches players who have no marker key
		// saved.
		if(PlayerPrefs.GetString("testilkacilis006") == string.Empty){
			
			PlayerPrefs.SetString("testilkacilis006","1");
			
			PlayerPrefs.SetString("dilbilgist","en");
			// 1 selects the keys layout; kontrolsliderCS and kontrolayarlaCS treat 0 as joystick
			// and 1 as keys.
			PlayerPrefs.SetFloat("kontrolkayit",1);
			
			PlayerPrefs.SetFloat("playerpuan",2000);
			// "m" is the medium setting, which kaliteayarlafn maps to quality level 2.
			PlayerPrefs.SetString("kalite","m");
			PlayerPrefs.SetFloat("sesduzey",50);
			
			// Volumes are on a 0 to 100 scale; the sfx value is divided by 100 when a sound is
			// played.
			PlayerPrefs.SetFloat("sfxduzey",30);
			
			PlayerPrefs.SetFloat("sectanksayi",0);
			PlayerPrefs.SetFloat("sectanksayican",200);
			PlayerPrefs.SetFloat("sectanksayihiz",5);
			
			PlayerPrefs.SetFloat("tank1",1);
			
			// Hidden-reward flags for levels 1 to 15 all start empty.
			PlayerPrefs.SetString("seviye1gizliodul",string.Empty);
			PlayerPrefs.SetString("seviye2gizliodul",string.Empty);
			PlayerPrefs.SetString("seviye3gizliodul",string.Empty);
			PlayerPrefs.SetString("seviye4gizliodul",string.Empty);
			PlayerPrefs.SetString("seviye5gizliodul",string.Empty);
			PlayerPrefs.SetString("seviye6gizliodul",string.Empty);
			PlayerPrefs.SetString("seviye7gizliodul",string.Empty);
			PlayerPrefs.SetString("seviye8gizliodul",string.Empty);
			PlayerPrefs.SetString("seviye9gizliodul",string.Empty);
			PlayerPrefs.SetString("seviye10gizliodul",string.Empty);
			PlayerPrefs.SetString("seviye11gizliodul",string.Empty);
			PlayerPrefs.SetString("seviye12gizliodul",string.Empty);
			PlayerPrefs.SetString("seviye13gizliodul",string.Empty);
			PlayerPrefs.SetString("seviye14gizliodul",string.Empty);
			PlayerPrefs.SetString("seviye15gizliodul",string.Empty);
			
			//MP genel odul durumu kontrol stringi
			PlayerPrefs.SetString("MPGizliodul",string.Empty);
		}
		
		
		Debug.Log(PlayerPrefs.GetString("testilkacilis006"));
		Invoke ("gecis",4.2f);
	}
	
	void gecis(){
		Application.LoadLevel("Menu");
	}
}

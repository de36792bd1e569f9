/*
 * Language toggle button. On enable it shows the saved language code on its label and stores "en"
 * when nothing is saved. Each click switches between English and Turkish, reloads the dilbilgijs
 * strings and saves the new choice.
 */
using UnityEngine;
using UnityEngine.UI;

public class dilbtjs : MonoBehaviour {
	
	public Text dilyazi;
	public string yazi = "wdwdw";
	private static string tryaz = "tr";
	private static string enyaz = "en";
	
	
	// Use this for initialization
	void OnEnable () {
		if(PlayerPrefs.GetString("dilbilgist") == "en"){
			dilyazi.text = "EN";
		}else if(PlayerPrefs.GetString("dilbilgist") == "tr"){
			dilyazi.text = "TR";
		}else{
			//for first time
			dilyazi.text = "EN";
			// Saving the default means the first click finds "en" and switches to Turkish.
			PlayerPrefs.SetString("dilbilgist",enyaz);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void OnClick(){
		// Set before dildegistirfn so that call also refreshes the settings menu.
		dilbilgijs.sw = true;
		if(PlayerPrefs.GetString("dilbilgist") == "en"){
			//EN acık degistir
			dilbilgijs.dildegistirfn("tr");
			PlayerPrefs.SetString("dilbilgist",tryaz);
			dilyazi.text = "TR";
		}else if(PlayerPrefs.GetString("dilbilgist") == "tr"){
			//TR acık degistir
			dilbilgijs.dildegistirfn("en");
			PlayerPrefs.SetString("dilbilgist",enyaz);
			dilyazi.text = "EN";
		}else if(PlayerPrefs.GetString("dilbilgist") == string.Empty){
			dilbilgijs.dildegistirfn("en");
			PlayerPrefs.SetString("dilbilgist",enyaz);
			dilyazi.text = "EN";
		}
	}
}

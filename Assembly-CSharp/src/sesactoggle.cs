/*
 * Sound toggle saved as the text "True" or "False" in "sesbilgi". OnEnable restores it, writing
 * "True" on first use, and OnClick saves the current state.
 */
using UnityEngine;
using UnityEngine.UI;

public class sesactoggle : MonoBehaviour {
	
	public Toggle toggle;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnEnable(){
		
		if(PlayerPrefs.GetString("sesbilgi") == "False"){
			toggle.isOn = false;
		}else if(PlayerPrefs.GetString("sesbilgi") == "True"){
			toggle.isOn = true;
		}else if(PlayerPrefs.GetString("sesbilgi") == string.Empty){
			//for firsttime
			toggle.isOn = true;
			PlayerPrefs.SetString("sesbilgi",toggle.isOn.ToString());
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick(){
		PlayerPrefs.SetString("sesbilgi",toggle.isOn.ToString());
		Debug.Log(PlayerPrefs.GetString("sesbilgi"));
	}
}

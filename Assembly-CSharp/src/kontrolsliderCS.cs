/*
 * Control-scheme slider: 0 means joystick and 1 means keys, saved as the float "kontrolkayit".
 * OnEnable restores the slider and label, and kontrolfn saves each change.
 */
using UnityEngine;
using UnityEngine.UI;

public class kontrolsliderCS : MonoBehaviour {
	
	public Slider sliderkontrol;
	public Text label;
	public string joystickyazi = "JOYSTiCK";
	public string tuslaryazi = "TUŞLAR";
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnEnable(){
		// Takes the localized keys label from dilbilgijs on every enable; the joystick label is
		// never replaced.
		tuslaryazi = dilbilgijs.tuslaryazib;
		
		Debug.Log(PlayerPrefs.GetFloat("kontrolkayit") + ">>>>>>>>>>>>>>>>>>>");
		
		sliderkontrol.value = PlayerPrefs.GetFloat("kontrolkayit");
		if(sliderkontrol.value == 0){
			label.text = joystickyazi;
		}else if(sliderkontrol.value == 1){
			label.text = tuslaryazi;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void kontrolfn(){
		Debug.Log(sliderkontrol.value.ToString());
		PlayerPrefs.SetFloat("kontrolkayit", sliderkontrol.value);
		
		if(sliderkontrol.value == 0){
			label.text = joystickyazi;
		}else if(sliderkontrol.value == 1){
			label.text = tuslaryazi;
		}
	}
}

/*
 * Three-position quality slider, 0, 1 and 2, saved in PlayerPrefs "kalite" as "l", "m" and "h".
 * OnEnable moves the slider to the saved letter, and SetDurationToCurrentProgress writes the
 * letter and label for the current position. It only stores the choice; dilbilgijs.kaliteayarlafn
 * applies it.
 */
using UnityEngine;
using UnityEngine.UI;

public class kalitesliderCS : MonoBehaviour {
	
	public Slider slider;
	public Text label;
	
	public string defaultkalite = "m";
	public string low = "l";
	public string high = "h";
	
	// Use this for initialization
	void Start () {
		// Start runs after OnEnable. On a missing key, OnEnable finds nothing to match, so the
		// medium default and the slider position are set here.
		if(PlayerPrefs.GetString("kalite") == string.Empty){
			PlayerPrefs.SetString("kalite",defaultkalite);
			Debug.Log(PlayerPrefs.GetString("kalite"));
			
			slider.value = 1;
		}
	}
	
	void OnEnable(){
		if (PlayerPrefs.GetString("kalite") == "l")
		{
			slider.value = 0;
		}
		else if (PlayerPrefs.GetString("kalite") == "m")
		{
			slider.value = 1;
			
		}
		else if (PlayerPrefs.GetString("kalite") == "h")
		{
			slider.value = 2;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void SetDurationToCurrentProgress(){
		if (slider.value == 0)
		{
			label.text = "L";
			PlayerPrefs.SetString("kalite",low);
		}
		else if (slider.value == 1)
		{
			label.text = "M";
			PlayerPrefs.SetString("kalite",defaultkalite);
		}
		else if (slider.value == 2)
		{
			label.text = "H";
			PlayerPrefs.SetString("kalite",high);
		}
	}
}

/*
 * Music volume slider saved as the float "sesduzey". OnEnable restores it and shows the value
 * floored to a whole number; sesduzeyayarla saves each change and shows the value unrounded.
 */
using UnityEngine;
using UnityEngine.UI;

public class sesduzeyics : MonoBehaviour {
	
	public Slider sliderses;
	public Text text;
	// Use this for initialization
	void Start () {
	}
	
	void OnEnable(){
		
		Debug.Log(Mathf.FloorToInt(sliderses.value));
		
			sliderses.value = PlayerPrefs.GetFloat("sesduzey");
		text.text = Mathf.FloorToInt(sliderses.value).ToString();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void sesduzeyayarla(){
		PlayerPrefs.SetFloat("sesduzey", sliderses.value);
		text.text = sliderses.value.ToString();
		
		Debug.Log(PlayerPrefs.GetFloat("sesduzey"));
	}
}

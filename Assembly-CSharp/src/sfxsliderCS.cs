/*
 * SFX volume slider saved as the float "sfxduzey". OnEnable restores it and shows the floored
 * value; sfxduzeyayarla saves each change and shows the raw value.
 */
using UnityEngine;
using UnityEngine.UI;

public class sfxsliderCS : MonoBehaviour {
	
	public Slider slidersfx;
	public Text text;
	
	// Use this for initialization
	void Start () {}
	
	void OnEnable(){
		Debug.Log("SFX::" + PlayerPrefs.GetFloat("sfxduzey"));
		
		
		slidersfx.value = PlayerPrefs.GetFloat("sfxduzey");
		
		text.text = Mathf.FloorToInt(slidersfx.value).ToString();
	}
	// Update is called once per frame
	void Update () {}
	
	public void sfxduzeyayarla(){
		PlayerPrefs.SetFloat("sfxduzey", slidersfx.value);
		text.text = slidersfx.value.ToString();
		Debug.Log(PlayerPrefs.GetFloat("sfxduzey"));
	}
}

using UnityEngine;

/// <summary>
/// Plays a button sound scaled by the saved effects volume.
/// </summary>
public class gelistiryesilbtsesCS : MonoBehaviour {
	
	public GameObject labelses;
	
	public float baslavol;
	
	// Use this for initialization
	void Start () {
		baslavol = labelses.audio.volume;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void calfn(){
		// The saved volume is 0 to 100, so 30 turns a base volume of 1 into 0.3.
		labelses.audio.volume = baslavol* PlayerPrefs.GetFloat("sfxduzey")/100;
		labelses.audio.Play();
	}
}

using UnityEngine;

/// <summary>
/// Saves the two chosen feature strings to preferences.
/// </summary>
public class ozellikkaydetCS : MonoBehaviour {
	
	public string ozellikbirst = string.Empty;
	public string ozellikikist = string.Empty;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void kaydetfn(){
		// The saved key names are spelled this way; any reader must use the same spelling.
		PlayerPrefs.SetString("ozelleikbir",ozellikbirst);
		PlayerPrefs.SetString("ozelleikiki",ozellikikist);
		
		Debug.Log("ozellikbir>>>" + PlayerPrefs.GetString("ozelleikbir"));
		Debug.Log("ozelleikiki>>>" + PlayerPrefs.GetString("ozelleikiki"));
	}
}

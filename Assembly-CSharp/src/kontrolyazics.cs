using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets its label from the current language each time it is enabled.
/// </summary>
public class kontrolyazics : MonoBehaviour {
	
	public Text label;
	
	void OnEnable(){
		label.text = dilbilgijs.kontrolyazi;
	}
	// Update is called once per frame
	void Update () {
	
	}
}

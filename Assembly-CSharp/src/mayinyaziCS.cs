using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the localized mine explosion message whenever enabled.
/// </summary>
public class mayinyaziCS : MonoBehaviour {

	public Text label;
	// Use this for initialization
	void OnEnable () {
	
		label.text = dilbilgijs.mayinpatlamayazi;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

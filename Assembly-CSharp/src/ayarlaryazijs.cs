using UnityEngine;

public class ayarlaryazijs : MonoBehaviour {
	public UnityEngine.UI.Text label;
	/// <summary>
	/// Refreshed on each activation so the current language's text shows.
	/// </summary>
	void OnEnable () {
		label.text=dilbilgijs.ayarlaryazi;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

/*
 * Fills the settings labels from dilbilgijs and sets sw, so the next language change re-enables
 * the menu and refreshes this text.
 */
using UnityEngine;
using UnityEngine.UI;

public class menu1yazilarCS : MonoBehaviour {
	
	public Text goruntukaliteyazi;
	public Text muzikduzeyyazi;
	public Text sfxduzeyyazi;
	
	void OnEnable(){
		dilbilgijs.sw = true;
		goruntukaliteyazi.text = dilbilgijs.goruntukalite;
		muzikduzeyyazi.text = dilbilgijs.muzikduzey;
		sfxduzeyyazi.text = dilbilgijs.sfxduzey;
	}
	
	// Update is called once per frame
	void Update () {
	}
}

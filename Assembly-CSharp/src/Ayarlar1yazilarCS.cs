/*
 * Fills the four settings-screen labels from dilbilgijs strings on each enable, so they show the
 * strings current at that moment.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ayarlar1yazilarCS : MonoBehaviour {
	public Text ayarlaryazi;
	public Text goruntukalitesi;
	public Text muzikduzey;
	public Text sfxduzey;

	void OnEnable(){
		ayarlaryazi.text=dilbilgijs.ayarlaryazi;
		goruntukalitesi.text=dilbilgijs.goruntukalite;
		muzikduzey.text=dilbilgijs.muzikduzey;
		sfxduzey.text=dilbilgijs.sfxduzey;
	}
}

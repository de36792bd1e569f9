/*
 * Sets the settings title and control labels from dilbilgijs on each enable.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ayarlar2yazilarCS : MonoBehaviour {
	public Text ayarlaryazi;
	public Text kontrolyazi;
	void OnEnable(){
		ayarlaryazi.text=dilbilgijs.ayarlaryazi;
		kontrolyazi.text=dilbilgijs.kontrolyazi;
	}
}

/*
 * Refreshes the continue, settings, exit and menu labels from dilbilgijs strings on every enable;
 * the empty Update does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menu0yazilarCS : MonoBehaviour {
	public Text devamtxt;
	public Text ayarlartxt;
	public Text cikistxt;
	public Text menutxt;

	void OnEnable(){
		ayarlartxt.text=dilbilgijs.ayarlaryazi;
		devamtxt.text=dilbilgijs.devamyazi;
		cikistxt.text=dilbilgijs.cikisyazi;
		menutxt.text=dilbilgijs.menuyazi;
	}
	void Update () {
	
	}
}

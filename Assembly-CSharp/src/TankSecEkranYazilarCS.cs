/*
 * Sets the upgrade and buy labels from dilbilgijs on every enable; the upgrade label reuses
 * gerekliyazi.
 */
using UnityEngine;
using UnityEngine.UI;

public class TankSecEkranYazilarCS : MonoBehaviour {
	public Text gelistiryazi;
	public Text satinalyazi;
	
	
	void OnEnable(){
		gelistiryazi.text=dilbilgijs.gerekliyazi;
		satinalyazi.text=dilbilgijs.satinalyazi;
	}
	
	void Update () {
		
	}
}

/*
 * Resumes play from a menu. When enabled, it hides the control camera (found by the "kontrolcam"
 * tag if not assigned) and, if one exists, the minimap and its frame. On click it restores the
 * saved settings, full volume and a 0.85 time scale, shows the control camera and display, and
 * hides this menu and parentcam.
 */
using UnityEngine;

[System.Serializable]
public class menudevambtjs : MonoBehaviour{
	public  GameObject kontrolmenucam  ;
	public  GameObject parentcam  ;
	public  GameObject minimap  ;
	public  GameObject display  ;
	public  GameObject minimapCerceve  ;
	public virtual  void OnEnable() {
		if (kontrolmenucam == null) {
			kontrolmenucam = GameObject.FindGameObjectWithTag("kontrolcam") ;
		}
		minimap = MinimapCamJS.minimapcam ;
		kontrolmenucam.SetActive(false) ;
		if (minimap != null) {
			minimap.SetActive(false) ;
			minimapCerceve.SetActive(false) ;
		}
	}
	public virtual  void Update() {
	}
	public virtual  void OnClick() {
		// A saved value of 0 sets tuskontrol to false and 1 sets it to true; any other value
		// leaves it unchanged.
		if (PlayerPrefs.GetFloat("kontrolkayit") == 0) {
			tankjs.tuskontrol = false ;
		} else if (PlayerPrefs.GetFloat("kontrolkayit") == 1) {
			tankjs.tuskontrol = true ;
		}
		if (PlayerPrefs.GetString("minimapdurum") == "sec") {
			minimap.SetActive(true) ;
		}
		AudioListener.volume = 1 ;
		Time.timeScale = 0.85f ;
		kontrolmenucam.SetActive(true) ;
		display.SetActive(true) ;
		gameObject.transform.parent.gameObject.SetActive(false) ;
		parentcam.SetActive(false) ;
	}
	public virtual  void Main() {
	}
}

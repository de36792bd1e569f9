/*
 * Pause handler: it hides the controls and display and shows the menu. In single player (MPSW
 * false) it mutes audio and stops time. In multiplayer it instead disables the tank and input
 * components on the object named after the Photon player name plus "tnk".
 */
using UnityEngine;

public class durdurbtjs : Photon.MonoBehaviour {
	
	public GameObject kontrolekran;
	public GameObject menu;
	public GameObject display;
	
	public bool MPSW;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void durudurfn(){
		kontrolekran.SetActive(false);
		display.SetActive(false);
		menu.SetActive(true);
		
		if(!MPSW){
			AudioListener.volume = 0;
			Time.timeScale = 0;
		}else{
			GameObject.Find(PhotonNetwork.playerName + "tnk").gameObject.GetComponent<tankCS>().enabled = false;
			GameObject.Find(PhotonNetwork.playerName + "tnk").gameObject.GetComponent<GirisPlayerkontrolCS>().enabled = false;
		}
	}
}

using UnityEngine;

public class MPPlayerAdCS : MonoBehaviour {
	public bool aktifkal;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Waits for a Photon player name, names this object after it, sets layer 8 for master or
		// 20 otherwise, then stops updating.
		if(PhotonNetwork.playerName != string.Empty){

			gameObject.name = PhotonNetwork.playerName;

				if(!PhotonNetwork.isMasterClient){	
					gameObject.layer = 20;
				}
				else{
					gameObject.layer = 8;
				}
				this.enabled = false;

			// aktifkal keeps the object active afterwards.
			if(!aktifkal){
			gameObject.SetActive(false);
			}
		}
	}
}

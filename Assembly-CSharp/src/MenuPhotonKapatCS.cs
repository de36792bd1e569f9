/*
 * Disconnects from Photon each time this object is enabled.
 */
using UnityEngine;

public class MenuPhotonKapatCS : Photon.MonoBehaviour {
	void OnEnable(){
		PhotonNetwork.Disconnect();
	}
}

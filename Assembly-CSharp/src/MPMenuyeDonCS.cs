/*
 * Leaves the Photon session when baglantiyikes is called, such as from a UI button.
 */
using UnityEngine;

public class MPMenuyeDonCS : Photon.MonoBehaviour {
	public void baglantiyikes(){
		PhotonNetwork.Disconnect();
	}
}

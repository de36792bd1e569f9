/*
 * Chooses one child pack to show on all clients. Four seconds after start, the client named
 * "Player1" picks a random child index and activates that child; the index is then streamed to
 * other clients, who activate the same child.
 */
using UnityEngine;

public class MPPacksCS : Photon.MonoBehaviour {

	public int sayac;


	// Use this for initialization
	void Start () {
		// -1 marks that no child is chosen yet and blocks a second pick.
		sayac = -1;
		Invoke ("sayackontrol", 4f);
	}
	void sayackontrol(){
		Debug.Log ("PAKET PLAYERNAME" + PhotonNetwork.playerName);
				if (sayac == -1 && PhotonNetwork.playerName == "Player1") {
						// The integer Range excludes its upper bound, so with 3 children the index
						// is 0, 1 or 2.
						sayac = Random.Range(0,transform.childCount);
					transform.GetChild(sayac).gameObject.SetActive(true);
		
				}
		}
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info) {
		
		
		if (stream.isWriting && PhotonNetwork.playerName == "Player1") {
			stream.SendNext(sayac);
				}
		if (stream.isReading && PhotonNetwork.playerName != "Player1") {
			sayac = (int)stream.ReceiveNext();
			// Stops a received -1 or out-of-range index from selecting a child.
			if (sayac >= 0 && sayac < transform.childCount) {
				transform.GetChild(sayac).gameObject.SetActive(true);
			}
				}
	}
}

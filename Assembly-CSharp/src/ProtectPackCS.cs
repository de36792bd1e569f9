/*
 * Shield pickup. When a collider tagged "tank" enters, the root tankCS shield rises by 50, clamped
 * to 0..maxshield, and the pickup's root object is destroyed at once. alindi is streamed over
 * Photon and also set by the guncellefn RPC; while true, Update lifts the object 0.05 each frame.
 */
using UnityEngine;

public class ProtectPackCS : MonoBehaviour {

	public bool alindi;

	void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info) {
		
		
		// Sends when writing and takes the value when reading, with no check of who owns the view.
		if (stream.isWriting ) {
				stream.SendNext(alindi);
				}

		if (stream.isReading ) {
				alindi = (bool)stream.ReceiveNext();
					}
	}
	void Update () {
				if (alindi) {
						transform.position += new Vector3 (0, 0.05f, 0);
						}
		}
	[RPC]
	void guncellefn(){
		alindi = true;
	}
	// Use this for initialization
	void Start () {
	
	}
	
	void bitir () {
		Destroy ((transform.root).gameObject);

	}
	void OnTriggerEnter(Collider playertemas){
		if (playertemas.gameObject.tag == "tank") {
						(playertemas.gameObject.transform.root).gameObject.GetComponent<tankCS> ().shield += 50f;
						(playertemas.gameObject.transform.root).gameObject.GetComponent<tankCS> ().shield = Mathf.Clamp ((playertemas.gameObject.transform.root).gameObject.GetComponent<tankCS> ().shield, 0, (playertemas.gameObject.transform.root).gameObject.GetComponent<tankCS> ().maxshield);
						alindi = true;
						bitir();
				}
	}
}

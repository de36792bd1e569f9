using UnityEngine;

/// <summary>
/// Mirrors the root object's audio pitch and playing state from the owner to other clients.
/// </summary>
public class MPPlayerSesAlCS : Photon.MonoBehaviour {
	public bool calma;

	// Use this for initialization
	void Start () {
		// Remote tanks fade with distance.
		if (!photonView.isMine) {
			audio.rolloffMode = AudioRolloffMode.Logarithmic;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.root.gameObject.audio.isPlaying) {
			calma = true;
				}
		else{
			calma = false;
		}

	}
	void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info) {
		if (stream.isWriting ) {
			// We own this player: send the others our data
			
			stream.SendNext(transform.root.gameObject.audio.pitch);
			stream.SendNext(calma);
		}
		// Reads must match the send order: pitch first, then the playing flag.
		if (stream.isReading  && !photonView.isMine) {
			// Network player, receive data
			transform.root.gameObject.audio.pitch = (float)stream.ReceiveNext();
			
			calma = (bool)stream.ReceiveNext();
			// Checking isPlaying keeps the clip from restarting on every update.
			if(calma && !transform.root.gameObject.audio.isPlaying){
				transform.root.gameObject.audio.Play();
					}
			else if(!calma){
				
				transform.root.gameObject.audio.Stop();
			}

		}
	}
}

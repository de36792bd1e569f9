using UnityEngine;

/// <summary>
/// Rocket pickup: when this client's own tank takes it, once, adds 20 to "roketbtbecerisayi", tells
/// all clients to start it rising, destroys it after a second.
/// </summary>
public class bombPackCS : Photon.MonoBehaviour {
	public bool alindi;

	// Use this for initialization
	void Start () {
	
	}
	void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info) {
		
		
		// Only the owner writes and only others read, keeping the stream order matched.
		if (stream.isWriting && photonView.isMine) {
			stream.SendNext(alindi);
				}
		
		if (stream.isReading  && !photonView.isMine) {
			alindi = (bool)stream.ReceiveNext();
				}
	}
	// Update is called once per frame
	void Update () {
		if (alindi) {
						transform.position += new Vector3 (0, 0.05f, 0);
						}
				
	}
	[RPC]
	void guncellefn(){
		alindi = true;
		// Every client, told that it is taken, removes its own copy a second later.
		Invoke("bitir",1f * Time.timeScale);
	}
	void bitir () {
		Destroy ((transform.root).gameObject);
		}
	void OnTriggerEnter(Collider playertemas){
		if (playertemas.gameObject.tag == "tank" && !alindi && playertemas.transform.root.GetComponent<PhotonView>().isMine) {
			PlayerPrefs.SetFloat("roketbtbecerisayi",PlayerPrefs.GetFloat("roketbtbecerisayi") + 20f);
			alindi = true;
			photonView.RPC("guncellefn",PhotonTargets.All);
			Invoke("bitir",1f * Time.timeScale);
		}
	}
}

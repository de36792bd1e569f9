/*
 * A networked timed-defence pickup. When a tank that is not on layer 20 touches it, the pickup
 * marks itself taken and tells every client through an RPC. It then spawns the defanskure prefab
 * over the network, binds that to the tank that took it, and optionally renames it with ozelAd
 * plus the tank's name. The synced alindi makes every copy rise until its root is destroyed.
 */
using UnityEngine;

public class sureliDefansPackCS : Photon.MonoBehaviour {
	public bool alindi;
	public string defanskure;
	public bool ozelAddurum;
	public string ozelAd=string.Empty;
	void Start () {
			
	}
	void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
	{
		if(stream.isWriting){
			stream.SendNext(alindi);
			
		}
		if(stream.isReading){
			alindi=(bool)stream.ReceiveNext();
		}

	}

	void Update () {
		if(alindi){
			transform.position+=new Vector3(0,0.05f,0);
		}
	}
	[RPC]
	private void guncellefn(){
		alindi=true;
		// Every client, told that it is taken, removes its own copy a second later.
		Invoke("bitir",1f*Time.timeScale);
	}
	void bitir(){
		Destroy(transform.root.gameObject);
	}

	void OnTriggerEnter(Collider playertemas){
		// alindi stops two contacts from spawning two shields.
		if(playertemas.gameObject.tag=="tank"&&!alindi&&playertemas.gameObject.layer!=20){
			alindi=true;

			photonView.RPC("guncellefn",PhotonTargets.All,new object[0]);
			Debug.Log("SURELi DEFANS.................................................................................................");
			// Collision with the tank and the owner fields are set only after the spawn returns.
			GameObject surelidefansGO=PhotonNetwork.Instantiate(defanskure,transform.position,transform.rotation,0);
			Physics.IgnoreCollision(surelidefansGO.collider,playertemas.transform.root.gameObject.transform.Find("Tank1").collider);
			surelidefansGO.GetComponent<surelidefansCS>().tankad=playertemas.gameObject.transform.root.gameObject.name;
			surelidefansGO.GetComponent<surelidefansCS>().playertank=playertemas.gameObject.transform.root.gameObject;
			if(ozelAddurum){
				surelidefansGO.gameObject.name=ozelAd+playertemas.transform.root.gameObject.name;
			}
			Invoke("bitir",1f*Time.timeScale);
		}

	}

}

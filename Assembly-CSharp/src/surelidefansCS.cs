/*
 * A shield that follows its owner's tank. On layer 22 it reflects any rocket entering it back onto
 * the shooter through aynalafn; on other layers it only stops the rocket through hizkesfn. Only
 * the owner moves it, 0.985 units above the tank, and destroys it over the network after 24 scaled
 * seconds when sureli is set. Remote copies learn the name, layer and tank from the stream.
 */
using UnityEngine;

public class surelidefansCS : Photon.MonoBehaviour {
	public string tankad;
	public GameObject playertank;
	public bool sureli=true;
	void OnTriggerEnter(Collider roketalgila){
		if(gameObject.layer==22){
			 if(roketalgila.gameObject.GetComponent<rocketCS>()){
							roketalgila.gameObject.GetComponent<rocketCS>().aynalafn();
						}
		}else if(gameObject.layer!=22){
			if(roketalgila.gameObject.GetComponent<rocketCS>()){
							roketalgila.gameObject.GetComponent<rocketCS>().hizkesfn();
						}
		}

		
			}
	void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
	{
		if(stream.isWriting){
			stream.SendNext(gameObject.name);
			stream.SendNext(gameObject.layer);
			stream.SendNext(tankad);
			
		}
		// Remote copies read name, layer and tankad in write order and ignore collisions with the
		// named tank's "Tank1".
		if(stream.isReading&&!photonView.isMine){
			
			gameObject.name=(string)stream.ReceiveNext();
			gameObject.layer=(int)stream.ReceiveNext();
			tankad=(string)stream.ReceiveNext();
			Physics.IgnoreCollision(GameObject.Find(tankad).gameObject.transform.Find("Tank1").gameObject.collider, gameObject.collider);
		}
		
	}
	void OnEnable () {
		if(!photonView.isMine)return;
		// When sureliDefansPackCS spawns the shield, tankad is set only after
		// PhotonNetwork.Instantiate returns, so it can still be empty here; the pack ignores that
		// collision itself.
		if(tankad!=string.Empty){
		Physics.IgnoreCollision(GameObject.Find(tankad).gameObject.transform.Find("Tank1").gameObject.collider, gameObject.collider);
		}
		if(sureli){
		Invoke("bitirfn",24*Time.timeScale);
		}

		if(playertank==null&&!photonView.isMine){
			plbulfn();
		}

	}
	private void plbulfn(){
		playertank=GameObject.Find(tankad).gameObject;
		Physics.IgnoreCollision(GameObject.Find(tankad).gameObject.transform.Find("Tank1").gameObject.collider, gameObject.collider);
	}
	void Update () {
		// Only the owner moves the shield; other clients get its position from the network view.
		if(!photonView.isMine||playertank==null)return;
		transform.position=new Vector3(playertank.transform.position.x,playertank.transform.position.y+0.985f,playertank.transform.position.z);
	}
	void bitirfn(){
		PhotonNetwork.Destroy(gameObject);
		Debug.Log("AYNALAMA BİTİR.");

	}

}

/*
 * A networked score pickup. It is nudged by up to 1.2 units on x and z at Start. The first tank to
 * touch it gets its points and makes every client play the sound, and the pickup then rises each
 * frame until it is destroyed a second later. durum is synced, so remote copies also rise and do
 * not pay out again.
 */
using UnityEngine;

public class puanAlCS : Photon.MonoBehaviour {
	public GameObject tankGO;


	public bool durum;

	
	void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
	{
		if(stream.isWriting){
			stream.SendNext(durum);
		}
		if(stream.isReading){
			durum=(bool)stream.ReceiveNext();
		}
		
	}
	

	void Start () {
		transform.position+=new Vector3(Random.Range(-1.2f,1.2f),0,Random.Range(-1.2f,1.2f));

	adkontrolfn();
	}
	private void adkontrolfn(){
		if(GameObject.FindGameObjectWithTag("mpplayerad").name!="PlayerAd"){
			Debug.Log("kontrolson:"+GameObject.FindGameObjectWithTag("mpplayerad").name+"tnk");
			tankGO=GameObject.Find(GameObject.FindGameObjectWithTag("mpplayerad").name+"tnk").gameObject;
		}else{
			Invoke("adkontrolfn",0.5f*Time.deltaTime);		
		}
		
		
	}


	void yerdegis(){
	}
	void bitir(){
		Destroy(gameObject);
	}
	void Update () {
		if(durum){
		gameObject.transform.Translate(0,0.05f,0);
		}

	}
	[RPC]
	private void sescalfn(){
		this.audio.Play();
		
	}
	void OnTriggerEnter(Collider temaspuan){
		// durum blocks a second payout while the pickup is rising.
		if(temaspuan.gameObject.tag=="tank"&&!durum){
			tankCS tankjs=temaspuan.gameObject.transform.root.gameObject.GetComponent<tankCS>();
			tankjs.scoresayi+=50;
			// 7250 is 50*145, so scmc stays at 145 times scoresayi.
			tankjs.scmc+=7250;
			// If the two have drifted, scoresayi is rebuilt from scmc; e.g. scmc 21750 with
			// scoresayi 140 becomes 150.
			if(tankjs.scmc!=tankjs.scoresayi*145){
				tankjs.scoresayi=tankjs.scmc/145;
			}
			// Buffered, so players who join later also receive the sound call.
			photonView.RPC("sescalfn",PhotonTargets.AllBuffered,new object[0]);
			durum=true;
			Invoke("bitir",1f);
		}
	}
	
}

/*
 * A pickup that calls kattetikle on the root tankCS of the first tank that touches it, ignoring
 * layer 20, then rises and is destroyed. alindi blocks a second pickup and starts the rise; it is
 * serialized and also set on all clients by the guncellefn RPC.
 */
using UnityEngine;

public class ikikatpackCS : Photon.MonoBehaviour {
	
	public bool alindi;
	void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
	{
		
		if(stream.isWriting )
		{

			stream.SendNext(alindi);
		}
		if(stream.isReading)
		{

			alindi= (bool) stream.ReceiveNext();
			
		}
	}
	
	
	void Update () 
	{
		
		if(alindi)
		{
			transform.position += new Vector3(0f,0.05f,0);
		}
	}
	
	
	[RPC]void guncellefn()
	{
		alindi=true;
		// Every client, told that it is taken, removes its own copy a second later.
		Invoke("bitir",1f*Time.timeScale);
	}
	
	
	
	void Start () {
		
	}
	void bitir()
	{
		Destroy(transform.root.gameObject);
	}
	void OnTriggerEnter( Collider playertemas)
	{
		if(playertemas.gameObject.tag=="tank" && !alindi)

			if(playertemas.gameObject.layer!=20)
		{
			// Unlike the health pack, the effect goes to tankCS on the root, not to a Tank1 child.
			tankCS tank=playertemas.gameObject.transform.root.gameObject.GetComponent<tankCS>();
			tank.kattetikle();
			// alindi is set locally before the RPC, so a second contact on this client is ignored
			// at once.
			alindi=true;
			photonView.RPC("guncellefn", PhotonTargets.All);
			Invoke("bitir",1f*Time.timeScale);
		}



	}
}

/*
 * A pickup that, on first contact with a tank, adds 150 to the can of its Tank1 child, clamped to
 * maxcan, and lights the tank's canartisikGO. It then rises and is destroyed a second later.
 * alindi both starts the rise and blocks a second pickup; it is serialized and also set on every
 * client through the guncellefn RPC.
 */
using UnityEngine;

public class healtPackCS : Photon.MonoBehaviour {
	
	public bool alindi;
	public GameObject yesilisik;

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
		{
			// Example: can 80 with maxcan 200 becomes 230, and the clamp on the next line brings
			// it back to 200.
			playertemas.gameObject.transform.root.gameObject.transform.Find("Tank1").GetComponent<canCS>().can+=150;
			playertemas.gameObject.transform.root.gameObject.transform.Find("Tank1").GetComponent<canCS>().can=Mathf.Clamp(playertemas.gameObject.transform.root.gameObject.transform.Find("Tank1").GetComponent<canCS>().can,0,playertemas.gameObject.transform.root.gameObject.transform.Find("Tank1").GetComponent<canCS>().maxcan);
			yesilisik=playertemas.gameObject.transform.root.gameObject.GetComponent<tankCS>().canartisikGO;
			yesilisik.SetActive(true);
			// Setting alindi locally right away blocks another contact on this client before the
			// RPC arrives.
			alindi=true;
			photonView.RPC("guncellefn", PhotonTargets.All);
			Invoke("bitir",1f*Time.timeScale);
		}
		
		
		
	}
}

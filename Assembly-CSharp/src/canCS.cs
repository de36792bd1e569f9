/*
 * Tracks a synced can value against maxcan and, once it reaches zero or below, blows up the object
 * after a one-second delay. The owning client writes can, maxcan and MPplayerAd on each serialize
 * tick, and every other client reads them in that same order. Other scripts lower can directly and
 * call kirmiziaktive for the hit flash; Update only reacts to the result.
 */
using UnityEngine;

public class canCS : Photon.MonoBehaviour {

	public string MPplayerAd;

	public float maxcan;
	public float can;
	public GameObject duman;
	public bool anaobjeyoket;
	public GameObject kirmiziGO;
	public bool patlayiciSW;

	public float bekletmesure = 1.5f;
	public bool aktif=true;
	public bool yoketdurum=true;

	void Start () 
	{
		// Remote copies of a non-explosive object are pinned in place: frozen constraints plus
		// heavy drag and mass keep local physics from moving them.
		if(!photonView.isMine && !patlayiciSW)
		{
			gameObject.transform.root.gameObject.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			gameObject.transform.root.gameObject.rigidbody.drag=200f;
			gameObject.transform.root.gameObject.rigidbody.mass=100f;
		}
	}
	void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
	{
		if(stream.isWriting )
			if(photonView.isMine)
			{
				stream.SendNext(can);
				stream.SendNext(maxcan);
				stream.SendNext(MPplayerAd);
			}
		if(stream.isReading)
		{
			can= (float)stream.ReceiveNext();
			maxcan= (float)stream.ReceiveNext();
			MPplayerAd= (string) stream.ReceiveNext();
		}
	}


	public void kirmiziaktive()
	{
		// Switching it off and then on re-enables kirmiziGO even when it is already active, so
		// every hit restarts it.
		kirmiziGO.SetActive(false);
		kirmiziGO.SetActive(true);
	}


	

	

	// Update is called once per frame
	void Update () {

		if(can <=0 && aktif)
		{
			// aktif goes false at once, so the one-second Invoke is scheduled only once rather
			// than every frame while can stays at zero.
			Invoke("patla",1f);
			aktif=false;
		}
	}
	void zamanlibitirfn()
	{
		gameObject.transform.root.GetComponent<tankCS>().bitirme();
	}
	void patla()
	{
		// A heal that lands during the one-second delay cancels the blast and re-arms the check in
		// Update.
		if(can>0)
		{
			aktif=true;
			return;
		}
		if(photonView.isMine && !patlayiciSW)
			Destroy (gameObject.transform.root.transform.Find("0Minimap").gameObject);
			
	
		duman.SetActive(true);
		
		// The own tank is left for bitirme, which the invoke below runs and which removes it over the
		// network; destroying it here would cancel that invoke.
		if(yoketdurum && (!photonView.isMine || patlayiciSW))
		{
			if(anaobjeyoket)
			{
				Destroy(transform.root.gameObject);
			}
			else
			{
				Destroy(gameObject);
			}
			Debug.Log("düsman patla");

		}
		if(!photonView.isMine)
			return;

		// Only the owner schedules bitirme on tankCS, three seconds scaled by timeScale.
		Invoke ("zamanlibitirfn",3f*Time.timeScale);

	}
}

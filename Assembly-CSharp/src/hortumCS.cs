/*
 * A spawned object that spins any tank staying in its trigger by 20 degrees per physics step
 * around the vertical axis. It skips the Tank1 of the tank named tankad. Its lifetime is 3 seconds
 * plus 2 per hortumbtsayi level stored under tagbilgi, and only the owner schedules the networked
 * destroy. The object's name and tankad are streamed so that remote copies can look up the same
 * source tank.
 */
using UnityEngine;

public class hortumCS : Photon.MonoBehaviour {
	
	public string tagbilgi;
	public string tankad=string.Empty;
	public GameObject tank;
	private float bitirme;

	public bool durum=true;
	void Start () 
	{
		tank= GameObject.Find(tankad).transform.FindChild("Tank1").gameObject;
		
		// Example: a stored level of 2 gives 3 + 4 = 7 seconds.
		bitirme=3f+PlayerPrefs.GetFloat(tagbilgi+"hortumbtsayi")*2;
		Debug.Log("HORTUM SAYı:"+ PlayerPrefs.GetFloat(tagbilgi+"hortumbtsayi"));
		if(photonView.isMine)
			Invoke("bitir",bitirme);
			}
	void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
	{
		if(stream.isWriting )
		{
			stream.SendNext(gameObject.name);
			stream.SendNext(tankad);
		}
		if(stream.isReading)
		{
			gameObject.name =(string) stream.ReceiveNext();
			tankad= (string)stream.ReceiveNext();
			// The source-tank lookup is repeated on every received tick.
			tank= GameObject.Find(tankad).transform.FindChild("Tank1").gameObject;
		}
	}
	void bitir()
	{
		PhotonNetwork.Destroy(gameObject);
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.position +=new Vector3(0f,0.0001f,0f);
	}
	
	void OnTriggerStay(Collider temas12)
	{
		if(temas12.gameObject.tag=="tank")
		{
			// durum lets the spin be switched off without removing the object.
			if(temas12.gameObject.collider != tank.collider && durum)
			temas12.gameObject.transform.root.gameObject.transform.Rotate(0,20,0);
		}
	}
}

/*
 * A mine that damages a tank other than the one named tankad when that tank collides with it. The
 * hit takes vurmaguc times guckatsayi from the tank's can, shows mayinyazigo and dumanGO, and
 * turns the mine into a trigger. durum marks the mine as spent so it hits only once. The mine is
 * destroyed over the network 3 scaled seconds after a hit, or 18 after Start. The owner streams
 * tankad, the power values and durum, and readers resolve kaynakGO from tankad on each tick.
 */
using UnityEngine;

public class mayinCS : Photon.MonoBehaviour {

	public string tankad;
	public bool durum=false;
	public GameObject patlayanobje;
	public GameObject dumanGO;
	public GameObject mayinyazigo;
	public GameObject kaynakGO;
	public float patlamagucu=90;
	public float patlamaradius=5;
	public float vurmaguc=20;
	public float guckatsayi=1;
	void Start () 
	{
		// An unused mine expires after 18 scaled seconds.
		Invoke("bitir",Time.timeScale*18);

	}
	void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
	{
		
		if(stream.isWriting )
		{
			stream.SendNext(tankad);
			stream.SendNext(patlamagucu);
			stream.SendNext (vurmaguc);
			stream.SendNext(guckatsayi);
			stream.SendNext(durum);
		}
		if(stream.isReading)
		{
			tankad= (string) stream.ReceiveNext();
			// kaynakGO is resolved right after the name is read, and the remaining reads follow in
			// the order they were written.
			kaynakGO= GameObject.Find(tankad).transform.FindChild("Tank1").gameObject;
			patlamagucu = (float)stream.ReceiveNext();
			vurmaguc= (float)stream.ReceiveNext();
			guckatsayi = (float)stream.ReceiveNext();
			durum= (bool) stream.ReceiveNext();
		}
	}
	void OnCollisionEnter(Collision mayintemas)
	{
		Debug.Log("Mayin Collision:"+mayintemas.gameObject.name);
		// The checks run from the outside in: the root must have a Tank1 child, that child must be
		// tagged tank, and the root's name must differ from the source tank's root name.
		if(mayintemas.gameObject.transform.root.gameObject.transform.Find("Tank1")!=null)
		if(mayintemas.gameObject.transform.root.gameObject.transform.Find("Tank1").gameObject.tag=="tank")
		if(mayintemas.gameObject.transform.root.gameObject.name!=kaynakGO.gameObject.transform.root.gameObject.name && !durum)
		{
			// Example: vurmaguc 20 with guckatsayi 1 removes 20.
			mayintemas.gameObject.transform.root.gameObject.transform.Find("Tank1").gameObject.GetComponent<canCS>().can-= vurmaguc*guckatsayi;
			mayintemas.gameObject.transform.root.gameObject.transform.Find("Tank1").gameObject.GetComponent<canCS>().kirmiziaktive();
			durum=true;
			mayinyazigo.SetActive(true);
			dumanGO.SetActive(true);
			Invoke("bitir",Time.timeScale*3);
			// A trigger collider no longer produces collision callbacks, and durum blocks any that
			// still arrive.
			gameObject.collider.isTrigger=true;
		}
   

	}
	void bitir()
	{
		PhotonNetwork.Destroy(photonView);
	}
}

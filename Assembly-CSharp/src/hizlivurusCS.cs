/*
 * A short strike hitbox that hits at most one tank on another layer each time it is enabled, then
 * switches itself off in two timed steps. Each enable resets aktif and hides carpisikGO. bitir
 * runs after 0.4 s, removes the root's drag and hides the effect; bitir2 runs a third of timeScale
 * later, stops the tank through tankCS and lifts hareketengelle. All four synced values are
 * written and read in the same order on each tick.
 */
using UnityEngine;

public class hizlivurusCS : MonoBehaviour {

	public float vurusguc;
	public GameObject carpisikGO;
	public bool aktif=true;
	public float guckatsayi = 1f;

	void Start () 
	{
	
	}

	void OnEnable()
	{
		carpisikGO.SetActive(false);
		aktif=true;
		Invoke("bitir",.4f);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
	{
		
		if(stream.isWriting )
		{
			stream.SendNext(vurusguc);
			stream.SendNext(aktif);
			stream.SendNext(carpisikGO.activeSelf);
			stream.SendNext(guckatsayi);
		}
		if(stream.isReading )
		{
			vurusguc= (float)stream.ReceiveNext();
			aktif= (bool)stream.ReceiveNext();
			carpisikGO.SetActive((bool) stream.ReceiveNext());
			guckatsayi= (float)stream.ReceiveNext();
		}
	}
	void bitir()
	{
		transform.root.gameObject.rigidbody.drag=0;
		carpisikGO.SetActive(false);

		Invoke("bitir2",Time.timeScale/3);
	}
	void bitir2()
	{
		transform.root.gameObject.GetComponent<tankCS>().hareketdurdur();
		// hareketengelle is cleared after the object is deactivated; the rest of the method still
		// runs.
		gameObject.SetActive(false);
		transform.root.gameObject.GetComponent<tankCS>().hareketengelle=false;

	}
	
	void OnTriggerEnter(Collider collision14)
	{
		// Colliders on the strike's own layer are ignored.
		if(collision14.gameObject.layer != gameObject.layer)
			if(collision14.gameObject.tag=="tank")
			{
			Debug.Log("hizli vurus");
			if(aktif)
			{
				carpisikGO.SetActive(true);
				// Damage is vurusguc times guckatsayi; for example, 20 × 1.5 takes 30 from can.
				collision14.collider.gameObject.GetComponent<canCS>().can-=vurusguc *guckatsayi;
				collision14.collider.gameObject.GetComponent<canCS>().kirmiziaktive();
				// The struck tank's targetCS is pointed at this strike's root.
				collision14.collider.gameObject.transform.root.gameObject.GetComponent<targetCS>().targetGO = transform.root.gameObject;
				aktif=false;
			}
			}
	}
}

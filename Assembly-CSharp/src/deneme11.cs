/*
 * Runs a spinning blade that grows each frame, deals one hit per activation to a tank it touches,
 * and switches itself off after 2.5 scaled seconds. Start reads the damage from
 * tankCS.tessterehasar on the root, and the owner then streams hasarsayi, guckatsayi and aktif to
 * remote copies. On the owner, sp and spc are shown while something touches the blade and hidden
 * on exit or when it ends, and sp is kept at a fixed offset from the root.
 */
using UnityEngine;

public class deneme11 : Photon.MonoBehaviour {

	public GameObject sp;
	public GameObject spc;
	public Transform anaGO;
	public float hasarsayi;
	public GameObject serit1;
	public GameObject serit2;
	public bool aktif=true;
	public float guckatsayi=1f;
	void OnDisable () {

		// Rewinding to zero leaves the clip at its start for the next time it plays.
		audio.Stop();
		audio.time=0;

	}
	void Start () 
	{
		anaGO=gameObject.transform.root.gameObject.transform;
		hasarsayi= transform.root.gameObject.GetComponent<tankCS>().tessterehasar;

	}
	void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
	{

		if(stream.isWriting )
			if(photonView.isMine)
			{
				stream.SendNext(hasarsayi);
				stream.SendNext(guckatsayi);
				stream.SendNext(aktif);
			}
		if(stream.isReading)
			if(!photonView.isMine)
			{
				hasarsayi= (float) stream.ReceiveNext();
				guckatsayi= (float) stream.ReceiveNext();
				aktif= (bool) stream.ReceiveNext();

			}
	}
	void OnEnable()
	{
	
		aktif=true;
		// The stored count is a float cut down to an int. Values 2 and 3 show serit1, 4 shows
		// serit2, and any other value leaves both as they were.
		switch ((int)PlayerPrefs.GetFloat("testerebtsayi"))
		{
		case 2:
			serit1.SetActive(true);
			serit2.SetActive(false);
			break;
		case 3:
			serit1.SetActive(true);
			serit2.SetActive(false);
			break;
		case 4:
			serit2.SetActive(true);
			serit1.SetActive(false);
			break;
		}

		// aktif was reset above, so each enable allows exactly one more hit before bitir runs.
		Invoke("bitir",Time.timeScale*2.5f);
	}
	void bitir()
	{
		// The scale is set near zero before disabling, so the next enable starts growing from
		// almost nothing.
		transform.localScale= new Vector3(0.05f*Time.deltaTime,0.05f*Time.deltaTime,0);

		if(photonView.isMine)
		{
			sp.gameObject.SetActive(false);
			spc.gameObject.SetActive(false);
		}
		
		aktif=true;
		gameObject.SetActive(false);
	}
	
	
	void Update () 
	{

		if(photonView.isMine)
		{
			sp.gameObject.transform.position= new Vector3(anaGO.position.x-1.19f,anaGO.position.y+0.67f,anaGO.transform.position.z);
		}
		transform.Rotate(0f,0f,-12f);
		// The clamp comes before the add, so the scale can reach 0.85. For example, 0.8 stays 0.8
		// after the clamp and becomes 0.85 after the add, then is clamped back to 0.8 on the next
		// frame.
		transform.localScale= new Vector3(Mathf.Clamp(transform.localScale.x,0f,0.8f),Mathf.Clamp(transform.localScale.y,0f,0.8f),0f);
		transform.localScale += new Vector3(0.05f,0.05f,0);
	}
	void OnTriggerStay(Collider collision)
	{

	
			if(collision.gameObject.tag=="tank")
			{
			Debug.Log("düsman testere");
			if(aktif)
			{
					// A multiplier below 1 is raised to 1, so the damage is never less than
					// hasarsayi.
					if(guckatsayi<1)
					{
						guckatsayi=1;
					}
				collision.collider.gameObject.GetComponent<canCS>().can-= hasarsayi * guckatsayi ;
				collision.collider.gameObject.GetComponent<canCS>().kirmiziaktive();
				if(collision.collider.gameObject.transform.root.gameObject.GetComponent<targetCS>() !=null)
				{
					collision.collider.gameObject.transform.root.gameObject.GetComponent<targetCS>().targetGO = transform.root.gameObject;
				}
				// aktif is cleared after one hit, so a tank that stays in the trigger takes damage
				// once per activation, not once per physics step.
				aktif=false;

			}


			}

		// This runs for any collider in the trigger, whether it is a tank or not.
		if(photonView.isMine)
		{
			sp.gameObject.SetActive(true);
			spc.gameObject.SetActive(true);
		}
	}
	void OnTriggerExit(Collider collision2)
	{
		if(photonView.isMine)
		{
			sp.gameObject.SetActive(false);
			spc.gameObject.SetActive(false);
		}
	}
}

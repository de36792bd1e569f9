using UnityEngine;
using System.Collections;

[System.Serializable]
public class surelidefanspackJS : MonoBehaviour
{
	public bool alindi;
	public GameObject defanskure;
	public bool ozelAddurum;
	public string ozelAd;
	public surelidefanspackJS ()
	{
		ozelAd = string.Empty;
	}
	public void Start ()
	{
	}
	public void Update ()
	{
		bool cm = true;
		if ((alindi == cm))
		{
			// After pickup the pack rises 0.05 units per frame until it is destroyed.
			float a = (transform.position.y + 0.05f);
			Vector3 x = transform.position;
			float z;
			x.y = (float) (z = a);
			transform.position = x;
		}
	}
	public virtual IEnumerator bitir ()
	{
		yield return new WaitForSeconds(1);
		// Destroys the root so the whole pickup hierarchy goes, one second after pickup.
		UnityEngine.GameObject destroyblock = transform.root.gameObject;
		UnityEngine.Object.Destroy(destroyblock);
	}
	public void OnTriggerEnter ( Collider playertemas  )
	{
		bool x = true;
		GameObject a = null;
		if ((playertemas.gameObject.tag == "tank") && !alindi)
		{
			// The first tank touch spawns the shield; alindi keeps later touches from spawning more.
			a = (GameObject) Instantiate(defanskure, transform.position, transform.rotation);
			if ((ozelAddurum == x))
			{
				a.gameObject.name = ozelAd;
			}
			alindi = true;
			StartCoroutine(bitir());
		}
	}
	public virtual void Main ()
	{
	}
}

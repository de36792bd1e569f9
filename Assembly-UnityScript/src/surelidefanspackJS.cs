/*
 * A pickup that spawns the defanskure shield the first time a tank enters its trigger. After that,
 * it rises each frame and destroys its whole root object one second later.
 */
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
		if (alindi)
		{
			Vector3 pos = transform.position;
			// The rise is per frame, so its speed depends on frame rate: at 60 fps it moves 3
			// units per second.
			pos.y = transform.position.y + 0.05f;
			transform.position = pos;
		}
	}
	public virtual IEnumerator bitir ()
	{
		yield return new WaitForSeconds(1);
		// The whole root hierarchy is destroyed, not only this object.
		UnityEngine.GameObject destroyblock = transform.root.gameObject;
		UnityEngine.Object.Destroy(destroyblock);
	}
	public void OnTriggerEnter ( Collider playertemas  )
	{
		if ((playertemas.gameObject.tag == "tank") && !alindi)
		{
			// The first tank touch spawns the shield; alindi keeps later touches from spawning more.
			GameObject defans = (GameObject) Instantiate(defanskure, transform.position, transform.rotation);
			if (ozelAddurum)
			{
				// Naming the spawned shield is optional and depends on ozelAddurum.
				defans.gameObject.name = ozelAd;
			}
			alindi = true;
			StartCoroutine(bitir());
		}
	}
	public virtual void Main ()
	{
	}
}

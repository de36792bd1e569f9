/*
 * A one-hit dash strike on a tank. When enabled, it damages the first tank collider it touches on
 * another layer by vurusguc × guckatsayi and points that tank's targetjs at this object's root.
 * After 0.4 s, bitir zeroes the root rigidbody's drag and hides the hit effect. Then bitir2 stops
 * the tank's movement, deactivates this object and clears tankjs.hareketengelle.
 */
using System;
using UnityEngine;

[Serializable]
public class hizlivurusJS : MonoBehaviour
{
	public float vurusguc;

	public bool aktif = true;

	public GameObject carpisikGO;

	public float guckatsayi = 1f;

	public virtual void Start()
	{
	}

	public virtual void OnEnable()
	{
		carpisikGO.SetActive(false);
		aktif = true;
		Invoke("bitir", 0.4f);
	}

	public virtual void Update()
	{
	}

	public virtual void bitir()
	{
		gameObject.transform.root.rigidbody.drag = 0f;
		carpisikGO.SetActive(false);
		// The wait scales with Time.timeScale; at a timescale of 1 it is a third of a second.
		Invoke("bitir2", Time.timeScale / 3f);
	}

	public virtual void bitir2()
	{
		((tankjs)transform.root.gameObject.GetComponent(typeof(tankjs))).hareketdurdur();
		gameObject.SetActive(false);
		tankjs.hareketengelle = false;
	}

	public virtual void OnTriggerEnter(Collider collision14)
	{
		if (collision14.gameObject.layer != gameObject.layer && collision14.gameObject.tag == "tank")
		{
			Debug.Log("hizli vurus");
			if (aktif)
			{
				carpisikGO.SetActive(true);
				((canjs)collision14.collider.gameObject.GetComponent(typeof(canjs))).can -= vurusguc * guckatsayi;
				((canjs)collision14.collider.gameObject.GetComponent(typeof(canjs))).kirmiziaktive();
				((targetjs)collision14.collider.gameObject.transform.root.gameObject.GetComponent(typeof(targetjs))).targetGO = transform.root.gameObject;
				// aktif limits the damage to one hit per enable, and OnEnable sets it back to
				// true.
				aktif = false;
			}
		}
	}
}

/*
 * Tracks whether the tank is touching ground-tagged colliders and ends the run when it touches a
 * lower-boundary collider. Start turns the collider off and on, deactivates the object, then lets
 * aktiffn switch it back on.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class playeryerdurum : MonoBehaviour
{
	private bool durum;
	
	public playeryerdurum()
	{
	}
	
	public virtual void Start()
	{
		this.collider.enabled = false;
		this.collider.enabled = true;
		this.gameObject.SetActive(false);
		this.aktiffn();
	}
	
	public virtual void aktiffn()
	{
		// durum lets this method reactivate the object only on its first call.
		if (!this.durum)
		{
			this.durum = true;
			this.gameObject.SetActive(true);
		}
	}
	
	public  virtual void OnTriggerStay(Collider devrilmecoll)
	{
		if (devrilmecoll.gameObject.tag == "altsinirgo")
		{
			((tankjs)this.transform.root.gameObject.GetComponent(typeof(tankjs))).bitirme();
			devrilmecoll.gameObject.collider.isTrigger = true;
		}
		if (devrilmecoll.gameObject.tag == "yer")
		{
			tankjs.yeredeg = true;
		}
	}
	
	public  virtual void OnTriggerExit(Collider devrilmecoll)
	{
		if (devrilmecoll.gameObject.tag == "yer")
		{
			tankjs.yeredeg = false;
		}
	}
	
	public virtual void Main()
	{
	}

}

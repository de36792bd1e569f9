/*
 * A rocket that damages the first qualifying body it hits and marks its source as that target's
 * attacker. It removes itself after an impact or after 6.5 seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class rocketjs : MonoBehaviour
{
	public GameObject duman;
	
	public ParticleRenderer render;
	
	public GameObject kaynakGO;
	
	[NonSerialized]
	public static float roketguc;
	
	public GameObject roket;
	
	public canjs kaynakcanjs;
	
	/// <summary>
	/// durum starts true and is cleared at the first hit on another layer, so damage is dealt once.
	/// </summary>
	public rocketjs()
	{
		this.durum = true;
	}
	
	/// <summary>
	/// guckatsayi multiplies roketguc in every damage step; with roketguc 40 and the default of 1,
	/// a hit removes 40 from can.
	/// </summary>
	[NonSerialized]
	public static float guckatsayi = 1;
	
	private bool durum;
	
	public GameObject targetGO;
	
	public  virtual void OnEnable()
	{
		Debug.Log("Roket VURMA:" + roketguc);
		Physics.IgnoreLayerCollision(8, 10);
		Physics.IgnoreLayerCollision(8, 10);
		Physics.IgnoreLayerCollision(15, 8);
		Physics.IgnoreLayerCollision(9, 15);
		Physics.IgnoreLayerCollision(8, 8);
		this.Invoke("bitirfn", 6.5f);
	}
	
	public  virtual void Start()
	{
		this.kaynakcanjs = (canjs)this.kaynakGO.GetComponentInChildren(typeof(canjs));
	}
	
	public  virtual void Update()
	{
	}
	
	public virtual void bitirfn()
	{
		UnityEngine.Object.Destroy(this.gameObject);
	}
	
	public  virtual void OnTriggerStay(Collider temasroket)
	{
		// Tank roots in range that are not on layer 15 or on this rocket's layer get the rocket's
		// source as their target.
		if (temasroket.gameObject.layer != this.gameObject.layer && temasroket.gameObject.tag == "tankroot" && temasroket.gameObject.layer != 15)
		{
			((targetjs)temasroket.gameObject.GetComponent(typeof(targetjs))).targetGO = this.kaynakGO.gameObject;
		}
	}
	
	public  virtual IEnumerator OnCollisionEnter(Collision temas)
	{
		this.rigidbody.mass = 10;
		this.rigidbody.drag = 15;
		// A hit on anything outside layer 15 makes the rocket a trigger, so it no longer collides
		// physically.
		if (temas.gameObject.layer != 15)
		{
			this.collider.isTrigger = true;
		}
		if (this.durum)
		{
			if (temas.gameObject.layer != this.gameObject.layer)
			{
				this.durum = false;
				this.duman.SetActive(true);
				Debug.Log(temas.collider.gameObject);
				// A hit on an object named protectaynala applies the damage to the source's own
				// canjs.
				if (temas.gameObject.name == "protectaynala")
				{
					this.kaynakcanjs.can = this.kaynakcanjs.can - roketguc * guckatsayi;
					this.kaynakcanjs.kirmiziaktive();
					Debug.Log("AYNALA............");
				}
				// && binds tighter than ||, so a hit counts on layer 8, or on layer 9 when the
				// object is tagged tank or patlayici.
				if (temas.gameObject.layer != 15 && temas.gameObject.layer == 8 || (temas.gameObject.layer == 9 && (temas.gameObject.tag == "tank" || temas.gameObject.tag == "patlayici")))
				{
					this.targetGO = temas.collider.gameObject;
					this.durum = false;
					Debug.Log("Roket dokun:" + temas.collider.gameObject.name);
					((canjs)this.targetGO.gameObject.GetComponent(typeof(canjs))).can = ((canjs)this.targetGO.gameObject.GetComponent(typeof(canjs))).can - roketguc * guckatsayi;
					((canjs)this.targetGO.gameObject.GetComponent(typeof(canjs))).kirmiziaktive();
					if ((targetjs)this.targetGO.gameObject.transform.root.gameObject.GetComponent(typeof(targetjs)) != null)
					{
						((targetjs)this.targetGO.gameObject.transform.root.gameObject.GetComponent(typeof(targetjs))).targetGO = this.kaynakGO;
					}
					Debug.Log(this.targetGO.gameObject);
				}
			}
			// Any collision while durum is still true runs this shutdown: hide the particles, hide
			// the rocket after 0.5 s, then destroy it after 2 s more.
			this.render.enabled = false;
			yield return new WaitForSeconds(0.5f);
			this.roket.SetActive(false);
			yield return new WaitForSeconds(2);
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}
	
	public virtual void Main()
	{
		Physics.IgnoreCollision(this.gameObject.collider, this.kaynakGO.gameObject.collider, true);
	}

}

/*
 * Drains canazalt health from a tank on each physics step it stays inside the trigger; at 50 steps
 * a second, the default 5 removes 250 per second.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class s4alevJS : MonoBehaviour
{
	public float canazalt;
	
	public s4alevJS()
	{
		this.canazalt = 5;
	}
	
	public virtual void Start()
	{
	}
	
	public  virtual void OnTriggerStay(Collider s4alevtemas)
	{
		if (s4alevtemas.gameObject.tag == "tank")
		{
			((canjs)s4alevtemas.gameObject.GetComponent(typeof(canjs))).can = ((canjs)s4alevtemas.gameObject.GetComponent(typeof(canjs))).can - this.canazalt;
		}
	}
	
	public virtual void Main()
	{
	}

}

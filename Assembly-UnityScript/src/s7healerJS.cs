/*
 * Adds 1 health to a tank on each physics step it stays inside the trigger and switches on
 * yesilisik, which this class never turns off.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class s7healerJS : MonoBehaviour
{
	public GameObject yesilisik;
	
	public s7healerJS()
	{
	}
	
	public  virtual void OnTriggerStay(Collider playertemas)
	{
		if (playertemas.gameObject.tag == "tank")
		{
			((canjs)playertemas.gameObject.GetComponent(typeof(canjs))).can = ((canjs)playertemas.gameObject.GetComponent(typeof(canjs))).can + 1;
			this.yesilisik.SetActive(true);
		}
	}
	
	public virtual void Main()
	{
	}

}

/*
 * Calls bitirme on the tankjs component at the root of whatever collides with this object, so that
 * root must carry tankjs.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;
[Serializable]
public class AltsinirJS : MonoBehaviour
{
	public AltsinirJS()
	{
	}

	public void Start()
	{
	}

	public void Update()
	{
	}

	public void OnCollisionEnter(Collision temasalt)
	{
		if (!RuntimeServices.EqualityOperator(temasalt.collider, string.Empty))
		{
			((tankjs)temasalt.gameObject.transform.root.gameObject.GetComponent(typeof(tankjs))).bitirme();
		}
	}

	public void Main()
	{
	}
}

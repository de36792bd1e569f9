/*
 * Sets the static tankjs.tuskontrol to false whenever this object is enabled.
 */
using System;
using UnityEngine;

[Serializable]
public class joyenable : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void OnEnable()
	{
		tankjs.tuskontrol = false;
	}

	public virtual void Update()
	{
	}
}

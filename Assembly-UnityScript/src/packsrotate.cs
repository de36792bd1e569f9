/*
 * Spins the object about its Y axis at 130 degrees per second, scaled by Time.deltaTime.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class packsrotate : MonoBehaviour
{
	public packsrotate() : base()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		this.transform.Rotate(0f, 130 * Time.deltaTime, 0f);
	}

	public virtual void Main()
	{
	}
}

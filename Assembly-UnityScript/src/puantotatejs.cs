/*
 * Spins the object about its vertical axis at 180 degrees per second.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class puantotatejs : MonoBehaviour
{
	public puantotatejs()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public  virtual void Update()
	{
		this.transform.Rotate(0, 180 * Time.deltaTime, 0);
	}
	
	public virtual void Main()
	{
	}

}

/*
 * Holds a tankjs reference set in the inspector; its message methods are empty, so it does nothing
 * on its own.
 */
using System;
using UnityEngine;

[Serializable]
public class bitisekranJS : MonoBehaviour
{
	public tankjs tankjs;

	public bitisekranJS()
	{
	}

	public virtual void OnEnable()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}

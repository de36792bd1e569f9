/*
 * Sets the static tankjs.tuskontrol to false whenever this object is enabled.
 */
using System;
using UnityEngine;

[Serializable]
public class joystickreferans : MonoBehaviour
{
	public virtual void OnEnable()
	{
		tankjs.tuskontrol = false;
	}
}

/*
 * One second after start, scaled by timeScale, it finds every "Player"-tagged object whose name is
 * "false". For each one it disables tankjs and GirisPlayerkontrolJS and moves the object and its
 * "Tank1" child to layer 20.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class playerdenetle1JS : MonoBehaviour
{
	public playerdenetle1JS denetle;

	public GirisPlayerkontrolJS giriskontrol;

	public tankjs tanksc;

	public playerdenetle1JS() : base()
	{
	}

	public virtual void Start()
	{
		// The delay gives other objects time to be renamed before the check runs.
		this.Invoke("kontrol", 1 * Time.timeScale);
	}

	public virtual void kontrol()
	{
		GameObject[] objectsWithTag = GameObject.FindGameObjectsWithTag("Player");
		for (int i = 0; i < objectsWithTag.Length; i++)
		{
			if (objectsWithTag[i].gameObject.name == "false")
			{
				// Each matching object must have both components and a child named "Tank1", or
				// this loop fails.
				tankjs tankjs = (tankjs)objectsWithTag[i].gameObject.GetComponent("tankjs");
				tankjs.enabled = false;
				GirisPlayerkontrolJS girisPlayerkontrolJS = (GirisPlayerkontrolJS)objectsWithTag[i].gameObject.GetComponent("GirisPlayerkontrolJS");
				girisPlayerkontrolJS.enabled = false;
				objectsWithTag[i].layer = 20;
				objectsWithTag[i].transform.Find("Tank1").gameObject.layer = 20;
			}
		}
	}

	public virtual void Main()
	{
	}
}

/*
 * Restores the global listener volume to full, then reloads the current scene, when yenidenfn is
 * called.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class yenidenbtJS : MonoBehaviour
{
	public yenidenbtJS() : base()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void yenidenfn()
	{
		// Volume lives outside the scene, so it has to be reset here before the reload.
		AudioListener.volume = 1f;
		Application.LoadLevel(Application.loadedLevel);
	}

	public virtual void Main()
	{
	}
}

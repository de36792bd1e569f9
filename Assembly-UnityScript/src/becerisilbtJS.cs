/*
 * Empties the PlayerPrefs slot named by kayityer. becerieklebtJS.eklefn writes only to empty
 * slots, so it can fill this one again afterward.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class becerisilbtJS : MonoBehaviour
{
	public string kayityer;

	public becerisilbtJS()
	{
		kayityer = string.Empty;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void silfn()
	{
		PlayerPrefs.SetString(kayityer, string.Empty);
		Debug.Log("SiLiNDi:" + PlayerPrefs.GetString(kayityer));
	}

	public virtual void Main()
	{
	}
}

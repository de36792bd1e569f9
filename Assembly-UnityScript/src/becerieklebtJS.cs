/*
 * Puts the tag currently in gelistirbtmerkezJS.tagbilgi into the PlayerPrefs slot named kayityer.
 * It writes only when that slot is empty and the tag is not "roketbt". If the same tag sits in the
 * digerkayityer slot, it is moved rather than copied, so one tag does not fill both slots.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class becerieklebtJS : MonoBehaviour
{
	public string kayityer;

	public string digerkayityer;

	public becerieklebtJS()
	{
		kayityer = string.Empty;
		digerkayityer = string.Empty;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void eklefn()
	{
		if (PlayerPrefs.GetString(kayityer) == string.Empty && gelistirbtmerkezJS.tagbilgi != "roketbt")
		{
			if (PlayerPrefs.GetString(digerkayityer) == gelistirbtmerkezJS.tagbilgi)
			{
				PlayerPrefs.SetString(digerkayityer, string.Empty);
				PlayerPrefs.SetString(kayityer, gelistirbtmerkezJS.tagbilgi);
			}
			else
			{
				PlayerPrefs.SetString(kayityer, gelistirbtmerkezJS.tagbilgi);
			}
		}
		Debug.Log("özellik bir >>" + PlayerPrefs.GetString("ozelleikbir"));
		Debug.Log("özellik iki >>" + PlayerPrefs.GetString("ozelleikiki"));
	}

	public virtual void Main()
	{
	}
}

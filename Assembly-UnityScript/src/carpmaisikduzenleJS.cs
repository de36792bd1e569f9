/*
 * On enable, shows one of three objects according to the "hizlivurbtsayi" pref: 0 or 1 shows
 * sariGO, 2 or 3 shows maviGO, and 4 shows kirmiziGO. Any other value, including fractions, leaves
 * all three as they were.
 */
using System;
using UnityEngine;

[Serializable]
public class carpmaisikduzenleJS : MonoBehaviour
{
	public GameObject sariGO;

	public GameObject maviGO;

	public GameObject kirmiziGO;

	public carpmaisikduzenleJS()
	{
	}

	public virtual void OnEnable()
	{
		float seviye = PlayerPrefs.GetFloat("hizlivurbtsayi");
		if (seviye == 0f)
		{
			sariGO.SetActive(true);
			maviGO.SetActive(false);
			kirmiziGO.SetActive(false);
		}
		else if (seviye == 1f)
		{
			sariGO.SetActive(true);
			maviGO.SetActive(false);
			kirmiziGO.SetActive(false);
		}
		else if (seviye == 2f)
		{
			sariGO.SetActive(false);
			maviGO.SetActive(true);
			kirmiziGO.SetActive(false);
		}
		else if (seviye == 3f)
		{
			sariGO.SetActive(false);
			maviGO.SetActive(true);
			kirmiziGO.SetActive(false);
		}
		else if (seviye == 4f)
		{
			sariGO.SetActive(false);
			maviGO.SetActive(false);
			kirmiziGO.SetActive(true);
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}

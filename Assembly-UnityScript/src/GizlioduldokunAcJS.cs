/*
 * Shows a hidden reward when the player's tank stays in this trigger, recording alindi under the
 * preference key in alindikayit and setting merkezbilgi.oduldurum.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;
[Serializable]
public class GizlioduldokunAcJS : MonoBehaviour
{
	public GameObject odulgo;
	public string alindikayit;
	public GizlioduldokunAcJS()
	{
		alindikayit = string.Empty;
	}

	public void Start()
	{
		// Only the value bitti removes the object; the trigger itself writes alindi.
		if (PlayerPrefs.GetString(alindikayit) == "bitti")
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	public void OnTriggerStay(Collider gizliodultemas)
	{
		Debug.Log("GiZLi ÖDÜL:" + gizliodultemas.gameObject + ":::" + PlayerPrefs.GetString(alindikayit));
		if (gizliodultemas.gameObject.tag == "tank" && gizliodultemas.gameObject.transform.root.gameObject.tag == "Player")
		{
			odulgo.SetActive(true);
			PlayerPrefs.SetString(alindikayit, "alindi");
			merkezbilgi.oduldurum = true;
		}
	}

	public void Main()
	{
		Debug.Log(":::" + PlayerPrefs.GetString(alindikayit));
	}
}

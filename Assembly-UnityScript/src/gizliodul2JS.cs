/*
 * When a collider tagged tank, whose root object is tagged Player, enters the trigger, this
 * activates odulgo once, stores "alindi" under the key alindikayit and sets merkezbilgi.oduldurum.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class gizliodul2JS : MonoBehaviour
{
	public bool durum = true;

	public GameObject odulgo;

	public string alindikayit = string.Empty;

	public virtual void Start()
	{
		// The pickup is removed at start only when the saved value is "bitti"; the "alindi" this
		// script writes does not cause that.
		if (PlayerPrefs.GetString(alindikayit) == "bitti")
		{
			Object.Destroy(gameObject);
		}
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider gizliodul)
	{
		Debug.Log("@@@" + gizliodul.gameObject.transform.root.gameObject.tag);
		if (gizliodul.gameObject.tag == "tank" && gizliodul.gameObject.transform.root.gameObject.tag == "Player" && durum)
		{
			// Clearing durum first means the reward fires once per instance, even if several tank
			// colliders enter.
			durum = false;
			odulgo.SetActive(true);
			PlayerPrefs.SetString(alindikayit, "alindi");
			merkezbilgi.oduldurum = true;
		}
	}
}

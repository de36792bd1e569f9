/*
 * A hidden reward that a tank reveals by entering its trigger. Entry saves "alindi" under the
 * alindikayit key and raises merkezbilgi.oduldurum.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class s7gizliodulJS : MonoBehaviour
{
	public GameObject odulgo;
	
	public string alindikayit;
	
	public s7gizliodulJS()
	{
		this.alindikayit = String.Empty;
	}
	
	public virtual void Start()
	{
		// Only a saved value of "bitti" removes the object at start; the "alindi" written on entry
		// does not.
		if (PlayerPrefs.GetString(this.alindikayit) == "bitti")
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}
	
	public  virtual void OnTriggerEnter(Collider gizliodultemas)
	{
		Debug.Log("GiZLi ÖDÜL:" + gizliodultemas.gameObject + ":::" + PlayerPrefs.GetString(this.alindikayit));
		if (gizliodultemas.gameObject.tag == "tank")
		{
			this.odulgo.SetActive(true);
			PlayerPrefs.SetString(this.alindikayit, "alindi");
			merkezbilgi.oduldurum = true;
		}
	}
	
	public virtual void Main()
	{
		Debug.Log(":::" + PlayerPrefs.GetString(this.alindikayit));
	}

}

/*
 * Keeps a destroyed box gone across loads. OnDestroy saves a per-name flag when its canjs health
 * is under 1, and Start hides the box when that flag is set.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class s10kutuJS : MonoBehaviour
{
	public s10kutuJS()
	{
	}
	
	public virtual void Start()
	{
		if (PlayerPrefs.GetString("s10" + this.gameObject.name) == "alindi0")
		{
			this.gameObject.SetActive(false);
			Debug.Log(this.gameObject.name + ":" + "destroy");
		}
	}
	
	public virtual void OnDestroy()
	{
		if (((canjs)this.gameObject.GetComponent(typeof(canjs))).can < 1)
		{
			PlayerPrefs.SetString("s10" + this.gameObject.name, "alindi0");
			Debug.Log(this.gameObject.name + ":" + "destroyFN");
		}
	}
	
	public virtual void Main()
	{
	}

}

/*
 * A shield button that places itself by matching its tag against two saved slot names. Pressing it
 * turns the tank's protection on. Releasing it turns protection off and removes the spawned shield
 * object.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class protectbtjs : MonoBehaviour
{
	[NonSerialized]
	public static bool aktif;
	
	public GameObject tanggo;
	
	static protectbtjs()
	{
	}
	
	public protectbtjs()
	{
	}
	
	public  virtual void OnEnable()
	{
		// Slot one sits at local (50, 145) and slot two at (150, 40); a tag that matches neither
		// slot hides the button.
		if (this.gameObject.tag == PlayerPrefs.GetString("ozelleikbir"))
		{
			Vector3 posx = this.transform.localPosition;
			posx.x = 50;
			this.transform.localPosition = posx;
			Vector3 posy = this.transform.localPosition;
			posy.y = 145;
			this.transform.localPosition = posy;
		}
		else if (this.gameObject.tag == PlayerPrefs.GetString("ozelleikiki"))
		{
			Vector3 posx = this.transform.localPosition;
			posx.x = 150;
			this.transform.localPosition = posx;
			Vector3 posy = this.transform.localPosition;
			posy.y = 40;
			this.transform.localPosition = posy;
		}
		else
		{
			this.gameObject.SetActive(false);
		}
		Debug.Log(this.transform.position);
	}
	
	public  virtual void Update()
	{
	}
	
	public  virtual void OnPress()
	{
		aktif = true;
		((tankjs)this.tanggo.GetComponent(typeof(tankjs))).protectsw = true;
	}
	
	public  virtual void OnClick()
	{
		aktif = false;
		// The shield object is found by its clone name plus the tank's tankAd, so a tank named T1
		// matches "0protectGO(Clone)T1".
		if (GameObject.Find("0protectGO(Clone)" + ((tankjs)this.tanggo.GetComponent(typeof(tankjs))).tankAd) != null)
		{
			UnityEngine.Object.Destroy(GameObject.Find("0protectGO(Clone)" + ((tankjs)this.tanggo.GetComponent(typeof(tankjs))).tankAd).gameObject);
		}
		((tankjs)this.tanggo.GetComponent(typeof(tankjs))).protectsw = false;
		((tankjs)this.tanggo.GetComponent(typeof(tankjs))).protectGO.SetActive(false);
	}
	
	public virtual void Main()
	{
	}

}

/*
 * A hold-to-turn button. While it is pressed, Update turns the player tank clockwise about Y each
 * frame and sets the shared track values; release or a mouse-up clears it.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class sagabtjs : MonoBehaviour
{
	public GameObject playergo;
	
	public bool durum;
	
	public bool MPdurum;
	
	public sagabtjs()
	{
	}
	
	public virtual void Start()
	{
		if (this.MPdurum)
		{
			this.adkontrolfn();
		}
	}
	
	public virtual void adkontrolfn()
	{
		// In multiplayer, this polls until the object tagged mpplayerad is renamed from PlayerAd,
		// then finds the tank named that name plus "tnk".
		if (GameObject.FindGameObjectWithTag("mpplayerad").name != "PlayerAd")
		{
			Debug.Log("kontrolson:" + GameObject.FindGameObjectWithTag("mpplayerad").name + "tnk");
			this.playergo = GameObject.Find(GameObject.FindGameObjectWithTag("mpplayerad").name + "tnk").gameObject;
		}
		else
		{
			this.Invoke("adkontrolfn", 0.5f * Time.deltaTime);
		}
	}
	
	public  virtual void Update()
	{
		if (Input.GetMouseButtonUp(0))
		{
			this.durum = false;
			tankjs.hareketsw = false;
		}
		if (this.durum)
		{
			tankjs.paletsagbilgi = 1;
			tankjs.paletsolbilgi = -1;
			tankjs.hareketsw = true;
			// The turn rate is sectanksayihiz × 8.2 degrees per second, so a value of 10 gives 82.
			this.playergo.transform.Rotate(0, PlayerPrefs.GetFloat("sectanksayihiz") * 8.2f * Time.deltaTime, 0);
		}
	}
	
	public  virtual void OnPress()
	{
		this.durum = true;
	}
	
	public  virtual void OnClick()
	{
		tankjs.paletsagbilgi = 0;
		tankjs.paletsolbilgi = 0;
		this.durum = false;
		tankjs.hareketsw = false;
	}
	
	public virtual void Main()
	{
	}

}

/*
 * A forward-move button. OnPress toggles durum, and while it is set, Update drives playergo with a
 * force scaled by the saved speed value. OnClick stops movement and clears the static track flags
 * on tankjs. In multiplayer, playergo is found by polling until the "mpplayerad" object's name
 * differs from "PlayerAd"; otherwise it must already be assigned.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class yukaribtjs : MonoBehaviour
{
	public GameObject playergo;

	public bool durum;

	public bool MPdurum;

	public yukaribtjs() : base()
	{
	}

	public virtual void OnEnable()
	{
		tankjs.tuskontrol = true;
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
		if (GameObject.FindGameObjectWithTag("mpplayerad").name != "PlayerAd")
		{
			Debug.Log("kontrolson:" + GameObject.FindGameObjectWithTag("mpplayerad").name + "tnk");
			// The tank object is named after the player name plus "tnk".
			this.playergo = GameObject.Find(GameObject.FindGameObjectWithTag("mpplayerad").name + "tnk").gameObject;
		}
		else
		{
			// The retry delay is tiny, 0.5 × deltaTime, so this polls almost every frame.
			this.Invoke("adkontrolfn", 0.5f * Time.deltaTime);
		}
	}

	public virtual void Update()
	{
		if (this.durum)
		{
			tankjs.paletsagbilgi = 1;
			tankjs.paletsolbilgi = 1;
			// Force is applied only when movement is not blocked and the tank is grounded. For
			// example, a saved speed of 2 pushes along local -X with 110.
			if (!tankjs.hareketengelle && tankjs.yeredeg && this.durum)
			{
				tankjs.hareketsw = true;
				this.playergo.gameObject.rigidbody.AddRelativeForce(Vector3.right * -(55 * PlayerPrefs.GetFloat("sectanksayihiz")));
				Debug.Log("yukarı>>>>>>>");
			}
		}
	}

	public virtual void OnPress()
	{
		if (!this.durum)
		{
			this.durum = true;
			Debug.Log("yukarı>>true");
		}
		else if (this.durum)
		{
			Debug.Log("yukarı>>false");
			((tankjs)this.playergo.gameObject.GetComponent("tankjs")).hareketdurdur();
			this.durum = false;
			tankjs.hareketsw = false;
		}
	}

	public virtual void OnClick()
	{
		Debug.Log("yukarı>>>>>>>iptal");
		this.durum = false;
		((tankjs)this.playergo.gameObject.GetComponent("tankjs")).hareketdurdur();
		// Zeroing both flags also stops the track texture scrolling.
		tankjs.paletsagbilgi = 0;
		tankjs.paletsolbilgi = 0;
		tankjs.hareketsw = false;
	}

	public virtual void Main()
	{
	}
}

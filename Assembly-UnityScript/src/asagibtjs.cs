/*
 * Drives the player's tank from a toggle button. OnPress flips durum. While durum is on, Update
 * flags both tracks and, when the tankjs flags allow it, pushes the tank's rigidbody along its
 * local right axis. A left mouse release anywhere, or OnClick, stops the tank through
 * hareketdurdur and clears the flags. With MPdurum set, playergo is found by polling for the
 * multiplayer player name.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class asagibtjs : MonoBehaviour
{
	public GameObject playergo;

	public bool durum;

	public bool MPdurum;

	public asagibtjs()
	{
	}

	public virtual void Start()
	{
		if (MPdurum)
		{
			adkontrolfn();
		}
	}

	public virtual void adkontrolfn()
	{
		if (GameObject.FindGameObjectWithTag("mpplayerad").name != "PlayerAd")
		{
			Debug.Log("kontrolson:" + GameObject.FindGameObjectWithTag("mpplayerad").name + "tnk");
			playergo = GameObject.Find(GameObject.FindGameObjectWithTag("mpplayerad").name + "tnk").gameObject;
		}
		else
		{
			Invoke("adkontrolfn", 0.5f * Time.deltaTime);
		}
	}

	public virtual void Update()
	{
		// Checked before durum, so any left-button release stops the tank even when it is not
		// driving. playergo must already be assigned.
		if (Input.GetMouseButtonUp(0))
		{
			((tankjs)playergo.gameObject.GetComponent(typeof(tankjs))).hareketdurdur();
			durum = false;
			tankjs.hareketsw = false;
		}
		if (!durum)
		{
			return;
		}
		// Both tracks are flagged as moving every frame while driving is toggled on.
		tankjs.paletsagbilgi = 1;
		tankjs.paletsolbilgi = 1;
		if (!tankjs.hareketengelle && tankjs.yeredeg && durum)
		{
			tankjs.hareketsw = true;
			// The force is 55 × the "sectanksayihiz" pref. For example, a pref of 2 gives 110,
			// applied once per Update frame.
			playergo.gameObject.rigidbody.AddRelativeForce(Vector3.right * (55f * PlayerPrefs.GetFloat("sectanksayihiz")));
			Debug.Log("asagi>>>>>>>");
		}
	}

	public virtual void OnPress()
	{
		if (!durum)
		{
			durum = true;
			Debug.Log("sagi>>true");
		}
		else if (durum)
		{
			Debug.Log("asagi>>false");
			((tankjs)playergo.gameObject.GetComponent(typeof(tankjs))).hareketdurdur();
			durum = false;
			tankjs.hareketsw = false;
		}
	}

	public virtual void OnClick()
	{
		Debug.Log("asagi>>>>>>>iptal");
		durum = false;
		((tankjs)playergo.gameObject.GetComponent(typeof(tankjs))).hareketdurdur();
		// Unlike the off branch of OnPress, this also zeroes both track flags.
		tankjs.paletsagbilgi = 0;
		tankjs.paletsolbilgi = 0;
		tankjs.hareketsw = false;
	}

	public virtual void Main()
	{
	}
}

/*
 * Rotates the player's tank about its vertical axis for as long as this control is held, and marks
 * the tank as moving through static fields on tankjs. OnPress starts the turn, and a mouse-button
 * release or OnClick stops it. In multiplayer mode, Start first waits for the tank target to be
 * found by name before turning can work.
 */
using UnityEngine;

[System.Serializable]
public class solabtjs : MonoBehaviour
{
	public GameObject playergo;
	public bool durum;
	public bool MPdurum;
	public void Start ()
	{
		if (MPdurum)
		{
			adkontrolfn();
		}
	}
	public virtual void adkontrolfn ()
	{
		// Polls until the object tagged mpplayerad has been renamed away from PlayerAd, then looks
		// up the tank object named after it with a tnk suffix.
		if (UnityEngine.GameObject.FindGameObjectWithTag("mpplayerad").name != "PlayerAd")
		{
			Debug.Log("kontrolson:" + UnityEngine.GameObject.FindGameObjectWithTag("mpplayerad").name + "tnk");
			playergo = UnityEngine.GameObject.Find(UnityEngine.GameObject.FindGameObjectWithTag("mpplayerad").name + "tnk").gameObject;
		}
		else
		{
			// Retries after half of the last frame's duration, which in practice means about once
			// per frame.
			Invoke("adkontrolfn", (Time.deltaTime * 0.5f));
		}
	}
	public void Update ()
	{
		if (Input.GetMouseButtonUp(0))
		{
			durum = false;
			tankjs.hareketsw = false;
		}
		if (durum)
		{
			tankjs.paletsagbilgi = -1;
			tankjs.paletsolbilgi = 1;
			tankjs.hareketsw = true;
			// With sectanksayihiz at 10, this turns -82 degrees per second, scaled by frame time.
			playergo.transform.Rotate(0f, ((UnityEngine.PlayerPrefs.GetFloat("sectanksayihiz") * 8.2f) * -1) * Time.deltaTime, 0f);
		}
	}
	public void OnPress ()
	{
		durum = true;
	}
	public void OnClick ()
	{
		tankjs.paletsagbilgi = 0;
		tankjs.paletsolbilgi = 0;
		durum = false;
		tankjs.hareketsw = false;
	}
	public virtual void Main ()
	{
	}
}

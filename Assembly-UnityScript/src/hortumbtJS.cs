/*
 * A skill button for the hortum ability. It shows the remaining charges from PlayerPrefs and moves
 * to one of two fixed slots if its tag matches a saved slot choice; otherwise it hides itself. A
 * click spends one charge, sets hortumsw on tanggo's tankjs and starts a cooldown, during which
 * dolmafn refills the image until aktif is restored.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class hortumbtJS : MonoBehaviour
{
	public GameObject tanggo;

	public Image imageui;

	public bool aktif = true;

	public Text sayilabel;

	public virtual void OnEnable()
	{
		sayilabel.text = PlayerPrefs.GetFloat("hortumbtbecerisayi").ToString();
		// The tag is checked against the two saved slot names in order, and the first match wins.
		if (gameObject.tag == PlayerPrefs.GetString("ozelleikbir"))
		{
			Vector3 posx = transform.localPosition;
			posx.x = 50;
			transform.localPosition = posx;
			Vector3 posy = transform.localPosition;
			posy.y = 145;
			transform.localPosition = posy;
		}
		else if (gameObject.tag == PlayerPrefs.GetString("ozelleikiki"))
		{
			Vector3 posx = transform.localPosition;
			posx.x = 150;
			transform.localPosition = posx;
			Vector3 posy = transform.localPosition;
			posy.y = 40;
			transform.localPosition = posy;
		}
		else
		{
			// A button whose tag matches neither slot stays hidden.
			gameObject.SetActive(false);
		}
		Debug.Log(transform.position.x + "  " + transform.position.y + "  " + transform.position.z);
	}

	public virtual void dolmafn()
	{
		// Each tick adds 0.17, so the sixth tick reaches 1.02 (clamped to 1) and passes the
		// threshold, while five ticks give only 0.85.
		imageui.fillAmount += 0.17f;
		imageui.color = Color.grey;
		Color color = imageui.color;
		color.a = 0.7f;
		imageui.color = color;
		if (!(imageui.fillAmount < 0.99823f))
		{
			aktiffn();
			imageui.color = Color.white;
			Color color2 = imageui.color;
			color2.a = 1;
			imageui.color = color2;
			CancelInvoke("dolmafn");
		}
	}

	public virtual void aktiffn()
	{
		aktif = true;
	}

	public virtual void Update()
	{
	}

	public virtual void OnClick()
	{
		// A click acts only when the cooldown is over and at least one charge is left.
		if (aktif && !(PlayerPrefs.GetFloat("hortumbtbecerisayi") <= 0f))
		{
			PlayerPrefs.SetFloat("hortumbtbecerisayi", PlayerPrefs.GetFloat("hortumbtbecerisayi") - 1f);
			sayilabel.text = PlayerPrefs.GetFloat("hortumbtbecerisayi").ToString();
			((tankjs)tanggo.GetComponent(typeof(tankjs))).hortumsw = true;
			aktif = false;
			imageui.fillAmount = 0f;
			// The first tick comes after timeScale/5 s and then one every timeScale s. At a
			// timescale of 1, the button is ready again after 0.2 + 5 × 1 = 5.2 s.
			InvokeRepeating("dolmafn", Time.timeScale / 5f, Time.timeScale);
		}
	}
}

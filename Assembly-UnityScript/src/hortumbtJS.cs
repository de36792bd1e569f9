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
		((Text)sayilabel).text = PlayerPrefs.GetFloat("hortumbtbecerisayi").ToString();
		// The button shows only if its tag matches a saved slot choice. Slot one sits at local
		// (50, 145) and slot two at (150, 40); any other tag hides it.
		if (((Component)this).gameObject.tag == PlayerPrefs.GetString("ozelleikbir"))
		{
			int num = 50;
			Vector3 localPosition = ((Component)this).transform.localPosition;
			localPosition.x = num;
			((Component)this).transform.localPosition = localPosition;
			int num2 = 145;
			Vector3 localPosition2 = ((Component)this).transform.localPosition;
			localPosition2.y = num2;
			((Component)this).transform.localPosition = localPosition2;
		}
		else if (((Component)this).gameObject.tag == PlayerPrefs.GetString("ozelleikiki"))
		{
			int num3 = 150;
			Vector3 localPosition3 = ((Component)this).transform.localPosition;
			localPosition3.x = num3;
			((Component)this).transform.localPosition = localPosition3;
			int num4 = 40;
			Vector3 localPosition4 = ((Component)this).transform.localPosition;
			localPosition4.y = num4;
			((Component)this).transform.localPosition = localPosition4;
		}
		else
		{
			((Component)this).gameObject.SetActive(false);
		}
		Debug.Log((object)RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)((Component)this).transform.position.x, "  "), (object)((Component)this).transform.position.y), "  "), (object)((Component)this).transform.position.z));
	}

	/// <summary>
	/// This is the cooldown refill. Each call adds 0.17, so the sixth call reaches full, re-enables
	/// the button, restores its colour and stops the repeat.
	/// </summary>
	public virtual void dolmafn()
	{
		((Image)imageui).fillAmount += 0.17f;
		((Graphic)imageui).color = Color.grey;
		float num = 0.7f;
		Color color = ((Graphic)imageui).color;
		color.a = num;
		((Graphic)imageui).color = color;
		if (!(((Image)imageui).fillAmount < 0.99823f))
		{
			((hortumbtJS)this).aktiffn();
			((Graphic)imageui).color = Color.white;
			int num2 = 1;
			Color color2 = ((Graphic)imageui).color;
			color2.a = num2;
			((Graphic)imageui).color = color2;
			((MonoBehaviour)this).CancelInvoke("dolmafn");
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
		bool flag = true;
		// A use needs the button ready and at least one saved charge. One charge is spent and
		// persisted per use.
		if (aktif == flag && !(PlayerPrefs.GetFloat("hortumbtbecerisayi") <= 0f))
		{
			PlayerPrefs.SetFloat("hortumbtbecerisayi", PlayerPrefs.GetFloat("hortumbtbecerisayi") - 1f);
			((Text)sayilabel).text = PlayerPrefs.GetFloat("hortumbtbecerisayi").ToString();
			((tankjs)(object)tanggo.GetComponent(typeof(tankjs))).hortumsw = true;
			((hortumbtJS)this).aktif = false;
			((Image)imageui).fillAmount = 0f;
			((MonoBehaviour)this).InvokeRepeating("dolmafn", Time.timeScale / 5f, Time.timeScale);
		}
	}
}

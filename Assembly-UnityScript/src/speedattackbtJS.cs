/*
 * A limited-use speed-attack button. Its remaining uses are stored in PlayerPrefs under
 * hizlivurbtbecerisayi and shown on a label. Each click spends one use, sets speedattsw on the
 * tank's tankjs, and starts a radial-fill cooldown. The button cannot be clicked again until
 * dolmafn has refilled the image.
 */
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class speedattackbtJS : MonoBehaviour
{
	public GameObject tanggo;
	public Image imageui;
	public bool aktif;
	public Text sayilabel;
	public speedattackbtJS ()
	{
		aktif = true;
	}
	public virtual void OnEnable ()
	{
		sayilabel.text = UnityEngine.PlayerPrefs.GetFloat("hizlivurbtbecerisayi").ToString();
		// The button is placed in one of two fixed slots when its tag matches a saved slot choice.
		if ((gameObject.tag == UnityEngine.PlayerPrefs.GetString("ozelleikbir")))
		{
			Vector3 posx = transform.localPosition;
			posx.x = 50;
			transform.localPosition = posx;
			Vector3 posy = transform.localPosition;
			posy.y = 145;
			transform.localPosition = posy;
		}
		else if ((gameObject.tag == UnityEngine.PlayerPrefs.GetString("ozelleikiki")))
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
			// A button that matches neither saved slot is hidden.
			gameObject.SetActive(false);
		}
		Debug.Log(transform.position);
	}
	public virtual void dolmafn ()
	{
		imageui.fillAmount = (imageui.fillAmount + 0.17f);
		imageui.color = Color.grey;
		Color gri = imageui.color;
		gri.a = 0.7f;
		imageui.color = gri;
		Debug.Log("doldur");
		// Each tick adds 0.17, so the fill reaches its clamp of 1 on the sixth tick (1.02). At
		// that point the button re-arms and the repeating call stops.
		if ((imageui.fillAmount < 0.99823f))
		{
		}
		else
		{
			aktiffn();
			imageui.color = Color.white;
			Color beyaz = imageui.color;
			beyaz.a = 1;
			imageui.color = beyaz;
			CancelInvoke("dolmafn");
		}
	}
	public virtual void aktiffn ()
	{
		aktif = true;
	}
	public void Update ()
	{
	}
	public void OnClick ()
	{
		// A click is accepted only when the cooldown has finished and at least one use remains.
		if (aktif && !(UnityEngine.PlayerPrefs.GetFloat("hizlivurbtbecerisayi") <= 0))
		{
			UnityEngine.PlayerPrefs.SetFloat("hizlivurbtbecerisayi", (UnityEngine.PlayerPrefs.GetFloat("hizlivurbtbecerisayi") - 1));
			sayilabel.text = UnityEngine.PlayerPrefs.GetFloat("hizlivurbtbecerisayi").ToString();
			((tankjs) tanggo.GetComponent(typeof(tankjs)) ).speedattsw = true;
			aktif = false;
			imageui.fillAmount = 0;
			// At timeScale 1, the first tick comes after 0.2 seconds and then once per second, so
			// a full cooldown takes about 5.2 seconds.
			InvokeRepeating("dolmafn", (Time.timeScale / 5), Time.timeScale);
		}
	}
	public virtual void Main ()
	{
	}
}

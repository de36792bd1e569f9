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
		int a;
		Vector3 x;
		int y;
		Vector3 z;
		int @as;
		Vector3 bt;
		int by;
		Vector3 cj;
		// The counter is stored as a float in PlayerPrefs, so the label shows the float's string
		// form.
		sayilabel.text = UnityEngine.PlayerPrefs.GetFloat("hizlivurbtbecerisayi").ToString();
		// The button is placed only when its tag matches one of the two saved special-skill slots;
		// otherwise it hides itself.
		if ((gameObject.tag == UnityEngine.PlayerPrefs.GetString("ozelleikbir")))
		{
			x = transform.localPosition;
			float cl;
			x.x = (float) (cl = (a = 50));
			transform.localPosition = x;
			z = transform.localPosition;
			float cm;
			z.y = (float) (cm = (y = 145));
			transform.localPosition = z;
		}
		else if ((gameObject.tag == UnityEngine.PlayerPrefs.GetString("ozelleikiki")))
		{
			bt = transform.localPosition;
			float cn;
			bt.x = (float) (cn = (@as = 150));
			transform.localPosition = bt;
			cj = transform.localPosition;
			float co;
			cj.y = (float) (co = (by = 40));
			transform.localPosition = cj;
		}
		else
		{
			gameObject.SetActive(false);
		}
		Debug.Log(transform.position);
	}
	public virtual void dolmafn ()
	{
		// Each tick adds 0.17, so a full refill from zero takes six ticks.
		imageui.fillAmount = (imageui.fillAmount + 0.17f);
		imageui.color = Color.grey;
		float a = 0.7f;
		Color x = imageui.color;
		int y;
		Color z;
		float @as;
		x.a = (float) (@as = a);
		Color bt;
		imageui.color = (Color) (bt = x);
		Debug.Log("doldur");
		// The threshold sits just below 1 because six steps of 0.17 give 1.02 and float sums can
		// land slightly off.
		if ((imageui.fillAmount < 0.99823f))
		{
		}
		else
		{
			aktiffn();
			imageui.color = Color.white;
			y = 1;
			z = imageui.color;
			float by;
			z.a = (float) (by = y);
			Color cj;
			imageui.color = (Color) (cj = z);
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
		bool y = true;
		// Fires only when the cooldown has ended and at least one use remains.
		if ((((aktif == y) && !((UnityEngine.PlayerPrefs.GetFloat("hizlivurbtbecerisayi") <= 0)))))
		{
			UnityEngine.PlayerPrefs.SetFloat("hizlivurbtbecerisayi", (UnityEngine.PlayerPrefs.GetFloat("hizlivurbtbecerisayi") - 1));
			sayilabel.text = UnityEngine.PlayerPrefs.GetFloat("hizlivurbtbecerisayi").ToString();
			((tankjs) tanggo.GetComponent(typeof(tankjs)) ).speedattsw = true;
			aktif = false;
			imageui.fillAmount = 0;
			// Ticks are scaled by timeScale, so the cooldown grows or shrinks with game speed.
			InvokeRepeating("dolmafn", (Time.timeScale / 5), Time.timeScale);
		}
	}
	public virtual void Main ()
	{
	}
}

/*
 * Pages through skill buttons one at a time: the button at the static index goruntunumara is shown
 * and the rest hidden, its tag is passed to the gelistirbtmerkezJS component on gbtmerkez, and a
 * label shows the preference stored under that tag plus becerisayi. Because the index is static,
 * the shown button survives the menu being closed and reopened.
 */
using Boo.Lang;
using Boo.Lang.Runtime;
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;
[Serializable]
public class MenuBeceriJS : MonoBehaviour
{
	public GameObject gbtmerkez;
	[NonSerialized]
	public static int goruntunumara;
	/// <summary>
	/// Highest valid index, set in Start from the button count; until Start runs it is 0, so paging
	/// clamps to the first button.
	/// </summary>
	private int maxnum;
	public string tagbilgi;
	public Array ARRbeceritaglar;
	public Array ARRbecerigerGO;
	public Array ARRbecerisimgeler;
	public Text becerisayilabel;
	public MenuBeceriJS()
	{
		tagbilgi = string.Empty;
		ARRbeceritaglar = new Array();
		ARRbecerigerGO = new Array();
		ARRbecerisimgeler = new Array();
	}

	public void OnEnable()
	{
		// The label is set at once from the tag left over from the last display, and goruntulefn
		// refreshes everything 0.05 seconds later.
		Invoke("goruntulefn", 0.05f);
		becerisayilabel.text = PlayerPrefs.GetFloat(tagbilgi + "becerisayi").ToString();
	}

	public void Start()
	{
		maxnum = ARRbeceritaglar.length - 1;
		Debug.Log(maxnum + "MAXNUMMM");
		for (int i = 0; i < ARRbeceritaglar.length; i++)
		{
			Debug.Log(i);
			GameObject beceribt = ARRbeceritaglar[i] as GameObject;
			ARRbecerigerGO.Add(beceribt);
			beceribt.SetActive(false);
		}
		goruntulefn();
	}

	public void Update()
	{
	}

	public void becerilerigoster()
	{
		Debug.Log("becerileri goster........." + ARRbecerisimgeler.length);
		for (int i = 0; i < ARRbecerisimgeler.length; i++)
		{
			GameObject simge = ARRbecerisimgeler[i] as GameObject;
			simge.SetActive(false);
			// Turning each icon off and on fires its OnDisable and OnEnable again.
			simge.SetActive(true);
		}
	}

	public void azalt()
	{
		MenuBeceriJS.goruntunumara--;
		// With six buttons maxnum is 5, so azalt at 0 stays 0 and artir at 5 stays 5.
		MenuBeceriJS.goruntunumara = Mathf.Clamp(MenuBeceriJS.goruntunumara, 0, maxnum);
		Debug.Log(MenuBeceriJS.goruntunumara);
		goruntulefn();
	}

	public void artir()
	{
		MenuBeceriJS.goruntunumara++;
		MenuBeceriJS.goruntunumara = Mathf.Clamp(MenuBeceriJS.goruntunumara, 0, maxnum);
		Debug.Log(MenuBeceriJS.goruntunumara);
		goruntulefn();
	}

	public void goruntulefn()
	{
		for (int i = 0; i < ARRbeceritaglar.length; i++)
		{
			GameObject beceribt = ARRbeceritaglar[i] as GameObject;
			beceribt.SetActive(false);
		}
		GameObject gosterilenbt = ARRbeceritaglar[MenuBeceriJS.goruntunumara] as GameObject;
		gosterilenbt.gameObject.SetActive(true);
		tagbilgi = gosterilenbt.gameObject.tag;
		gelistirbtmerkezJS gelistirbtmerkezJS = (gelistirbtmerkezJS)gbtmerkez.GetComponent("gelistirbtmerkezJS");
		gelistirbtmerkezJS.tagbilgi = tagbilgi;
		gelistirbtmerkezJS.ayarlafn();
		becerisayilabel.text = PlayerPrefs.GetFloat(tagbilgi + "becerisayi").ToString();
		// The savunmabt button shows no count.
		if (tagbilgi == "savunmabt")
		{
			becerisayilabel.text = string.Empty;
		}
	}

	public void Main()
	{
		// Fills the list that Start and goruntulefn index; the order here sets the paging order.
		ARRbeceritaglar.Add(GameObject.FindGameObjectWithTag("roketbt"));
		ARRbeceritaglar.Add(GameObject.FindGameObjectWithTag("savunmabt"));
		ARRbeceritaglar.Add(GameObject.FindGameObjectWithTag("hortumbt"));
		ARRbeceritaglar.Add(GameObject.FindGameObjectWithTag("testerebt"));
		ARRbeceritaglar.Add(GameObject.FindGameObjectWithTag("hizlivurbt"));
		ARRbeceritaglar.Add(GameObject.FindGameObjectWithTag("mayinbt"));
		ARRbecerisimgeler.Add(GameObject.Find("mayinbtsimge"));
		ARRbecerisimgeler.Add(GameObject.Find("testerebtsimge"));
		ARRbecerisimgeler.Add(GameObject.Find("hizlivurbtsimge"));
		ARRbecerisimgeler.Add(GameObject.Find("savunmabtsimge"));
		ARRbecerisimgeler.Add(GameObject.Find("hortumbtsimge"));
		Debug.Log("SiMGELER:::" + ARRbecerisimgeler);
	}
}

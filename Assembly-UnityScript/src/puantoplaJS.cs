/*
 * Once each period, shows a countdown built from the saved minute and second prefs. When the
 * countdown has run out, it shows a localized collect word instead and swaps which of two objects
 * is active.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class puantoplaJS : MonoBehaviour
{
	public Text gosterlabel;
	
	public GameObject puandeaktif;
	
	public GameObject puanaktif;
	
	public puantoplaJS()
	{
		this.toplayazi = String.Empty;
	}
	
	private string toplayazi;
	
	public  virtual void Start()
	{
		// Invoke with a delay of 0 starts the yazdirfn loop, which then reschedules itself.
		this.Invoke("yazdirfn", 0);
	}
	
	public  virtual void OnEnable()
	{
		// Turkish gets TOPLA; English and any other value fall back to GET.
		if (PlayerPrefs.GetString("dilbilgist") == "tr")
		{
			this.toplayazi = "TOPLA";
		}
		else if (PlayerPrefs.GetString("dilbilgist") == "en")
		{
			this.toplayazi = "GET";
		}
		else
		{
			this.toplayazi = "GET";
		}
	}
	
	public  virtual void Update()
	{
	}
	
	public virtual void yazdirfn()
	{
		// The delay is Time.timeScale seconds, so at normal speed the label refreshes once a
		// second.
		this.Invoke("yazdirfn", Time.timeScale);
		if (PlayerPrefs.GetFloat("puantopladakika") + PlayerPrefs.GetFloat("puantoplasaniye") <= 0)
		{
			this.gosterlabel.text = this.toplayazi;
			this.puandeaktif.SetActive(false);
			this.puanaktif.SetActive(true);
		}
		else
		{
			this.puandeaktif.SetActive(true);
			this.puanaktif.SetActive(false);
			// Minutes of 9 or more get no leading zero: 12 and 30 show as 12:30, while 5 and 7
			// show as 05:07.
			if (PlayerPrefs.GetFloat("puantopladakika") >= 9)
			{
				if (PlayerPrefs.GetFloat("puantoplasaniye") < 10)
				{
					this.gosterlabel.text = PlayerPrefs.GetFloat("puantopladakika").ToString() + ":0" + PlayerPrefs.GetFloat("puantoplasaniye").ToString();
				}
				else
				{
					this.gosterlabel.text = PlayerPrefs.GetFloat("puantopladakika").ToString() + ":" + PlayerPrefs.GetFloat("puantoplasaniye").ToString();
				}
			}
			else
			{
				if (PlayerPrefs.GetFloat("puantoplasaniye") < 10)
				{
					this.gosterlabel.text = "0" + PlayerPrefs.GetFloat("puantopladakika").ToString() + ":0" + PlayerPrefs.GetFloat("puantoplasaniye").ToString();
				}
				else
				{
					this.gosterlabel.text = "0" + PlayerPrefs.GetFloat("puantopladakika").ToString() + ":" + PlayerPrefs.GetFloat("puantoplasaniye").ToString();
				}
			}
		}
	}
	
	public virtual void Main()
	{
	}
}

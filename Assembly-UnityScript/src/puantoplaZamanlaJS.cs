/*
 * Runs a countdown stored in the minute and second prefs, ticking once per period and counting
 * total ticks. puantoplafn pays 600 into playerpuan only when the countdown is at zero, then
 * restarts it at five minutes.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class puantoplaZamanlaJS : MonoBehaviour
{
	public GameObject reklamobje;
	
	public puantoplaZamanlaJS()
	{
	}
	
	public  virtual void Start()
	{
		this.Invoke("zamanayarlafn", Time.timeScale);
	}
	
	public  virtual void Update()
	{
	}
	
	public  virtual void OnEnable()
	{
	}
	
	public virtual void zamanayarlafn()
	{
		// Rescheduling first keeps the tick going; every tick adds 1 to toplamgecendakika, even
		// after the countdown has finished.
		this.Invoke("zamanayarlafn", Time.timeScale);
		PlayerPrefs.SetFloat("toplamgecendakika", PlayerPrefs.GetFloat("toplamgecendakika") + 1);
		if (PlayerPrefs.GetFloat("puantopladakika") + PlayerPrefs.GetFloat("puantoplasaniye") != 0)
		{
			if (PlayerPrefs.GetFloat("puantoplasaniye") > 0)
			{
				PlayerPrefs.SetFloat("puantoplasaniye", PlayerPrefs.GetFloat("puantoplasaniye") - 1);
			}
			else
			{
				PlayerPrefs.SetFloat("puantopladakika", PlayerPrefs.GetFloat("puantopladakika") - 1);
				PlayerPrefs.SetFloat("puantoplasaniye", 59);
			}
		}
	}
	
	public virtual void sifirlafn()
	{
		PlayerPrefs.SetFloat("puantopladakika", 5);
		PlayerPrefs.SetFloat("puantoplasaniye", 0);
	}
	
	public virtual void puantoplafn()
	{
		if (PlayerPrefs.GetFloat("puantopladakika") + PlayerPrefs.GetFloat("puantoplasaniye") == 0)
		{
			Debug.Log(PlayerPrefs.GetFloat("playerpuan"));
			PlayerPrefs.SetFloat("playerpuan", PlayerPrefs.GetFloat("playerpuan") + 600);
			this.reklamobje.SetActive(true);
			Debug.Log(PlayerPrefs.GetFloat("playerpuan"));
			this.sifirlafn();
		}
	}
	
	public virtual void Main()
	{
	}

}

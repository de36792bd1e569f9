/*
 * Spends one charge of the "roketbtbecerisayi" PlayerPrefs counter per click. Each click sets the
 * static bomb flag and blocks further clicks for 0.4 s. Holding a press for about 3 real seconds
 * runs bessnfn, which shows birbucukkatsimge and sets tankjs.bessaniyekat to 1.5. Leaving the
 * button cancels the pending hold.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class bombbutton : MonoBehaviour
{
	[NonSerialized]
	public static bool bomb;

	public bool aktif;

	[NonSerialized]
	public static bool bessaniyebas;

	public GameObject birbucukkatsimge;

	public UnityEngine.UI.Text sayilabel;

	public bombbutton()
	{
		aktif = true;
	}

	static bombbutton()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void guncellefn()
	{
		sayilabel.text = PlayerPrefs.GetFloat("roketbtbecerisayi").ToString();
	}

	public virtual void pointerexit()
	{
		bessaniyebas = false;
		birbucukkatsimge.SetActive(false);
		CancelInvoke("bessnfn");
	}

	public virtual void Update()
	{
		sayilabel.text = PlayerPrefs.GetFloat("roketbtbecerisayi").ToString();
	}

	public virtual IEnumerator aktiffn()
	{
		yield return new WaitForSeconds(0.4f);
		aktif = true;
	}

	public virtual void OnPress()
	{
		bessaniyebas = false;
		// WaitForSeconds is not used here, but Invoke also counts scaled time, so multiplying by
		// timeScale keeps the hold near 3 real seconds.
		Invoke("bessnfn", 3f * Time.timeScale);
	}

	public virtual void OnClick()
	{
		// A click after a short press cancels the pending hold timer, so bessnfn runs only on long
		// holds.
		CancelInvoke("bessnfn");
		// At 0 or below the click is ignored, so this path never drives the stored counter
		// negative.
		if (!aktif || PlayerPrefs.GetFloat("roketbtbecerisayi") <= 0f)
		{
			return;
		}
		PlayerPrefs.SetFloat("roketbtbecerisayi", PlayerPrefs.GetFloat("roketbtbecerisayi") - 1f);
		sayilabel.text = PlayerPrefs.GetFloat("roketbtbecerisayi").ToString();
		bomb = true;
		aktif = false;
		StartCoroutine(aktiffn());
		Debug.Log("fefffefefee");
	}

	public virtual void bessnfn()
	{
		Debug.Log("bessennenenene");
		bessaniyebas = true;
		birbucukkatsimge.SetActive(true);
		tankjs.bessaniyekat = 1.5f;
	}

	public virtual void Main()
	{
	}
}

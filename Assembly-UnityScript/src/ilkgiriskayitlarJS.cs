/*
 * Sets up save data at startup. If the stored version string differs from versiyonbilgi, the new
 * one is stored and versiyonguncellendifn is called. On first launch, the default tank selection,
 * minimap mode and starting skill counts are written.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ilkgiriskayitlarJS : MonoBehaviour
{
	public string versiyonbilgi = "v1.0";

	public virtual void Start()
	{
		Debug.Log("iLK GiRiSSS" + gameObject);
		if (PlayerPrefs.GetString("versiyonbilgi") != versiyonbilgi)
		{
			PlayerPrefs.SetString("versiyonbilgi", versiyonbilgi);
			versiyonguncellendifn();
		}
		// GetString returns an empty string for a missing key, so this block runs only until the
		// marker below is saved.
		if (PlayerPrefs.GetString("ilkkezoyunagir") == string.Empty)
		{
			PlayerPrefs.SetString("ilkkezoyunagir", "girildi");
			// The tank selection index starts at 0, and tank1 is stored as 1.
			PlayerPrefs.SetFloat("sectanksayi", 0f);
			PlayerPrefs.SetFloat("tank1", 1f);
			PlayerPrefs.SetString("minimapdurum", "sec");
			ilkkezoyunagirbecerilerfn();
		}
	}

	public virtual void Update()
	{
	}

	public virtual void ilkkezoyunagirbecerilerfn()
	{
		// The skill buttons read these counts; for example, hortumbtJS shows and spends
		// hortumbtbecerisayi.
		PlayerPrefs.SetFloat("roketbtbecerisayi", 40f);
		PlayerPrefs.SetFloat("savunmabtbecerisayi", 1f);
		PlayerPrefs.SetFloat("hortumbtbecerisayi", 1f);
		PlayerPrefs.SetFloat("testerebtbecerisayi", 1f);
		PlayerPrefs.SetFloat("hizlivurbtbecerisayi", 1f);
		PlayerPrefs.SetFloat("mayinbtbecerisayi", 1f);
		Debug.Log("Beceriler dağıtıldı...");
	}

	public virtual void versiyonguncellendifn()
	{
		Debug.Log("versiyon güncellendi...");
	}
}

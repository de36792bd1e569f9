/*
 * Keeps a UI toggle and the minimapdurum preference, which MinimapCamJS reads, in step: sec when
 * on, secme when off.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
[Serializable]
public class MinimaptoggleJS : MonoBehaviour
{
	public Toggle toggle;
	public MinimaptoggleJS()
	{
	}

	public void OnEnable()
	{
		this.guncellefn();
		Debug.Log("dwadawdwdawddadwadwdwdwaddwa");
	}

	public void guncellefn()
	{
		// A missing key reads as an empty string and is stored as secme, so the minimap starts
		// off.
		if (PlayerPrefs.GetString("minimapdurum") == string.Empty)
		{
			PlayerPrefs.SetString("minimapdurum", "secme");
		}
		if (PlayerPrefs.GetString("minimapdurum") == "sec")
		{
			this.toggle.isOn = true;
		}
		else
		{
			this.toggle.isOn = false;
		}
	}

	public void calistirfn()
	{
		if (this.toggle.isOn)
		{
			Debug.Log("TRUE MiNiMAP");
			PlayerPrefs.SetString("minimapdurum", "sec");
		}
		else if (!this.toggle.isOn)
		{
			Debug.Log("FALSE MiNiMAP");
			PlayerPrefs.SetString("minimapdurum", "secme");
		}
	}

	public void Main()
	{
	}
}

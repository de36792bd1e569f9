/*
 * Shows the minimap camera object only when the minimapdurum preference is sec, and publishes it
 * in the static minimapcam; the MinimapCerceve frame is hidden in every case.
 */
using System;
using UnityEngine;
[Serializable]
public class MinimapCamJS : MonoBehaviour
{
	[NonSerialized]
	public static GameObject minimapcam;
	public GameObject MinimapCerceve;
	public MinimapCamJS()
	{
	}

	public void OnEnable()
	{
		MinimapCamJS.minimapcam = this.gameObject;
		if (PlayerPrefs.GetString("minimapdurum") == "sec")
		{
			this.MinimapCerceve.SetActive(false);
			this.gameObject.SetActive(true);
		}
		else if (PlayerPrefs.GetString("minimapdurum") == "secme")
		{
			this.MinimapCerceve.SetActive(false);
			this.gameObject.SetActive(false);
		}
		else
		{
			this.gameObject.SetActive(false);
			this.MinimapCerceve.SetActive(false);
		}
	}

	public void OnDisable()
	{
		// Re-activates the camera on disable when the setting is sec, so it stays on while that
		// setting holds.
		if (PlayerPrefs.GetString("minimapdurum") == "sec")
		{
			this.MinimapCerceve.SetActive(false);
			this.gameObject.SetActive(true);
		}
		else if (PlayerPrefs.GetString("minimapdurum") == "secme")
		{
			this.MinimapCerceve.SetActive(false);
			this.gameObject.SetActive(false);
		}
		else
		{
			this.MinimapCerceve.SetActive(false);
			this.gameObject.SetActive(false);
		}
	}

	public void Main()
	{
	}
}

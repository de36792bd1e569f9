/*
 * On click, stores "Menu" as the level to load, leaves the Photon session and loads the "yukle"
 * scene.
 */
using UnityEngine;

public class MPBEkranMenuBT : Photon.MonoBehaviour {
	
	public void Click()
	{
		PlayerPrefs.SetString("yuklenecekseviye","Menu");
		PhotonNetwork.Disconnect();
		PlayerPrefs.SetString("baslabt","yok");
		Resources.UnloadUnusedAssets();
		Application.LoadLevel("yukle");
	}
}

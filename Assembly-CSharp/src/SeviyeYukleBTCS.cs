/*
 * Stores the level to load, optionally sets baslabt to yok, sets the time scale to 0.85 and loads
 * the yukle scene.
 */
using UnityEngine;

public class SeviyeYukleBTCS : MonoBehaviour {
	public string yukleseviye=string.Empty;
	public bool baslagorunmez=false;
	
	public void yuklefn(){
		PlayerPrefs.SetString("yuklenecekseviye",yukleseviye);

		if(baslagorunmez){PlayerPrefs.SetString("baslabt","yok");}
		Time.timeScale=0.85f;
		Resources.UnloadUnusedAssets();
		Application.LoadLevel("yukle");
	}
}

/*
 * Chooses the Turkish or English text by the saved dilbilgist code on enable; any other code
 * leaves the text unchanged.
 */
using UnityEngine;

public class YukelemeBilgiDilCS : MonoBehaviour {

	public string tryazi;
	public string enyazi;
	void OnEnable(){
		if(PlayerPrefs.GetString("dilbilgist")=="tr"){
			gameObject.GetComponent<UnityEngine.UI.Text>().text=tryazi;
		}else if(PlayerPrefs.GetString("dilbilgist")=="en"){
			gameObject.GetComponent<UnityEngine.UI.Text>().text=enyazi;
		}
	}
}

/*
 * Places a skill icon 0.025 s after the object is enabled. It first zeroes the world x and y, then
 * sets the local position to (-125, 50) when beceritag matches the PlayerPrefs slot ozelleikbir,
 * or to (-25, -45) for ozelleikiki. Otherwise it hides the object.
 */
using UnityEngine;

[System.Serializable]
public class gelistirmeyerlestirJS : MonoBehaviour {
	public string beceritag = string.Empty;

	public void OnEnable(){
		Debug.Log("gelistirmeyerlestir:AKTİF");
		Invoke("yerlestirfn", 0.025f);
	}

	public void yerlestirfn(){
		Vector3 konum=transform.position;
		konum.x=0;
		transform.position=konum;
		konum=transform.position;
		konum.y=0;
		transform.position=konum;
		if(beceritag==	PlayerPrefs.GetString("ozelleikbir")){
		Vector3 yerel=transform.localPosition;
		yerel.x=-125;
		transform.localPosition=yerel;
		yerel=transform.localPosition;
		yerel.y=50;
		transform.localPosition=yerel;
		Debug.Log("Özellik 1:"+beceritag);
		}else if(beceritag==PlayerPrefs.GetString("ozelleikiki")){
		Vector3 yerel=transform.localPosition;
		yerel.x=-25;
		transform.localPosition=yerel;
		yerel=transform.localPosition;
		yerel.y=-45;
		transform.localPosition=yerel;
		Debug.Log("Özellik 2:"+beceritag);
		}else{
			gameObject.SetActive(false);
		}
	}

	public void Update () {

	}
}

using UnityEngine;

[System.Serializable]
public class gelistirmeyerlestirJS : MonoBehaviour {
	public string beceritag = string.Empty;

	public void OnEnable(){
		Debug.Log("gelistirmeyerlestir:AKTİF");
		// Placement waits a short time after enabling, then reads the PlayerPrefs slots.
		Invoke("yerlestirfn", 0.025f);
	}

	public void yerlestirfn(){
	int sayi=0;
		Vector3 konum=transform.position;
		// World x and y are zeroed before local offsets are set. Any match below then overrides
		// both.
		konum.x=sayi;
		transform.position=konum;
		int sayi2=0;
		konum=transform.position;
		konum.y=sayi2;
		transform.position=konum;
		// A skill matching the first saved slot goes to (-125, 50), the second slot goes to (-25,
		// -45), and any other skill is hidden.
		if(beceritag==	PlayerPrefs.GetString("ozelleikbir")){
			int sayi3=-125;
		Vector3 yerel=transform.localPosition;
		yerel.x=sayi3;
		transform.localPosition=yerel;
		int sayi4=50;
		yerel=transform.localPosition;
		yerel.y=sayi4;
		transform.localPosition=yerel;
		Debug.Log("Özellik 1:"+beceritag);
		}else if(beceritag==PlayerPrefs.GetString("ozelleikiki")){
			int sayi33=-25;
		Vector3 yerel=transform.localPosition;
		yerel.x=sayi33;
		transform.localPosition=yerel;
		int sayi44=-45;
		yerel=transform.localPosition;
		yerel.y=sayi44;
		transform.localPosition=yerel;
		Debug.Log("Özellik 2:"+beceritag);
		}else{
			gameObject.SetActive(false);
		}
	}

	public void Update () {

	}
}

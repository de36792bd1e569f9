using UnityEngine;

[System.Serializable]
public class gizliodul1js : MonoBehaviour {
	public bool durum=false;
	public GameObject odulgo;
	public string alindikayit = string.Empty;

	public void Start () {
	Debug.Log("ODUL DURUM:::"+PlayerPrefs.GetString(alindikayit));
		// A reward is only removed when it is marked "bitti"; collecting it here stores "alindi",
		// so this check does not fire after collection.
		if(PlayerPrefs.GetString(alindikayit)=="bitti"){
				Destroy(gameObject);
		}
	}

	public void Update () {

	}

	public void OnTriggerEnter( Collider gizliodul01) {
		Debug.Log(gizliodul01.gameObject.tag+"<<>>"+(gizliodul01.gameObject.layer==transform.gameObject.layer));
		if(gizliodul01.gameObject.transform.root.gameObject.tag=="Player"){
			durum=false;
			// A player must wait 5 s, scaled by timeScale, and leaving after that grants the
			// reward; leaving earlier leaves durum false. Each entry starts the wait again.
			CancelInvoke("sayacfn");
			Invoke("sayacfn", 5*Time.timeScale );
		}
	}

	public void OnTriggerExit(Collider gizliodul1){
		// Exit checks the collider's own tag and layer, while entry checks the root's tag.
		if(gizliodul1.gameObject.tag=="tank" && gizliodul1.gameObject.layer==gameObject.layer && durum==true){
			durum=false;
			odulgo.SetActive(true);
			PlayerPrefs.SetString(alindikayit,"alindi");
			merkezbilgi.oduldurum=true;
		}
	}

	public void sayacfn(){
		durum=true;
	}
}

/*
 * Inner elevator trigger. When a player root enters and girisdurum is false, it records the
 * player, flips durumhareket and starts hareketfn, so each new entry rides in the opposite
 * direction.
 */
using UnityEngine;

public class s7IcTriggerCS : MonoBehaviour {
	
	private s7asansorhareketCS asansorCS;
	
	// Use this for initialization
	void Start () {
		asansorCS = gameObject.transform.root.gameObject.GetComponent<s7asansorhareketCS>();
	}
	
	void OnTriggerEnter(Collider ictg){
		if(ictg.gameObject.transform.root.gameObject.tag == "Player"){
			if(!asansorCS.girisdurum){
				Debug.Log("yukari");
				asansorCS.playergo = ictg.transform.root.gameObject;
				
				if(asansorCS.durumhareket){
					asansorCS.durumhareket = false;
				}else{
					asansorCS.durumhareket = true;
				}
				asansorCS.hareketfn();
				// Blocks further rides until the elevator's own OnTriggerExit clears girisdurum.
				asansorCS.girisdurum = true;
			}
		}
	}
}

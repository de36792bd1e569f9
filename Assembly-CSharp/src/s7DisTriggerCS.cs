/*
 * Outer elevator trigger. While a player root is inside, it sets durumengel to false if the lift
 * is moving and true if it is stopped, then runs engelfn. When the player leaves, it sets
 * durumengel to false.
 */
using UnityEngine;

public class s7DisTriggerCS : MonoBehaviour {
	
	private s7asansorhareketCS asansorCS;
	
	// Use this for initialization
	void Start () {
		
		// The elevator script must be on the root of this hierarchy; otherwise asansorCS stays
		// null.
		asansorCS = gameObject.transform.root.gameObject.GetComponent<s7asansorhareketCS>();
	}
	
	void OnTriggerStay(Collider distg){
		if(distg.gameObject.transform.root.gameObject.tag == "Player"){
			if (asansorCS.hareket){
				asansorCS.durumengel = false;
				asansorCS.engelfn();
			}else{
				asansorCS.durumengel = true;
				asansorCS.engelfn();
			}
		}
	}
	
	void OnTriggerExit(Collider distgext){
		if(distgext.gameObject.transform.root.gameObject.tag == "Player"){
			asansorCS.durumengel = false;
			asansorCS.engelfn();
		}
	}
}

/*
 * Trigger sensor that reports to the root tankCS: touching an "altsinirgo" collider calls bitirme,
 * and staying in or leaving a "yer" collider sets or clears yeredeg, which the movement scripts
 * check before pushing.
 */
using UnityEngine;

public class PlayerdurumCS : MonoBehaviour {
	bool durum;

	// Use this for initialization
	void Start () {
		// The collider and object are switched off and straight back on; durum lets aktiffn
		// reactivate the object only the first time.
		collider.enabled = false;
		collider.enabled = true;
		gameObject.SetActive (false);
		aktiffn ();
	}
	void aktiffn (){
		if(!durum){
			durum = true;
			gameObject.SetActive(true);
		}
	}
	void OnTriggerStay(Collider devrilmecoll){
		if(devrilmecoll.gameObject.tag == "altsinirgo"){
			(transform.root).gameObject.GetComponent<tankCS>().bitirme();
				// Turns the hit bound collider into a trigger.
				devrilmecoll.gameObject.collider.isTrigger =true;


		}
		if (devrilmecoll.gameObject.tag == "yer") {
						(transform.root).gameObject.GetComponent<tankCS>().yeredeg = true;		
		}
	}
	void OnTriggerExit(Collider devrilmecoll){
		if (devrilmecoll.gameObject.tag == "yer") {
						(transform.root).gameObject.GetComponent<tankCS>().yeredeg = false;		
		}
	}
}

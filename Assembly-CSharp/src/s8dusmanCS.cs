/*
 * Adds one to the Donenbolum object's destroyed-enemy count when this enemy is destroyed.
 */
using UnityEngine;

public class s8dusmanCS : MonoBehaviour {
	
	public s8dondurmeCS s8script;
	
	// Use this for initialization
	void Start () {
		s8script = GameObject.Find("Donenbolum").GetComponent<s8dondurmeCS>(); 
	}
	
	void OnDestroy(){
		s8script.yokedilen++;
	}
}

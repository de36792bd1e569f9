/*
 * Moves the minimap to a fixed position when a collider tagged "tank" enters. Start turns it off
 * and on to rerun its enable handlers.
 */
using UnityEngine;

public class s7minimapSWCS : MonoBehaviour {
	
	public GameObject minimapGO;
	public Vector3 minimmapyer;
	
	// Use this for initialization
	void Start () {
		minimapGO.SetActive(false);
		minimapGO.SetActive(true);
	}
	
	void OnTriggerEnter(Collider playertemas){
		if(playertemas.gameObject.tag == "tank"){
		minimapGO.transform.position = minimmapyer;
		}
	}
}

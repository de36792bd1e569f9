/*
 * While enabled, sets vuruskatlar on the root tankCS to 2, and back to 1 when disabled.
 */
using UnityEngine;

public class MpkatlivurmaAyarla : MonoBehaviour {

	void OnEnable () {
		((transform.root).GetComponent<tankCS>()).vuruskatlar = 2f;
	}
	void OnDisable(){
		((transform.root).GetComponent<tankCS>()).vuruskatlar = 1f;
	}

}

using UnityEngine;

public class S7AsansorSesCS : MonoBehaviour {
	void OnTriggerStay(Collider col){
		Debug.Log("asansor tetik:"+col.gameObject);
		// Plays only while a layer 8 collider stays inside, and leaving stops it.
		if(col.gameObject.layer==8 && !audio.isPlaying){
			audio.Play();
		}
	}
	void OnTriggerExit(Collider col2){
		if(col2.gameObject.layer==8){
			audio.Stop();
		}
	}
}

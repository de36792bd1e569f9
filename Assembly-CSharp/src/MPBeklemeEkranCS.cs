/*
 * While this waiting screen is active, sets audio volume to zero and keeps the local tank's tankCS
 * and GirisPlayerkontrolCS disabled every physics step. Disabling it calls sayfn on merkezbilgiCS,
 * re-enables both components on the tank named after PhotonNetwork.playerName plus "tnk", and
 * turns on the music object.
 */
using UnityEngine;

public class MPBeklemeEkranCS : MonoBehaviour {
	public GameObject muzikGO;

	void FixedUpdate () {
		AudioListener.volume = 0;
					// The tank is looked up only once the object tagged "mpplayerad" has left its
					// default name "PlayerAd".
					if(GameObject.FindGameObjectWithTag("mpplayerad").name != "PlayerAd"){
		GameObject.Find(GameObject.FindGameObjectWithTag("mpplayerad").name + "tnk").gameObject.GetComponent<tankCS>().enabled = false;
			GameObject.Find(GameObject.FindGameObjectWithTag("mpplayerad").name  + "tnk").gameObject.GetComponent<GirisPlayerkontrolCS>().enabled = false;

	}
	}
	void OnDisable(){
		GameObject.FindGameObjectWithTag ("merkezgo").gameObject.GetComponent<merkezbilgiCS>().sayfn();
		GameObject.Find(PhotonNetwork.playerName + "tnk").gameObject.GetComponent<tankCS>().enabled = true;
		GameObject.Find(PhotonNetwork.playerName + "tnk").gameObject.GetComponent<GirisPlayerkontrolCS>().enabled = true;
		muzikGO.SetActive (true);
	}
}

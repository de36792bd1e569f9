/*
 * Fills the local player's health and shield bars. It polls until the object tagged "mpplayerad"
 * is renamed from "PlayerAd", finds the object with that name plus "tnk" and its "Tank1" child,
 * and half a second later copies their maximums; each physics step then sets each bar to current
 * over maximum.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealtbarUICS : MonoBehaviour {

	public float sayi = 2f;
	public float maxhealt = 200f;
	public float ssayi = 2f;
	public float smaxshield = 100f;
	float healtyuzde;
	float shieldyuze;
	public Image healtuiImage;
	public Image shielduiImage;
	public GameObject tankGO;
	public GameObject tankcanGO;


	// Use this for initialization
	void Start () {
		adkontrolfn();
	}
	void adkontrolfn(){
		if(GameObject.FindGameObjectWithTag("mpplayerad").name != "PlayerAd"){
			Debug.Log ("kontrolson:" + GameObject.FindGameObjectWithTag("mpplayerad").name + "tnk" );
			tankGO = GameObject.Find(GameObject.FindGameObjectWithTag("mpplayerad").name + "tnk").gameObject;
			tankcanGO = tankGO.transform.Find("Tank1").gameObject;
			Invoke ("startfn", 0.5f);
		}
		else {
			// Retries after half a frame's delta time, repeating until the name is set.
			Invoke("adkontrolfn",0.5f * Time.deltaTime);	
		}
	}

	void startfn(){
			maxhealt = tankGO.GetComponent<tankCS> ().maxhealt;
			smaxshield = tankGO.GetComponent<tankCS> ().maxshield;
	}
	void FixedUpdate () {
		// tankcanGO stays null until the lookup succeeds, so the bars are left untouched before
		// then.
		if (tankcanGO == null) {
						return;
				}
		sayi = tankcanGO.GetComponent<canCS> ().can;
		ssayi = tankGO.GetComponent<tankCS> ().shield;
			// Example: can 150 with maxhealt 200 gives 0.75; before startfn runs the field
			// defaults 200 and 100 are the divisors.
			healtyuzde = sayi / maxhealt;
			healtuiImage.fillAmount =  1f * healtyuzde;
			shieldyuze = ssayi / smaxshield;
			shielduiImage.fillAmount =  1f * shieldyuze;
	}
}

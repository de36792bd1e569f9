/*
 * Rotating level section. Every 0.05 seconds dondurfn spins the body with relative torque, capped
 * by maxdonme. While a player tank is inside, an exact destroyed-enemy count below a stage height
 * starts a climb. During the climb spinning stops, and this object, the player, the lower bound
 * and the ground step by hiz each tick until the stage height is passed. s8dusmanCS raises
 * yokedilen.
 */
using UnityEngine;

public class s8dondurmeCS : MonoBehaviour {
	
	public float dondurmesayi;
	public float maxdonme;
	public GameObject altsinir;
	public bool durum;
	public float hiz;
	public GameObject player;
	public GameObject yer;
	
	public float yokedilen;
	
	public int yersayi;
	public bool iceride;
	
	public float kademe1dusmansayi = 3;
	public float kademe1yer = 10;
	public float kademe2dusmansayi = 6;
	public float kademe2yer = 20;
	
	public Transform minimapcam;

	// Use this for initialization
	void Start () {

		// Turns off collisions between objects on the default layer, layer 0, for the whole scene.
		Physics.IgnoreLayerCollision(0,0);
		
		Invoke("dondurfn",.05f);
		gameObject.rigidbody.maxAngularVelocity = maxdonme;
	}
	
	void dondurfn(){
		
		if(iceride){
			
			// Counts must match exactly: with the defaults 3 and 6, stage 1 starts only while
			// exactly 3 enemies are destroyed and stage 2 only at 6.
			if(yokedilen == kademe1dusmansayi && transform.position.y < kademe1yer){
					
					durum = true;
					yersayi = 1;
					minimapcam.gameObject.transform.position = new Vector3(4,35,3);
			}
			else if(yokedilen == kademe2dusmansayi){
				if(transform.position.y < kademe2yer){
					durum = true;
					yersayi = 2;
					minimapcam.gameObject.transform.position = new Vector3(4,60,3);
				}
			}
		}
		
		CancelInvoke("dondurfn");
		Invoke ("dondurfn",.05f);
		
		if(durum){
			gameObject.transform.Translate(0,0,hiz);
			
			player.gameObject.transform.Translate(0,hiz,0);
			altsinir.gameObject.transform.Translate(0,hiz,0);
			yer.gameObject.transform.Translate(0,hiz,0);
			
			gameObject.rigidbody.maxAngularVelocity = 0;
			// The climb ends once the body rises above the current stage's height, and torque then
			// resumes below.
			if( (transform.position.y > kademe1yer ) && yersayi ==1 ){
				durum = false;
			}
			else if( (transform.position.y > kademe2yer ) && yersayi ==2 ){
				durum = false;
			}
		}
		
		Debug.Log(rigidbody.angularVelocity);
		
		if(!durum){
			
			gameObject.rigidbody.maxAngularVelocity = maxdonme;
			gameObject.rigidbody.AddRelativeTorque(Vector3.forward * dondurmesayi);
		}
	}
	
	void OnTriggerStay(Collider coll){
		// Only a collider tagged "tank" whose root is tagged "Player" counts as inside.
		if(coll.gameObject.transform.root.gameObject.tag == "Player" && coll.gameObject.tag == "tank"){
			iceride = true;
		}
	}
	
	void OnTriggerExit(Collider coll2){
		if(coll2.gameObject.transform.root.gameObject.tag == "Player" && coll2.gameObject.tag == "tank"){
			iceride = false;
		}
	}
}

/*
 * Elevator. hareketfn moves the platform and its rider by 0.1 every 0.05 seconds, upward while y
 * is below 18.8 or downward while y is above 6, depending on durumhareket. engelfn turns the
 * barrier around z by 60 times the frame delta, toward 85 degrees when durumengel is true or
 * toward 2.5 when it is false. It reschedules itself while a move is pending or the barrier has
 * not arrived.
 */
using UnityEngine;

public class s7asansorhareketCS : MonoBehaviour {
	
	public bool durumhareket;
	public bool durumengel;
	public GameObject engel;
	public bool girisdurum;
	public GameObject playergo;
	
	public bool hareket;
	
	void OnTriggerExit(Collider giristg){
		if(giristg.gameObject.transform.root.gameObject.tag == "Player"){
			girisdurum = false;
			hareket = false;
		}
	}
	
	public void hareketfn(){
		
		if(!hareket){
			hareket = true;
		}
		
		durumengel = false;
		// Each step asks the barrier to turn toward 2.5; engelfn keeps rescheduling itself for as
		// long as hareketfn is pending.
		Invoke ("engelfn",0.05f);
		
		Debug.Log("hareket");
		if(durumhareket){
			
			if( gameObject.transform.position.y < 18.8 ){
			
				gameObject.transform.Translate(0 , .1f , 0);
				playergo.gameObject.transform.Translate(0,.1f,0);
				Invoke ("hareketfn" , .05f);
			}
			
		}
		if(!durumhareket ){
			
			if(gameObject.transform.position.y > 6){
				gameObject.transform.Translate(0 , -.1f , 0);
				playergo.gameObject.transform.Translate(0,-.1f,0);
				Invoke ("hareketfn" , .05f);
			}
		}
	}
	
	public void engelfn(){
		
		if(!durumengel){
			if(engel.gameObject.transform.eulerAngles.z > 2.5){
				
				engel.gameObject.transform.Rotate(0,0,-60*Time.deltaTime);
				CancelInvoke("engelfn");
				Invoke ("engelfn" , .05f);
			}
		}
		
		if(IsInvoking("hareketfn")){
			CancelInvoke("engelfn");
			Invoke ("engelfn" , .05f);
		}else{
			if(hareket){
				hareket = false;
			}
			if(durumengel){
				if(engel.gameObject.transform.eulerAngles.z < 85){
					engel.gameObject.transform.Rotate(0,0,60*Time.deltaTime);
					CancelInvoke("engelfn");
					Invoke ("engelfn" , .05f);
				}
			}
		}
	}
}

/*
 * Sets the music volume to its first-seen base volume times the saved sesduzey percentage.
 */
using UnityEngine;

public class MuzikduzenleCS : MonoBehaviour {
	public float baslavol;
	bool ilkcalis=false;
	void OnEnable(){
		if(!ilkcalis){
			ilkcalis=true;
			baslavol=audio.volume;
		}
		sesfn();
	}

	void Start(){
		sesfn();
	}

	public void sesfn(){
		// For example, a base of 0.8 at sesduzey 50 gives 0.4.
		audio.volume=baslavol*PlayerPrefs.GetFloat("sesduzey")/100;
		if(audio.volume==0){
			audio.mute=true;
		}else{
			audio.mute=false;
		}
	}
}

using UnityEngine;

public class SFXDuzenle : MonoBehaviour {	
	public float baslavol;
	bool ilkcalis=false;
	public bool baslayıncacalis=true;
	public bool sureklidegistir=true;
	void OnEnable(){
		if(!ilkcalis){
			baslavol=audio.volume;
		}
		sfxfn();
	}

	void Start () {
		sfxfn();
	}

	void Update () {
	
	}
	public void sfxfn(){
		// Cancelling first keeps at most one repeating schedule, however often sfxfn is called.
		CancelInvoke("sfxfn");

		// With sureklidegistir off, only the first call sets the volume and plays the sound.
		if(!sureklidegistir && ilkcalis){return;}
		if(!ilkcalis){ilkcalis=true;}
		if(sureklidegistir){
			InvokeRepeating("sfxfn",Time.timeScale*2,10f);
		}

		audio.volume=baslavol*PlayerPrefs.GetFloat("sfxduzey")/100;
		
		if(audio.volume==0){
			audio.mute=true;
		}else if(baslayıncacalis){
			audio.mute=false;
			audio.Play();
			if(!sureklidegistir){baslayıncacalis=false;}
		}
	}
}

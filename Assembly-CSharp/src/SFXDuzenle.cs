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
		// With sureklidegistir off, only the first call sets the volume and plays the sound.
		if(!sureklidegistir && ilkcalis){return;}
		if(!ilkcalis){ilkcalis=true;}
		// A repeating schedule already set is kept, so there is at most one, and it runs every 10 s
		// however often sfxfn is called.
		if(sureklidegistir && !IsInvoking("sfxfn")){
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

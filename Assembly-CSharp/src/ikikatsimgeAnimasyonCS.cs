/*
 * Drains an image's fill from full to empty in steps of 1/saniye, one step per call, and then
 * hides the image. Enabling the object again restarts it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ikikatsimgeAnimasyonCS : MonoBehaviour {
	
	public Image image;
	public float saniye;
	
	// Use this for initialization
	void OnEnable(){
		image.fillAmount = 1;
		image.enabled = true;
		
		CancelInvoke("animasyon");
		Invoke ("animasyon",1.15f*Time.timeScale);
	}
	
	void animasyon () {
		if(image.fillAmount > 0.001){
			Invoke ("animasyon",1.15f*Time.timeScale);
			// With saniye 4 the fill goes 1, 0.75, 0.5, 0.25, 0; at 0 the check above fails and
			// the image is hidden.
			image.fillAmount = image.fillAmount - 1/saniye;
		}else{
			CancelInvoke("animasyon");
			image.enabled = false;
		}
	}
}

/*
 * Fills the main-menu labels from dilbilgijs shortly after each enable rather than at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class anamenudilayarlaCS : MonoBehaviour {
	public Text oynalabel;
	public Text ayarlarlabel;
	public Text cikislabel;
	public Text tankseclabel;
	public Text gelistirlabel;
	public Text cokluoyuncululabel;

	void OnEnable(){
		// The delay is timeScale/12 seconds, so about 0.083 s at normal speed.
		Invoke("guncellefn",Time.timeScale/12);
	}
	void guncellefn(){
		oynalabel.text=dilbilgijs.oynayazi;
		ayarlarlabel.text=dilbilgijs.ayarlaryazi;
		cikislabel.text=dilbilgijs.cikisyazi;
		tankseclabel.text=dilbilgijs.tanksecyazi;
		gelistirlabel.text=dilbilgijs.gelistiryazi;
		cokluoyuncululabel.text=dilbilgijs.multiplayerad;
	}

}

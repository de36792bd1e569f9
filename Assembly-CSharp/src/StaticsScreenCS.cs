/*
 * Fills the statistics screen on enable by joining localized captions with counters saved in
 * PlayerPrefs; a missing key reads as 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class StaticsScreenCS : MonoBehaviour {
	public Text basliklabel;
	public Text yikilankulelabel;
	public Text patlatilantanklabel;
	public Text atilanroketlabel;
	public Text kullanilanbecerilabel;
	public Text toplamgecendakika;

	void OnEnable(){
		basliklabel.text=dilbilgijs.istatistikyazi;
		yikilankulelabel.text=dilbilgijs.yikilankuletxt+PlayerPrefs.GetFloat("istyikilankule");
		patlatilantanklabel.text=dilbilgijs.yoktankyaz+PlayerPrefs.GetFloat("istpatlatilantank");
		atilanroketlabel.text=dilbilgijs.atilanroketyazi+":"+PlayerPrefs.GetFloat("istatilanroket");
		kullanilanbecerilabel.text=dilbilgijs.kullanilanbeceriyazi+":"+PlayerPrefs.GetFloat("istkullanilanbeceri");
		// The saved total is divided by 60 and rounded, so 200 shows 3.
		toplamgecendakika.text=dilbilgijs.oyundagecendakika+":"+Mathf.RoundToInt(PlayerPrefs.GetFloat("toplamgecendakika")/60);
	}
}
